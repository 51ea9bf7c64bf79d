/*
 * Draws a one-pixel horizontal line in ForeColor as a passive separator: it starts disabled and
 * out of tab order, and its height stays pinned at one pixel whatever layout requests.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace App.Controls
{
	public class HorizontalLine : Control
	{

		//Required designer variable.
        private System.ComponentModel.Container components = null;

        public HorizontalLine()
		{
            this.InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
		    if( disposing )
		    {
			    if( components != null )
				    components.Dispose();
		    }

            base.Dispose( disposing );
		}
        
		#region Component Designer generated code
        
		private void InitializeComponent()
		{
			this.Name = "Line";
		    this.Size = new Size(150, 1);
		    this.Enabled = false;
		    this.TabStop = false;
		}
		#endregion
  
        protected override void OnPaint(PaintEventArgs e)
        {
            using Pen p = new Pen(this.ForeColor);
            // With height fixed at 1, the top row drawn here is the whole control.
            e.Graphics.DrawLine(p, 0, 0, this.Width, 0);
            base.OnPaint(e);
        }

	    protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
	    {
            // Any requested height is replaced by 1; width and position pass through unchanged.
            base.SetBoundsCore(x, y, width, 1, specified);
	    }

	}
}
