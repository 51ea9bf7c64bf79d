/*
 * Shows a caller-supplied message centered on screen, with no control box, while keeping the wait
 * cursor visible: it is set at construction and again on every mouse move.
 */
namespace CleanUp
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class AuthBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label warning;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AuthBox(string msg)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, which creates the label and gives it placeholder
			// text.
			warning.Text = msg;
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.warning = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// warning
			// 
			this.warning.Location = new System.Drawing.Point(8, 12);
			this.warning.Name = "warning";
			this.warning.Size = new System.Drawing.Size(276, 44);
			this.warning.TabIndex = 0;
			this.warning.Text = "label1";
			this.warning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.warning.MouseMove += new System.Windows.Forms.MouseEventHandler(this.warning_MouseMove);
			// 
			// AuthBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 65);
			this.ControlBox = false;
			this.Controls.Add(this.warning);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuthBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AuthBox_MouseMove);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Mouse moves over the label go to that label, not to the form, so each gets its own
		/// handler.
		/// </summary>
		private void AuthBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		private void warning_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
		}
	}
}
