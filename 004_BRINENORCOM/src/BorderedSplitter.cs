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
			g.FillRectangle(new SolidBrush(faceColor), 0, 0, Width, Height - 3); 

			// Draw the lines to give it a 3D look 
			g.DrawLine(new Pen(Color.White), 0, Height - 2, Width, Height - 2); 
			g.DrawLine(new Pen(SystemColors.ControlDark), 0, Height - 1, Width, Height - 1); 
			base.OnPaint(e); 
		} 
	} 
} 
