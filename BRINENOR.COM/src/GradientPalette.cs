using System.Drawing; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// Colors of the gradient painted on message forms 
	/// </summary> 
	internal class GradientPalette { 
		public static System.Drawing.Color StartColor {
			get {
				return System.Drawing.Color.FromArgb(253, 190, 93); 
			}
		} 
		public static System.Drawing.Color EndColor {
			get {
				return System.Drawing.Color.FromArgb(255, 231, 197); 
			}
		} 
		private GradientPalette() {
		} 
	} 
} 
