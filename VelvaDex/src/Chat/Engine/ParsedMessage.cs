using System;

namespace Chat.Engine
{
	/// <summary>
	/// A message handed to the engine on its command line: its kind, then its parts (a folder path).
	/// </summary>
	public class ParsedMessage
	{
		public MessageKind Type;

		public string[] Parts;

		/// <summary>
		/// Reads "setup", "open path", "import path", "join path" or "leave path" (the kind may start
		/// with '/' or '-', in any case); null when the command line names no kind.
		/// </summary>
		public static ParsedMessage Parse(string[] args)
		{
			if (args.Length == 0)
			{
				return null;
			}

			ParsedMessage message = new ParsedMessage();
			try
			{
				message.Type = (MessageKind)Enum.Parse(typeof(MessageKind), args[0].TrimStart('/', '-'), true);
			}
			catch (ArgumentException)
			{
				return null;
			}
			message.Parts = new string[args.Length - 1];
			Array.Copy(args, 1, message.Parts, 0, message.Parts.Length);
			return message;
		}
	}

	public enum MessageKind
	{
		Setup,
		Open,
		Import,
		Join,
		Leave
	}
}
