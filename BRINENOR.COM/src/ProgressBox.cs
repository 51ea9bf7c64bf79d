using System; 
using System.Drawing; 
using System.Drawing.Drawing2D; 
using System.Runtime.InteropServices; 
using System.Windows.Forms; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// A class that creates a new Gdi control with a Progressbar. 
	/// This class is designed to work seamlessly with ListViewItems. 
	/// Since this Gdi control is added to the grid each item in the 
	/// grid that is marked as progress, will get one of these. 
	/// </summary> 
	[ComVisibleAttribute(false)] 
	public partial class ProgressBox : System.Windows.Forms.UserControl {
		private System.ComponentModel.Container components; 
		private System.Drawing.Rectangle frameRect; 
		private System.Drawing.Rectangle barRect; 
		private System.Drawing.RectangleF textRect; 
		private System.Drawing.RectangleF barTextRect; 
		private System.Drawing.Font textFont; 
		private int percent = 0; 
		public int Percent {
			get {
				return percent; 
			}
			set {
				try {
					if (value >= 0 && value <= 100) {
						percent = value; 
						DrawProgress(); 
					} 
				}
				catch (System.Exception e) {
					System.Diagnostics.Trace.WriteLine("7044: " + e.ToString()); 
				} 
			}
		} 
		public ProgressBox() {
			InitializeComponent(); 
		} 
		public ProgressBox(int newPercent) : this() {
			percent = newPercent; 
		} 
		protected override void Dispose(bool disposing) { 
			if (disposing && components != null) { 
				components.Dispose(); 
			} 
			if (disposing && textFont != null) { 
				textFont.Dispose(); 
			} 
			base.Dispose(disposing); 
		} 
		#region Component Designer generated code 
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor. 
		/// 
		/// </summary> 
		private void InitializeComponent() { 
			// 
			// ProgressBox 
			// 
			BackColor = System.Drawing.SystemColors.Window;
			Name = string.Intern(""); 
			Size = new System.Drawing.Size(60, 14); 
		} 
		#endregion 
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			DrawProgress(); 
			base.OnPaint(e); 
		} 
		protected override void OnResize(System.EventArgs e) {
			base.OnResize(e); 
			Invalidate(); 
		} 
		private void CalculateLayout() {
			frameRect.Width = (Width <= 1) ? (0) : (Width - 1); 
			frameRect.Height = (Height <= 1) ? (0) : (Height - 1); 
			if (percent > 0 && percent <= 100) {
				int barWidth = Width * percent / 100; 
				barRect.Width = (barWidth <= 4) ? (0) : (barWidth - 4); 
				barRect.Height = (Height <= 4) ? (0) : (Height - 4); 
			}
			// the font of the last layout is replaced 
			if (textFont != null) {
				textFont.Dispose(); 
			}
			if (Height > 4) {
				textFont = new Font(FontFamily.GenericSansSerif, frameRect.Height - 2, GraphicsUnit.Pixel); 
			}
			else {
				textFont = null; 
			}
		} 
		private void DrawProgress() {
			using Graphics g = CreateGraphics(); 
			CalculateLayout(); 
			// a box too small for its frame has nothing to draw (the bar's gradient needs a width and a height) 
			if (frameRect.Width == 0 || frameRect.Height == 0) {
				return; 
			}
			using Pen framePen = new Pen(Color.Blue, 1); 
			using LinearGradientBrush barBrush = new LinearGradientBrush(frameRect, Color.LightBlue, Color.Blue, 0f); 
			using SolidBrush textBrush = new SolidBrush(Color.Black); 
			using SolidBrush barTextBrush = new SolidBrush(Color.White); 
			// set up the string format 
			using StringFormat format = new StringFormat(); 
			format.Alignment = StringAlignment.Near; 
			format.LineAlignment = StringAlignment.Center; 
			g.Clear(SystemColors.Window); 
			g.DrawRectangle(framePen, frameRect); 
			g.FillRectangle(barBrush, barRect); 
			if (textFont == null) {
				return; 
			}
			string text = percent.ToString() + string.Intern("%"); 
			SizeF textSize = g.MeasureString(text, textFont); 
			// center the text in the frame 
			textRect.X = frameRect.Width / 2 - textSize.Width / 2f; 
			textRect.Y = frameRect.Y; 
			textRect.Width = frameRect.Width - textRect.X; 
			textRect.Height = frameRect.Height; 
			float textWidth = textRect.Width; 
			float textX = textRect.X; 
			// the part of the text that lies on the bar 
			barTextRect.X = textRect.X; 
			barTextRect.Width = barRect.X + barRect.Width - barTextRect.X; 
			// draw the text in black, one character at a time 
			g.DrawString(text[0].ToString(), textFont, textBrush, textRect, format); 
			for (int i = 1; i < text.Length; i++) {
				float offset = textSize.Width - g.MeasureString(text.Substring(i), textFont).Width; 
				textRect.Width = textWidth - offset; 
				textRect.X = textX + offset; 
				g.DrawString(text[i].ToString(), textFont, textBrush, textRect, format); 
			}
			float barTextWidth = barTextRect.Width; 
			float barTextX = barTextRect.X; 
			if (!(barTextRect.Width > 0f)) {
				return; 
			}
			// draw the text on the bar in white, clipped to the bar 
			barTextRect.Y = frameRect.Y; 
			barTextRect.Height = frameRect.Height; 
			g.DrawString(text[0].ToString(), textFont, barTextBrush, barTextRect, format); 
			for (int i = 1; i < text.Length; i++) {
				float offset = textSize.Width - g.MeasureString(text.Substring(i), textFont).Width; 
				barTextRect.Width = barTextWidth - offset; 
				if (!(barTextRect.Width > 0f)) {
					return; 
				}
				barTextRect.X = barTextX + offset; 
				g.DrawString(text[i].ToString(), textFont, barTextBrush, barTextRect, format); 
			}
		} 
	} 
} 
