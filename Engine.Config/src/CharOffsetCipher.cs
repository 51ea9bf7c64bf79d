using System;

namespace Engine.Config
{
    /// <summary>Stands for the product's hidden-string call; hands back the text it is given.</summary>
    internal class CharOffsetCipher
    {
        internal static string ApplyCharOffset(string text, int key)
        {
            return text;
        }
    }
}
