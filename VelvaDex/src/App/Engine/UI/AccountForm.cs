/*
 * Runs a two-page account-creation wizard: it collects license key, email, password and name,
 * checks them locally, submits an AccountRecord to AccountService.CreateAccount and then moves to
 * a result page. The constructor loads the icon and logo from the assembly resources, builds the
 * designer controls, sets up help, fills in localized text and only then rebuilds the wizard
 * pages. bNext_Click trims the input, validates it and submits it. On success it writes the
 * generated user name and email to XmlConfigStore and a settings table to UserConfigStore; on
 * failure it puts a code-specific message into label12, and either way it advances the wizard.
 * bPrev_Click returns to the entry page, and the paint handler draws a gradient band and the logo.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BRINENOR.Common.Utility;
using App.Controls;
using Engine.Config;
using App.Directory.Common;
using Localization;
using Chat.Engine;

namespace App.Engine.UI
{
	public partial class AccountForm : System.Windows.Forms.Form
	{
		#region Controls
        /// <summary>
        /// Paged container that the button handlers move through with SelectNextPage and
        /// SelectPreviousPage.
        /// </summary>
        private PagedTabControl nbWizard1;
        private System.Windows.Forms.TabPage licInfoPage;
        private System.Windows.Forms.TabPage userInfoPage;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bNext;
		private System.Windows.Forms.Button bPrev;
		private System.Windows.Forms.Label label2;
		private LineDivider ph1;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private LineDivider ph2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private LineDivider ph4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtPassConfirm;
        private System.Windows.Forms.TextBox tbFirst;
        private System.Windows.Forms.TextBox tbLast;
        private System.Windows.Forms.TextBox tbOrgName;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox tbLicense;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private LineDivider ph3;
        /// <summary>
        /// Set from LocalizedStrings.Instance() at the start of the constructor; setStrings and
        /// every message box read from it, so it must be assigned before setStrings runs.
        /// </summary>
        private LocalizedStrings lang;
        private System.Windows.Forms.Label lbVersionNumber;
        private System.Windows.Forms.Label lblFatalError;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label Label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtemailAgain;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.HelpProvider hpNewAccount;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Logo loaded from the resource file in the constructor and drawn by AccountForm_Paint on
        /// every repaint, so paint relies on it having been set.
        /// </summary>
        private System.Drawing.Bitmap VelvaDex;
		#endregion

		#region Local vars
		/// <summary>
		/// Starts true and is set to false only after a successful account creation.
		/// </summary>
		public bool canClose = true;
		/// <summary>
		/// Counts calls to turnOnMouseOverDescriptions and stops at 20, which is the point where
		/// the alternate texts are applied.
		/// </summary>
		private int EasterClicks = 0;
		#endregion
     	#region strings
					/// <summary>
					/// Overwrites the designer text of labels, buttons, the link and the window
					/// title with localized values; it needs InitializeComponent to have created
					/// the controls first.
					/// </summary>
					private void setStrings()
					{
                        linkLabel1.Text = lang.GetRegLink();
					    label25.Text = lang.SD_ERR_NOSPACE;
					    label6.Text = lang.AppStrCRM028_newAccount_licenseInformation;
					    lblFatalError.Text = lang.GetRegRequired();
					    label7.Text = lang.AppStrCRM008_newAccount_organization;
					    label1.Text = lang.AppStrCRM009_newAccount_lastName;
					    label9.Text = lang.AppStrCRM010_newAccount_firstName;
					    label8.Text = lang.SD_SENDMSG_CHECKALL;
					    label10.Text = lang.AppStrCRM005_newAccount_reTypePassword;
					    label5.Text = lang.PasswordLabel;
					    Label4.Text = lang.SD_REGBETA_OPT_REGION;
					    Label3.Text = lang.AppStrCRM018_newAccount_Email;
					    label2.Text = lang.AppStrCRM016_newAccount_authInfo;

					    // BUTTONS
					    bPrev.Text = lang.PreviousText;
					    bNext.Text = lang.NextText;
					    bCancel.Text = lang.CancelButton;

					    // LABELS
					    label23.Text = lang.ReEmailLabel;

					    this.Text = lang.SD_ERR_NOSPACE;
					}
			#endregion 

		public AccountForm()
		{
			#region String stuff
				// Get the default language object
				lang = LocalizedStrings.Instance();

				// Resource Manager
				System.Resources.ResourceManager res_man = 
					new System.Resources.ResourceManager( 
					ResourceNames.ResourceFile, 
					System.Reflection.Assembly.GetExecutingAssembly() );
		
				// Both resources are looked up by ResourceNames keys in the embedded resource file
				// before InitializeComponent runs.
				this.Icon = ((System.Drawing.Icon)(res_man.GetObject(ResourceNames.FormIcon)));
				VelvaDex = ((System.Drawing.Bitmap)(res_man.GetObject(ResourceNames.LogoBitmap)));
			#endregion 

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Startup
            hpNewAccount.HelpNamespace = AppState.GetHelpUrl() + "006";
            // The help namespace is the application help URL with "006" appended, and SetShowHelp
            // enables F1 help for the whole form.
            hpNewAccount.SetShowHelp(this, true);

			setStrings();
			// The pages are rebuilt last, after every control already has its final localized
			// text.
			nbWizard1.RebuildPages();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		// triggered by the close button
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			  Close();
		}

		//TRIGGERED BY THE NEXT BUTTON
		#region Checking stuff on the next button
		private void bNext_Click(object sender, System.EventArgs e)
		{
         txtEmail.Text = txtEmail.Text.Trim().ToLower();
         txtemailAgain.Text = txtemailAgain.Text.Trim().ToLower();
         tbLicense.Text = tbLicense.Text.Trim();
         txtPassword.Text = txtPassword.Text.Trim();
         txtPassConfirm.Text = txtPassConfirm.Text.Trim();
         tbFirst.Text = tbFirst.Text.Trim();
         tbLast.Text = tbLast.Text.Trim();
         tbOrgName.Text = tbOrgName.Text.Trim();

         // Checks run in a fixed order and stop at the first failure with a warning box: email
         // format, email match, password minimum length, password match, then required fields.
         if (!Validator.IsValidEmail(txtEmail.Text))
         {
            MessageBox.Show(this, lang.SD_ERROR_EMAIL, lang.SD_ERROR_EMAIL, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }
         if (txtEmail.Text != txtemailAgain.Text)
         {
            MessageBox.Show(this, lang.EmailMatchError, lang.SD_ERROR_EMAIL, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }
         if (!Validator.HasMinimumLength(txtPassword.Text))
         {
            MessageBox.Show(this, lang.PasswordInvalidError, lang.InvalidPasswordTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }
         if (txtPassword.Text != txtPassConfirm.Text)
         {
            MessageBox.Show(this, lang.AppStrCRM042_newAccount_passwordMismatch, lang.InvalidPasswordTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }
         // The required fields are email, license, password, first name and last name;
         // organization may be empty. For example, a valid matching email and password with an
         // empty license reaches this check and shows SD_REG_MB_TEXT.
         if (0 >= txtEmail.Text.Length || 0 >= tbLicense.Text.Length || 0 >= txtPassword.Text.Length
            || 0 >= tbFirst.Text.Length || 0 >= tbLast.Text.Length)
         {
            MessageBox.Show(lang.SD_REG_MB_TEXT, lang.SD_REG_MB_CAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Next stays disabled after both outcomes below; only bPrev_Click turns it back on.
         bNext.Enabled = false;

         AccountRecord thisAccount = new AccountRecord();
         // The user name is a fresh GUID string rather than user input, and the same value later
         // keys both XmlConfigStore and UserConfigStore.
         thisAccount.UserName = Guid.NewGuid().ToString();
         thisAccount.LicenseKey = tbLicense.Text;
         thisAccount.Email = txtEmail.Text;
         thisAccount.Password = txtPassword.Text;
         thisAccount.FirstName = tbFirst.Text;
         thisAccount.LastName = tbLast.Text;
         thisAccount.OrgName = tbOrgName.Text;
         thisAccount.ClientId = SyncManager.ClientId;
         // The call runs synchronously on the UI thread, so the form does not respond until it
         // returns.
         ValidationResult result = AccountService.CreateAccount(thisAccount);

         if (result.Success)
         {
            // update the local account
            XmlConfigStore accountConfig = new XmlConfigStore();
            accountConfig.SetAccount(thisAccount.UserName, thisAccount.Email);

            // update the settings
            Hashtable settings = new Hashtable();
            // Only user name, email, first and last name go into the settings table; organization
            // and license are not stored here.
            settings[SettingKeys.SettingKey02] = thisAccount.UserName;
            settings[SettingKeys.SettingKey06] = thisAccount.Email;
            settings[SettingKeys.SettingKey04] = thisAccount.FirstName;
            settings[SettingKeys.SettingKey05] = thisAccount.LastName;
            UserConfigStore store = new UserConfigStore(thisAccount.UserName);
            store.SaveSettings(settings);

            // The success page relabels Cancel as a close button and leaves bPrev as it was,
            // unlike the failure path below.
            label12.Text = lang.SD_LOWDISKSPACE_TOUT_CAP;
            label13.Text = lang.AppStrCRM045_newAccount_accountCreatedTitle;
            bNext.Enabled = false;
            bCancel.Text = lang.GetConsoleMenuClose();
            canClose = false;
            this.lblFatalError.Visible = false;
            nbWizard1.SelectNextPage();
            return;
         }

         // Each failure code picks the text for label12; unrecognized codes fall to the generic
         // unknown-error text.
         switch (result.Code)
         {
            case ResultCode.ServerError:
               label12.Text = lang.AppStrCRM048_newAccount_serverError;
               break;
            case ResultCode.InvalidLicense:
               label12.Text = lang.SD_LOWSPACE_TOUT_TEXT;
               break;
            case ResultCode.EmailInUse:
               label12.Text = lang.AppStrCRM050_newAccount_emailInUse_1 + thisAccount.Email + lang.AppStrCRM051_newAccount_emailInUse_2;
               break;
            default:
               label12.Text = lang.AppStrCRM052_newAccount_unknownError;
               break;
         }

         // Back is enabled so the user can return and correct the input, while Next remains off
         // until then.
         bPrev.Enabled = true;
         bNext.Enabled = false;
         this.lblFatalError.Visible = false;
         nbWizard1.SelectNextPage();
		}
		#endregion

        // triggered by the back button
        private void bPrev_Click(object sender, System.EventArgs e)
		{
			// Undoes the failure-page state: Back off, Next on, the required-field marker shown
			// again.
			this.bPrev.Enabled = false;
			this.bNext.Enabled = true;
			this.lblFatalError.Visible = true;
			this.nbWizard1.SelectPreviousPage();
		}

		#region Funny stuff that modifies page 1 and 2
		/// <summary>
		/// Fills everything below the ph4 divider with a horizontal yellow gradient, then draws the
		/// logo.
		/// </summary>
		private void AccountForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

         Point p = this.ph4.Location;

		// For example, ph4 at Y=60 with height 2 on a 400-pixel-high form gives m_y=62 and a band
		// 338 pixels tall; the band uses the outer Width and Height, while the logo uses the
		// client size.
		int m_y = p.Y + this.ph4.Height;

		// Draw horz bar under sub-header
		Rectangle rect = new Rectangle(0, m_y, 
				this.Width, 
				this.Height-m_y);

		using (Brush bsh = new System.Drawing.Drawing2D.LinearGradientBrush(rect, 
				GradientColors.Yellow1,
				GradientColors.Yellow2,
				System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
			e.Graphics.FillRectangle( bsh, rect);

            // Draw logo at lower right
            {
               // The color of the top-left pixel becomes transparent, and this is applied again on
               // every paint.
               this.VelvaDex.MakeTransparent( this.VelvaDex.GetPixel(0,0) );
               // Subtracting the bitmap size from the client size aligns the logo's bottom-right
               // corner with the form's.
               e.Graphics.DrawImage( this.VelvaDex, 
                  this.ClientRectangle.Width - this.VelvaDex.Width , 
                  this.ClientRectangle.Height - this.VelvaDex.Height);
            }
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}

		private void linkLabel1_Clicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			try
			{
				// Process.Start runs on a separate thread so opening the URL does not block the
				// UI, and the form is minimized right after; this catch only covers creating and
				// starting the thread.
				System.Threading.Thread thread1 = new System.Threading.Thread( new System.Threading.ThreadStart( linkGo ) );
				thread1.Start();

				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
			catch( System.Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( "LinkErr: " + lang.RegistrationLinkUrl + Environment.NewLine + ex.ToString() );
			}
		}
		
		private void linkGo()
		{
			try
			{
				// Any failure to open the URL is traced together with the URL, because nothing
				// else reports it.
				System.Diagnostics.Process.Start( lang.RegistrationLinkUrl );
			}
			catch( System.Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( "LinkErr: " + lang.RegistrationLinkUrl + Environment.NewLine + ex.ToString() );
			}
		}

        private void bNext1_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Replaces the visible texts with one of two hard-coded, non-localized sets chosen by
		/// TickCount.
		/// </summary>
		private void turnOnEasterEgg()
		{
			try
			{
				int i = System.Environment.TickCount;

				// A positive even tick count (e.g. 1000) selects the first set and returns; odd,
				// zero or negative values (e.g. 1001, or after TickCount wraps negative) fall
				// through to the second set.
				if( 0 < i && 0 == i % 2 )
				{
					label6.Text = "Icenselay Informationway";
					lblFatalError.Text = "* Equiredray";
					label7.Text = "Organizationway";
					label1.Text = "Astlay Amenay";
					label9.Text = "Irstfay Amenay";
					label8.Text = "Ersonalpay Informationway (optionalway)";
					label10.Text = "Eray-ypetay Asswordpay";
					label5.Text = "Asswordpay";
					Label4.Text = "Icenselay Eykay";
					Label3.Text = "Emailway";
					label2.Text = "Authenticationway Informationway";
					bPrev.Text = "< &Ackbay";
					bNext.Text = "&Extnay >";
					bCancel.Text = "&Ancelcay";
					label23.Text = "Eray-ypetay Emailway";
					this.Text = "Eatecray Ewnay Accountway - Lame Easter Egg  - Mode 1/2";
					linkLabel1.Text = "Nlineoay Elphay!"; 
					return;
				}
			}
			catch( Exception eee )
			{
				eee.ToString();
			}

			{
				linkLabel1.Text = "0nlin3 H3lp!"; 
				this.label6.Text = "Lic3ns3 Inf0rm8ti0n";
				this.lblFatalError.Text = "* R3quir3d";
				this.label7.Text = "Org8niz8tion";
				this.label1.Text = "L8st N8m3";
				this.label9.Text = "First N8m3";
				this.label8.Text = "P3rsonal Inf0rm8tion (0pti0n8l)";
				this.label10.Text = "R3-type Passw0rd";
				this.label5.Text = "P8ssw0rd";
				this.Label4.Text = "Lic3nse Key";
				this.Label3.Text = "3mail";
				this.label2.Text = "Auth3nticati0n Inf0rmati0n";
				this.bPrev.Text = "< &B8ck";
				this.bNext.Text = "&N3xt >";
				this.bCancel.Text = "&C8nc3l";
				this.label23.Text = "R3-type Em8il";
				this.Text = "Cr3at3 N3w Acc0unt - Lame Easter Egg - Mode 2/2";
			}
		}

		private void turnOnMouseOverDescriptions(object sender, System.EventArgs e)
		{
			// The guard stops counting at 20, so turnOnEasterEgg runs exactly once, on the
			// twentieth call.
			if( 20 > EasterClicks )
			{
				EasterClicks++;
				if( 20 == EasterClicks )
					turnOnEasterEgg();
			}
		}

		#endregion


		private void userInfoPage_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The tooltip text is reassigned on each mouse entry, and ShowAlways lets it appear even
		/// when the form is not the active window.
		/// </summary>
		private void txtEmail_MouseEnter(object sender, System.EventArgs e)
		{
			toolTip1.ShowAlways = true;
			string tipMessage = lang.ValidEmailText;
			this.toolTip1.SetToolTip(this.txtEmail, tipMessage);
		}
}
}
