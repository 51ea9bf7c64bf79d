/*
 * Defines fixed RGB colours as static read-only properties; RelayUsageForm paints its lower band
 * with a horizontal gradient from Yellow1 to Yellow2.
 */
using System.Drawing;

namespace App.Engine.UI {

	internal class GradientColors
	{
		public static Color Yellow1
		{
			get { return Color.FromArgb(253, 190, 93); }
		}

		public static Color Yellow2
		{
			get { return Color.FromArgb(255, 231, 197); }
		}

		public static Color Yellow3
		{
			get { return Color.FromArgb(234, 141, 58); }
		}

		private GradientColors()
		{
		}
	}
}
