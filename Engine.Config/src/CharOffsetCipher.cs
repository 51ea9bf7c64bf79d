using System;

namespace Engine.Config
{
    /// <summary>Hands back the text it is given: the strings the code hides stay hidden.</summary>
    internal class CharOffsetCipher
    {
        internal static string ApplyCharOffset(string text, int key)
        {
            return text;
        }
    }
}
