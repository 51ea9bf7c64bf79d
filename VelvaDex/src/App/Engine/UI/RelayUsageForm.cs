/*
 * Shows a dialog with the user's relay plan, quota, current usage and time until reset, taken from
 * AppState.Profiles.Lease. RefreshView first runs LoadState to copy the lease values into fields,
 * then InitialDraw to turn those fields into localized label text. RefreshView runs once from the
 * constructor and again when the form loads. The Paint handler fills the area below the divider
 * line with a gradient and draws the logo bitmap in the bottom-right corner. The link opens an
 * upgrade URL taken from the localized strings.
 */
#region Using directives

using System;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRINENOR.Common.Utility;

using System.Windows.Forms;
using App.Controls;
using System.Drawing.Imaging;
using Chat.Engine;
using Localization;
#endregion
namespace App.Engine.UI {
	public class RelayUsageForm: System.Windows.Forms.Form 
	{
		LocalizedStrings	i18n;
		/// <summary>
		/// A value of -1 stands for an unlimited quota.
		/// </summary>
		int					quotaInMB;
		/// <summary>
		/// Raw byte count, converted to megabytes only when it is displayed.
		/// </summary>
		long				currentUsage;
		int					tillReset; //Time till reset in hours
		/// <summary>
		/// Logo bitmap loaded once in the constructor and drawn on every paint.
		/// </summary>
		Bitmap				bgImage;

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblQuotaLabel;
		private System.Windows.Forms.Label lblCurrentUsageLabel;
		private System.Windows.Forms.Label lblQuota;
		private System.Windows.Forms.Label lblCurrentUsage;
		private LineDivider PanelBackground;
		private System.Windows.Forms.Label lblResetTime;
		private System.Windows.Forms.Label lblResetTimeLabel;

		private System.Windows.Forms.Label lblPlanType;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.HelpProvider hlpRelay;
		private System.Windows.Forms.Label lblPlanText;
		private System.Windows.Forms.Label label2;
		// Required designer variable.
		private System.ComponentModel.Container components = null;


