/*
 * Shows a fixed-size, topmost dialog with a message, two radio options, OK and Cancel, and records
 * the user's pick in State for the caller to read after the dialog closes. The private constructor
 * loads the icon and bitmap, builds the controls, replaces their texts with localized strings and
 * sets up help. The public constructor then inserts the user name into the message and the second
 * option. OK maps the checked radio button to FirstOption or SecondOption, while Cancel and
 * closing the window leave Cancelled. Paint draws a gradient band below the divider line and the
 * bitmap in the bottom-right corner.
 */
namespace App.Engine.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Windows.Forms;
    using App.Controls;
    using Chat.Engine;
    using Localization;
    
    public class ChoiceDialog : System.Windows.Forms.Form 
    {
        internal 
        enum Choice
        {
            FirstOption = 0,
            SecondOption = 1,
            Cancelled = 2
        }

		private LineDivider _PanelLine;
		private System.Windows.Forms.RadioButton	_RadioButtonAllow;
		private System.Windows.Forms.RadioButton	_RadioButtonDeny;
		private System.Windows.Forms.Button			_ButtonOK;
		private System.Windows.Forms.Button			_ButtonCancel;
		private System.Windows.Forms.Label			_LabelMessage;
		private LocalizedStrings			_LangExtender;
		private Bitmap _BmpHorizontal;
		/// <summary>
		/// Starts as Cancelled, so closing the window without clicking either button reports
		/// Cancelled.
		/// </summary>
		private Choice _State = Choice.Cancelled;
		private System.Windows.Forms.HelpProvider _HelpProvider;

        internal Choice State
        {
            get
            {
                return _State;
            }
        }

		/// <summary>
		/// Overwrites the fixed texts set when the controls are built, so it must run after
		/// InitializeComponent. The public constructor formats some of these localized strings
		/// afterwards.
		/// </summary>
		private void _UpdateText()
		{
			_ButtonCancel.Text = _LangExtender.CancelButton;
			_ButtonOK.Text = _LangExtender.OkButton;
			_RadioButtonDeny.Text = _LangExtender.CleanOfflineDirsDeny;
			_RadioButtonAllow.Text = _LangExtender.CleanOfflineDirsAllow;
			_LabelMessage.Text = _LangExtender.CleanOfflineDirsCaption;
			this.Text = _LangExtender.CleanOfflineDirsTitle;
			}

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Relies on this() having already loaded the localized texts. String.Format replaces
        /// placeholders such as {0} with userName, and text without a placeholder stays unchanged.
        /// </summary>
        public ChoiceDialog(string userName) : this()
        {
            // Insert userName into RadioButtonDeny and into LabelMessage
            _LabelMessage.Text = String.Format(_LabelMessage.Text, userName);
            _RadioButtonDeny.Text =String.Format(_RadioButtonDeny.Text, userName);
            }

		/// <summary>
		/// Constructor
		/// </summary>
        private ChoiceDialog()
        {
            _LangExtender = LocalizedStrings.Instance();
			System.Resources.ResourceManager Res = new System.Resources.ResourceManager(ResourceNames.CreateSharesUI,Assembly.GetExecutingAssembly());
			this.Icon = ((System.Drawing.Icon)(Res.GetObject(ResourceNames.IconResourceID)));
			_BmpHorizontal = ((System.Drawing.Bitmap)(Res.GetObject(ResourceNames.BitmapHorizontalID)));
			// The controls exist only once InitializeComponent has run, so _UpdateText and the
			// _HelpProvider setup must come after it.
			InitializeComponent();
			_UpdateText();

			// load the help file etc.
            _HelpProvider.HelpNamespace = AppState.GetHelpUrl() + "011";
			_HelpProvider.SetShowHelp(this,true);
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
			this._RadioButtonAllow = new System.Windows.Forms.RadioButton();
			this._RadioButtonDeny = new System.Windows.Forms.RadioButton();
			this._ButtonOK = new System.Windows.Forms.Button();
			this._ButtonCancel = new System.Windows.Forms.Button();
			this._PanelLine = new LineDivider();
			this._LabelMessage = new System.Windows.Forms.Label();
			this._HelpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// _RadioButtonAllow
			// 
			this._RadioButtonAllow.Checked = true;
			this._RadioButtonAllow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._RadioButtonAllow.Location = new System.Drawing.Point(48, 64);
			this._RadioButtonAllow.Name = "_RadioButtonAllow";
			this._RadioButtonAllow.Size = new System.Drawing.Size(323, 24);
			this._RadioButtonAllow.TabIndex = 1;
			this._RadioButtonAllow.TabStop = true;
			this._RadioButtonAllow.Text = "Remove offline files on this machine (recommended)";
			// 
			// _RadioButtonDeny
			// 
			this._RadioButtonDeny.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._RadioButtonDeny.Location = new System.Drawing.Point(48, 88);
			this._RadioButtonDeny.Name = "_RadioButtonDeny";
			this._RadioButtonDeny.Size = new System.Drawing.Size(376, 24);
			this._RadioButtonDeny.TabIndex = 2;
			this._RadioButtonDeny.Text = "Do not remove files. Prompt me again later.";
			// 
			// _ButtonOK
			// 
			this._ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._ButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._ButtonOK.Location = new System.Drawing.Point(146, 128);
			this._ButtonOK.Name = "_ButtonOK";
			this._ButtonOK.Size = new System.Drawing.Size(62, 23);
			this._ButtonOK.TabIndex = 3;
			this._ButtonOK.Text = "&OK";
			this._ButtonOK.Click += new System.EventHandler(this._ButtonOK_Click);
			// 
			// _ButtonCancel
			// 
			this._ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._ButtonCancel.Location = new System.Drawing.Point(242, 128);
			this._ButtonCancel.Name = "_ButtonCancel";
			this._ButtonCancel.Size = new System.Drawing.Size(62, 23);
			this._ButtonCancel.TabIndex = 4;
			this._ButtonCancel.Text = "&Cancel";
			this._ButtonCancel.Click += new System.EventHandler(this._ButtonCancel_Click);
			// 
			// _PanelLine
			// 
			this._PanelLine.BackColor = System.Drawing.SystemColors.Window;
			this._PanelLine.Enabled = false;
			this._PanelLine.Style = LineStyle.Single;
			this._PanelLine.Location = new System.Drawing.Point(-3, 118);
			this._PanelLine.Name = "_PanelLine";
			this._PanelLine.Size = new System.Drawing.Size(456, 2);
			this._PanelLine.TabIndex = 5;
			this._PanelLine.TabStop = false;
			// 
			// _LabelMessage
			// 
			this._LabelMessage.Location = new System.Drawing.Point(16, 8);
			this._LabelMessage.Name = "_LabelMessage";
			this._LabelMessage.Size = new System.Drawing.Size(416, 48);
			this._LabelMessage.TabIndex = 6;
			this._LabelMessage.Text = "Message here";
			this._LabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UICreateShares
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(450, 160);
			this.Controls.Add(this._LabelMessage);
			this.Controls.Add(this._PanelLine);
			this.Controls.Add(this._ButtonCancel);
			this.Controls.Add(this._ButtonOK);
			this.Controls.Add(this._RadioButtonDeny);
			this.Controls.Add(this._RadioButtonAllow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "UICreateShares";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Clean offline file directories";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this._UICreateShares_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		private void _UICreateShares_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{			
			// With the divider at Y 118 and height 2, the gradient starts at row 120 and runs to
			// the bottom of the form.
			int LowestY = _PanelLine.Location.Y + _PanelLine.Height;
			Rectangle Area = new Rectangle(0, //LeftPoint 
										   LowestY, //TopPoint
										   this.Width, //Width
										   this.Height - LowestY //Height
				);
			// Start off by filling the background with a LinearGradient brush first
			using (LinearGradientBrush  _LGBrush = new LinearGradientBrush(Area,
																	GradientColors.Yellow1,
				                                                    GradientColors.Yellow2,
																    LinearGradientMode.Horizontal
				))
				e.Graphics.FillRectangle(_LGBrush, Area);
			_BmpHorizontal.MakeTransparent(_BmpHorizontal.GetPixel(0,0));
			// Places the bitmap's top-left corner at the client size minus the bitmap size, which
			// anchors it to the bottom-right corner.
			e.Graphics.DrawImage(_BmpHorizontal,  
				                        (ClientRectangle.Width -_BmpHorizontal.Width),
					                    (ClientRectangle.Height - _BmpHorizontal.Height)
				); // then draw background bitmap with its top-left pixel color made transparent
			}

		
		private void _ButtonOK_Click(object sender, System.EventArgs e)
		{
			// When Allow is checked the result is FirstOption, and otherwise (Deny checked) it is
			// SecondOption. The button's DialogResult closes a dialog shown with ShowDialog after
			// this handler runs.
			if (_RadioButtonAllow.Checked)
				{ _State = Choice.FirstOption; return;} 
			_State = Choice.SecondOption;
			}

		private void _ButtonCancel_Click(object sender, System.EventArgs e)
		{
			// if clicked cancel, the choice is cancelled
			_State = Choice.Cancelled;
			}

    }
}
