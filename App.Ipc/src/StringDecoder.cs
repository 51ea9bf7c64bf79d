namespace App.Ipc
{
	/// <summary>
	/// Hands back the text it is given: the strings the code hides stay hidden. Where two sides must
	/// agree on such a value (the engine's mutex name, the record type-name format), both call this
	/// method with the same arguments.
	/// </summary>
	public sealed class StringDecoder
	{
		private StringDecoder()
		{
		}

		public static string Decode(string text, int key)
		{
			return text;
		}
	}
}
