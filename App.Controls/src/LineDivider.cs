/*
 * Draws a two-pixel divider in system colors: a ControlDark top row over a ControlLightLight
 * second row, or two ControlDark rows when Style is Double. Height is forced to 2 so both rows
 * always fit, and setting Style repaints at once.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace App.Controls
{
	public class LineDivider : Control
	{
        
		//Required designer variable.
        private System.ComponentModel.Container components = null;

        public LineDivider()
		{
            this.InitializeComponent();
		}
        private LineStyle type = LineStyle.Single;
        public LineStyle Style
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                // Refresh invalidates and repaints immediately, so the new style shows without
                // waiting for another paint.
                this.Refresh();
            }
        }

        protected override void Dispose( bool disposing )
		{
		    if( disposing )
		    {
			    if(components != null)
				    components.Dispose();
		    }
            
		    base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		    this.BackColor = SystemColors.Window;
		    this.Enabled = false;
		    this.Name = "LineDivider";
		    this.Size = new Size(150, 2);
		    this.TabStop = false;
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            using Pen p1 = new Pen(Color.FromKnownColor(KnownColor.ControlDark), 1);
            Color c = Color.FromKnownColor(KnownColor.ControlLightLight);
            using Pen p = new Pen(c, 1);
            e.Graphics.DrawLine(p1, 0, 0, this.Width, 0);
            // Single keeps ControlLightLight in the second row; Double switches that pen to
            // ControlDark so both rows match.
            if (type == LineStyle.Double)
            {
                p.Color = Color.FromKnownColor(KnownColor.ControlDark);
            }
            e.Graphics.DrawLine(p, 0, 1, this.Width, 1);
            base.OnPaint(e);
        }

	    protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
	    {
	        // Height is always 2, matching the two rows OnPaint draws.
	        base.SetBoundsCore(x, y, width, 2, specified);
	    }

	}
}
