namespace App.Engine.UI {

	/// <summary>
	/// The calls through which the code hides its own strings. Each hands back the text it is
	/// given; nothing is decoded.
	/// </summary>
	internal sealed class Localizer
	{
		public static string GetString(string text, int id)
		{
			return text;
		}

		public static string DecodeString(string text, int id)
		{
			return text;
		}

		public static string cc381ffa3ede662f(string text, int id)
		{
			return text;
		}

		private Localizer()
		{
		}
	}
}
