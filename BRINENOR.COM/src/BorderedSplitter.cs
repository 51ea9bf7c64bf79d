using System.Drawing; 
using System.Windows.Forms; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// Splitter painted with a 3D bottom edge. 
	/// </summary> 
	public class BorderedSplitter : System.Windows.Forms.Splitter { 

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) { 
			Graphics g = e.Graphics; 

			// Get the button face color 
			Color faceColor = SystemColors.Control; 

			// Fill a the control with the face color 
			using (SolidBrush brush = new SolidBrush(faceColor)) g.FillRectangle(brush, 0, 0, Width, Height - 3); 

			// Draw the lines to give it a 3D look 
			using (Pen pen = new Pen(Color.White)) g.DrawLine(pen, 0, Height - 2, Width, Height - 2); 
			using (Pen pen = new Pen(SystemColors.ControlDark)) g.DrawLine(pen, 0, Height - 1, Width, Height - 1); 
			base.OnPaint(e); 
		} 
	} 
} 