		public RelayUsageForm()
		{			
			this.i18n = LocalizedStrings.Instance();
			// The logo is loaded before InitializeComponent attaches the Paint handler, because
			// that handler reads bgImage each time it runs.
			ResourceManager	resources = new ResourceManager(ResourceNames.Background, System.Reflection.Assembly.GetExecutingAssembly());
			this.bgImage = (Bitmap)resources.GetObject(ResourceNames.BackgroundLogo);

			InitializeComponent();		
			// The help address is the base help URL with "005" appended; this line must come after
			// InitializeComponent, which creates hlpRelay.
			this.hlpRelay.HelpNamespace = AppState.GetHelpUrl() + "005";
			this.hlpRelay.SetShowHelp(this, true);

			RefreshView();
		}
		protected override void Dispose( bool disposing )
		{
			this.Hide();
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(RelayUsageForm));
			this.btnClose = new System.Windows.Forms.Button();
			this.lblQuotaLabel = new System.Windows.Forms.Label();
			this.lblCurrentUsageLabel = new System.Windows.Forms.Label();
			this.lblCurrentUsage = new System.Windows.Forms.Label();
			this.lblResetTime = new System.Windows.Forms.Label();
			this.lblResetTimeLabel = new System.Windows.Forms.Label();
			this.PanelBackground = new LineDivider();
			this.lblQuota = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.hlpRelay = new System.Windows.Forms.HelpProvider();
			this.lblPlanText = new System.Windows.Forms.Label();
			this.lblPlanType = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(360, 288);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblQuotaLabel
			// 
			this.lblQuotaLabel.AutoSize = true;
			this.lblQuotaLabel.Location = new System.Drawing.Point(32, 224);
			this.lblQuotaLabel.Name = "lblQuotaLabel";
			this.lblQuotaLabel.Size = new System.Drawing.Size(122, 16);
			this.lblQuotaLabel.TabIndex = 2;
			this.lblQuotaLabel.Text = "Allowed Usage (in MB):";
			this.lblQuotaLabel.BackColor = Color.Transparent;
			// 
			// lblCurrentUsageLabel
			// 
			this.lblCurrentUsageLabel.AutoSize = true;
			this.lblCurrentUsageLabel.Location = new System.Drawing.Point(32, 240);
			this.lblCurrentUsageLabel.Name = "lblCurrentUsageLabel";
			this.lblCurrentUsageLabel.Size = new System.Drawing.Size(120, 16);
			this.lblCurrentUsageLabel.TabIndex = 3;
			this.lblCurrentUsageLabel.Text = "Current Usage (in MB):";
			this.lblCurrentUsageLabel.BackColor = Color.Transparent;
			// 
			// lblCurrentUsage
			// 
			this.lblCurrentUsage.AutoSize = true;
			this.lblCurrentUsage.Location = new System.Drawing.Point(280, 240);
			this.lblCurrentUsage.Name = "lblCurrentUsage";
			this.lblCurrentUsage.Size = new System.Drawing.Size(23, 16);
			this.lblCurrentUsage.TabIndex = 5;
			this.lblCurrentUsage.Text = "150";
			this.lblCurrentUsage.BackColor = Color.Transparent;
			this.lblCurrentUsage.ForeColor = SystemColors.ControlText;
			// 
			// lblResetTime
			// 
			this.lblResetTime.AutoSize = true;
			this.lblResetTime.Location = new System.Drawing.Point(280, 256);
			this.lblResetTime.Name = "lblResetTime";
			this.lblResetTime.Size = new System.Drawing.Size(88, 16);
			this.lblResetTime.TabIndex = 8;
			this.lblResetTime.Text = "3 days, 11 hours";
			this.lblResetTime.BackColor = Color.Transparent;
			this.lblResetTime.ForeColor = SystemColors.ControlText;
			// 
			// lblResetTimeLabel
			// 
			this.lblResetTimeLabel.AutoSize = true;
			this.lblResetTimeLabel.Location = new System.Drawing.Point(32, 256);
			this.lblResetTimeLabel.Name = "lblResetTimeLabel";
			this.lblResetTimeLabel.Size = new System.Drawing.Size(78, 16);
			this.lblResetTimeLabel.TabIndex = 7;
			this.lblResetTimeLabel.Text = "Time to Reset:";
			this.lblResetTimeLabel.BackColor = Color.Transparent;
			// 
			// PanelBackground
			// 
			this.PanelBackground.BackColor = System.Drawing.SystemColors.Window;
			this.PanelBackground.Enabled = false;
			this.PanelBackground.Style = LineStyle.Single;
			this.PanelBackground.Location = new System.Drawing.Point(-40, 280);
			this.PanelBackground.Name = "PanelBackground";
			this.PanelBackground.Size = new System.Drawing.Size(520, 2);
			this.PanelBackground.TabIndex = 9;
			this.PanelBackground.TabStop = false;
			// 
			// lblQuota
			// 
			this.lblQuota.AutoSize = true;
			this.lblQuota.Location = new System.Drawing.Point(280, 224);
			this.lblQuota.Name = "lblQuota";
			this.lblQuota.Size = new System.Drawing.Size(29, 16);
			this.lblQuota.TabIndex = 4;
			this.lblQuota.Text = "1000";
			this.lblQuota.BackColor = Color.Transparent;
			this.lblQuota.ForeColor = SystemColors.ControlText;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel1.Location = new System.Drawing.Point(8, 296);
			this.linkLabel1.Name = "lnkUpgrade";
			this.linkLabel1.Size = new System.Drawing.Size(161, 16);
			this.linkLabel1.TabIndex = 11;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Upgrade your subscription plan";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lblPlanText
			// 
			this.lblPlanText.AutoSize = true;
			this.lblPlanText.Location = new System.Drawing.Point(32, 208);
			this.lblPlanText.Name = "lblPlanText";
			this.lblPlanText.Size = new System.Drawing.Size(168, 16);
			this.lblPlanText.TabIndex = 12;
			this.lblPlanText.Text = "Your current VelvaDex plan is:";
			// 
			// lblPlanType
			// 
			this.lblPlanType.Location = new System.Drawing.Point(280, 208);
			this.lblPlanType.Name = "lblPlanType";
			this.lblPlanType.Size = new System.Drawing.Size(160, 16);
			this.lblPlanType.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 8);
			this.label2.Name = resources.GetString("$this.Text");
			this.label2.Size = new System.Drawing.Size(424, 192);
			this.label2.TabIndex = 10;
			this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Text = "VelvaDex automatically determines if a firewall separates your machine from "
				+ "other VelvaDex users and if so, automatically and securely establishes a 256"
				+ "-bit encrypted connection among the authorized users using the VelvaDex rela"
				+ "y servers.";

