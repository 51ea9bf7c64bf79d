/*
 * Selects whether LineDivider draws its second row light (Single) or dark (Double).
 */
namespace App.Controls
{
    public enum LineStyle
    {
        Single = 0,
        Double = 1
    }
}
