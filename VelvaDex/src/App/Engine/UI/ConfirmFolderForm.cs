/*
 * Shows a fixed, topmost confirmation dialog with a message, a checkbox and two buttons, whose
 * texts and tool tips come from the localized strings. A caller can put a file name and a user
 * into the message with SetMessageText before showing it. The accept button stores the checkbox
 * state in UserSettings.SuppressFolderPrompt. Painting adds a gradient strip below the divider and
 * a watermark in the bottom-right corner.
 */
using System;
using System.Drawing;
using Localization;
using Engine.Config;
using App.Controls;

namespace App.Engine.UI
{
	/// <summary>
	/// Dialog that asks the user to confirm the folder chosen for the files of an
	/// invited shared folder.
	/// </summary>
	public class ConfirmFolderForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_lbDisplayInfo;
		private LineDivider m_lineSeparator;
		private System.Windows.Forms.CheckBox m_cbDontAskAgain;
		private System.Windows.Forms.Button m_btnBack;
		private System.Windows.Forms.Button m_btnUseFolder;
		private System.Windows.Forms.ToolTip m_toolTipBack;
		private System.Windows.Forms.ToolTip m_toolTipUseFolder;
		private System.Windows.Forms.ToolTip m_toolTipDontAskAgain;
		private System.Windows.Forms.PictureBox m_pb;
		private System.ComponentModel.IContainer components;
		private LocalizedStrings m_resMgr;
		private Bitmap		m_watermark;


		#region Constructor and Other General Overrides

		public ConfirmFolderForm()
		{
			// Localized strings come from a shared instance, and the watermark bitmap is read from
			// the Labels resource set of this assembly.
			m_resMgr = LocalizedStrings.Instance();
			System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager(ResourceNames.Labels, System.Reflection.Assembly.GetExecutingAssembly());
			m_watermark = (Bitmap)(resMgr.GetObject(ResourceNames.SdConflict));

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run after InitializeComponent, because LoadStrings writes into the controls it
			// creates and replaces the designer's default texts.
			LoadStrings();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					// The container owns the three tool tips, so disposing it releases them.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Constructor and Other General Overrides


		#region Localization

		/// <summary>Puts the localized texts and tool tips on the dialog.</summary>
		private void LoadStrings()
		{
			this.Text = m_resMgr.ConflictDialogTitle;
			m_lbDisplayInfo.Text = m_resMgr.ConflictDialogMessage;
			m_toolTipDontAskAgain.SetToolTip(m_cbDontAskAgain, m_resMgr.ShowDifferencesToolTip);
			m_cbDontAskAgain.Text = m_resMgr.DontAskAgainText;
			m_btnUseFolder.Text = m_resMgr.UploadText;
			m_toolTipUseFolder.SetToolTip(m_btnUseFolder, m_resMgr.UploadToolTip);
			m_btnBack.Text = m_resMgr.IgnoreText;
			m_toolTipBack.SetToolTip(m_btnBack, m_resMgr.IgnoreToolTip);
		}

		#endregion Localization


		#region InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmFolderForm));
			this.m_btnBack = new System.Windows.Forms.Button();
			this.m_btnUseFolder = new System.Windows.Forms.Button();
			this.m_cbDontAskAgain = new System.Windows.Forms.CheckBox();
			this.m_lbDisplayInfo = new System.Windows.Forms.Label();
			this.m_lineSeparator = new LineDivider();
			this.m_toolTipUseFolder = new System.Windows.Forms.ToolTip(this.components);
			this.m_toolTipBack = new System.Windows.Forms.ToolTip(this.components);
			this.m_toolTipDontAskAgain = new System.Windows.Forms.ToolTip(this.components);
			this.m_pb = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_btnBack
			// 
			this.m_btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnBack.Location = new System.Drawing.Point(296, 112);
			this.m_btnBack.Name = "m_btnBack";
			this.m_btnBack.TabIndex = 0;
			this.m_btnBack.Text = "Ignore";
			this.m_toolTipBack.SetToolTip(this.m_btnBack, "Ignore");
			this.m_btnBack.Click += new System.EventHandler(this.CallBackBack);
			// 
			// m_btnUseFolder
			// 
			this.m_btnUseFolder.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnUseFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_btnUseFolder.Location = new System.Drawing.Point(376, 112);
			this.m_btnUseFolder.Name = "m_btnUseFolder";
			this.m_btnUseFolder.TabIndex = 1;
			this.m_btnUseFolder.Text = "Upload";
			this.m_btnUseFolder.Click += new System.EventHandler(this.CallBackUseFolder);
			// 
			// m_cbDontAskAgain
			// 
			this.m_cbDontAskAgain.BackColor = System.Drawing.Color.Transparent;
			this.m_cbDontAskAgain.Location = new System.Drawing.Point(16, 112);
			this.m_cbDontAskAgain.Name = "m_cbDontAskAgain";
			this.m_cbDontAskAgain.Size = new System.Drawing.Size(232, 24);
			this.m_cbDontAskAgain.TabIndex = 2;
			this.m_cbDontAskAgain.Text = "Show save file differences";
			this.m_toolTipDontAskAgain.SetToolTip(this.m_cbDontAskAgain, "Show Save File Differences");
			// 
			// m_lbDisplayInfo
			// 
			this.m_lbDisplayInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_lbDisplayInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbDisplayInfo.Location = new System.Drawing.Point(72, 16);
			this.m_lbDisplayInfo.Name = "m_lbDisplayInfo";
			this.m_lbDisplayInfo.Size = new System.Drawing.Size(376, 72);
			this.m_lbDisplayInfo.TabIndex = 5;
			this.m_lbDisplayInfo.Text = "Another Sharen PC has modified the session %1. Send your changes back to the serv" +
				"er, ignoring the other changes?";
			// 
			// m_lineSeparator
			// 
			this.m_lineSeparator.BackColor = System.Drawing.SystemColors.Window;
			this.m_lineSeparator.Enabled = false;
			this.m_lineSeparator.Style = LineStyle.Single;
			this.m_lineSeparator.Location = new System.Drawing.Point(0, 104);
			this.m_lineSeparator.Name = "m_lineSeparator";
			this.m_lineSeparator.Size = new System.Drawing.Size(520, 2);
			this.m_lineSeparator.TabIndex = 3;
			this.m_lineSeparator.TabStop = false;
			// 
			// m_pb
			// 
			this.m_pb.BackColor = System.Drawing.Color.Transparent;
			this.m_pb.Image = ((System.Drawing.Image)(resources.GetObject("m_pb.Image")));
			this.m_pb.Location = new System.Drawing.Point(16, 24);
			this.m_pb.Name = "m_pb";
			this.m_pb.Size = new System.Drawing.Size(32, 32);
			this.m_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_pb.TabIndex = 7;
			this.m_pb.TabStop = false;
			// 
			// $this
			// 
			this.AcceptButton = this.m_btnUseFolder;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.CancelButton = this.m_btnBack;
			this.ClientSize = new System.Drawing.Size(464, 144);
			this.ControlBox = false;
			this.Controls.Add(this.m_pb);
			this.Controls.Add(this.m_lbDisplayInfo);
			this.Controls.Add(this.m_cbDontAskAgain);
			this.Controls.Add(this.m_btnUseFolder);
			this.Controls.Add(this.m_btnBack);
			this.Controls.Add(this.m_lineSeparator);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SdConflictDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sharen Session Conflict";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CallBackPaint);
			this.ResumeLayout(false);

		}