			// 
			// RelayUsageForm
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(450, 320);
			this.Controls.Add(this.lblPlanType);
			this.Controls.Add(this.lblPlanText);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.lblResetTime);
			this.Controls.Add(this.lblResetTimeLabel);
			this.Controls.Add(this.lblCurrentUsage);
			this.Controls.Add(this.lblQuota);
			this.Controls.Add(this.lblCurrentUsageLabel);
			this.Controls.Add(this.lblQuotaLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.PanelBackground);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RelayUsageForm";
            this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Your Relay Usage";
			this.Load += new System.EventHandler(this.RelayUsageForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.RelayUsageForm_Paint);
			this.ResumeLayout(false);

		}


		// Clicking on the close button

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void InitialDraw()
		{
			this.Text			= i18n.RelayUsageTitle; //"Your Relay Usage";
			this.label2.Text	= i18n.RelayUsageMessage;
			this.linkLabel1.Text= i18n.RelayUsageLinkText;//"Upgrade your subscription plan";

			this.lblQuotaLabel.Text = i18n.RelayUsageQuota;

			this.lblResetTimeLabel.Text = i18n.RelayUsageReset;//"Time to Reset:";
			this.lblCurrentUsageLabel.Text		= i18n.RelayUsageCurrent;
			this.lblPlanText.Text		=i18n.PlanTypeDescription;
	
			this.lblPlanType.Text		= AppState.Profiles.Lease.PlanName;
			// A quota of -1 shows the localized unlimited text instead of a number; any other
			// value, including 0, is shown as is.
			if (quotaInMB != -1)
				this.lblQuota.Text		= quotaInMB.ToString();
			else
				this.lblQuota.Text		= i18n.RelayUsageUnlimited;
			this.lblCurrentUsage.Text	= BRINENOR.Common.Utility.ByteConverter.ToMegabytes(currentUsage).ToString();

			// Splits the hours into whole days and leftover hours; for example 83 hours gives d =
			// 3 and h = 11.
			int d = tillReset / 24;
			int h = tillReset % 24;

			// Zero or negative hours fall back to fixed text that is not localized.
			if (tillReset > 0)
				this.lblResetTime.Text	= d + i18n.RelayUsageDays + h + i18n.RelayUsageHours;
			else
				this.lblResetTime.Text	= "Updated when";

			// Bold current usage marks being over quota; the else branch resets the font to
			// regular so that a later RefreshView clears the bold.
			if (AppState.Profiles.Lease.IsOverQuota())
			{
				Font localFont = new Font(this.lblCurrentUsage.Font.FontFamily, this.lblCurrentUsage.Font.Size, FontStyle.Bold);
				this.lblCurrentUsage.Font = localFont;
			}
			else
			{
				Font localFont = new Font(this.lblCurrentUsage.Font.FontFamily, this.lblCurrentUsage.Font.Size, FontStyle.Regular);
				this.lblCurrentUsage.Font = localFont;
			}
		}


		/// <summary>
		/// Must run before InitialDraw, which formats only these fields and the plan name it reads
		/// directly.
		/// </summary>
		private void LoadState()
		{
			quotaInMB		= AppState.Profiles.Lease.QuotaInMB;
			currentUsage	= AppState.Profiles.Lease.AllocatedInBytes;
			tillReset		= AppState.Profiles.Lease.RenewalTimeInHours;
		}

		// link to upgrade page
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Marking the link visited changes its colour; Process.Start then opens the URL with
			// the system's default handler.
			e.Link.Visited = true;
			string url = i18n.RelayUsageUpgradeLink;
			System.Diagnostics.Process.Start(url);			
		}

		private void RelayUsageForm_Paint(object sender, PaintEventArgs e)
		{
			// The y coordinate just below the divider; with the designer layout this is 280 + 2 =
			// 282, so the gradient covers the band that holds the close button and the link.
			int i = PanelBackground.Location.Y + PanelBackground.Height;

			// Uses the outer form Width and Height rather than the client size, so the rectangle
			// can reach past the client area, where drawing is clipped.
			Rectangle  rect = new Rectangle(0, i, Width, Height - i);
			using (Brush  TabBrush = new LinearGradientBrush(rect, GradientColors.Yellow1, GradientColors.Yellow2, LinearGradientMode.Horizontal))
				e.Graphics.FillRectangle(TabBrush, rect);

			// Makes the top-left pixel's colour transparent, changing the stored bitmap in place
			// on every paint.
			bgImage.MakeTransparent(bgImage.GetPixel(0, 0));

			// Places the logo's bottom-right corner at the client area's bottom-right corner.
			e.Graphics.DrawImage(bgImage, this.ClientRectangle.Width - bgImage.Width, this.ClientRectangle.Height - bgImage.Height);
		}

		/// <summary>
		/// Public, so other code can run it again to show the current lease values.
		/// </summary>
		public void RefreshView()
		{
			LoadState();
			InitialDraw();
		}

		/// <summary>
		/// Runs RefreshView again when the form loads, so the values are read again at that point
		/// and not only at construction.
		/// </summary>
		private void RelayUsageForm_Load(object sender, EventArgs e)
		{
			this.RefreshView();
		}
	}
}
