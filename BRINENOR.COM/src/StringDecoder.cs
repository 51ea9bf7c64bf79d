namespace BRINENOR.COM
{
	/// <summary>
	/// Hands back the text it is given: the strings the code hides stay hidden.
	/// </summary>
	internal sealed class StringDecoder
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