		#endregion InitializeComponent


		#region Method: SetMessageText(string sFile, string sWho)
		/// <summary>Fills the two given strings into the text area of this dialog.</summary>
		internal void SetMessageText(string sFile, string sWho)
		{
			// The current label text is the format string, with sFile as {0} and sWho as {1}; the
			// result replaces it, so a second call formats the already filled text.
			m_lbDisplayInfo.Text = string.Format(m_lbDisplayInfo.Text, sFile, sWho);
		}

		#endregion Method: SetMessageText(string sFile, string sWho)

		#region CallBacks

		/// <summary>User goes back to the choice of folder.</summary>
		private void CallBackBack(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so a modal caller gets Cancel.
			Close();
		}

		/// <summary>User takes the chosen folder</summary>
		private void CallBackUseFolder(object sender, System.EventArgs e)
		{
			UserSettings oUserConfig = new UserSettings();
			// The button's DialogResult is OK, and the checkbox state is written to the setting
			// before the dialog closes.
			oUserConfig.SuppressFolderPrompt = m_cbDontAskAgain.Checked;
			Close();
		}

		private void CallBackPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Point leftmostPoint = m_lineSeparator.Location;
			int leftY = leftmostPoint.Y;

			// With the divider at y 104 and 2 high, the strip starts at y 106 and runs to the
			// bottom with a horizontal yellow gradient.
			int x = leftY + m_lineSeparator.Height;
			System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(0, x, base.Width, base.Height - x);
			using (System.Drawing.Drawing2D.LinearGradientBrush b1 = 
				new System.Drawing.Drawing2D.LinearGradientBrush(r1, GradientColors.Yellow2, GradientColors.Yellow1, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
				e.Graphics.FillRectangle(b1, r1);

			// The colour of the watermark's top-left pixel turns transparent, and the image is
			// then drawn flush with the bottom-right corner of the client area.
			m_watermark.MakeTransparent(m_watermark.GetPixel(0, 0));
			Graphics g = e.Graphics;
			int leftPadding = this.ClientRectangle.Width - m_watermark.Width;
			int topPadding = this.ClientRectangle.Height - m_watermark.Height;
			g.DrawImage(m_watermark, leftPadding, topPadding);
		}
		#endregion CallBacks
	}
}
