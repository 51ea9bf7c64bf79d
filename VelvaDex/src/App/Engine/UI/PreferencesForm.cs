/*
 * Builds and runs a preferences dialog with general, font and blocked-user tabs. The constructor
 * loads the icon and side-bar image from resources, localizes the captions, and copies current
 * values from a UserSettings object and a BrowserRegistry object into the checkboxes. Change
 * handlers enable Apply. OK saves every section and closes, while Apply saves only the section for
 * the selected tab, and both go through saveChanges. The font tab keeps its values in text boxes
 * that feed and are filled by a FontDialog. The blocked-users tab is reloaded from a per-profile
 * UserConfigStore each time it is selected, and lets the selected users be unblocked.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using App.Controls;
using BRINENOR.Common.Utility;
using App.Network;
using Engine.Config;
using Chat.Engine;
using Localization;



namespace App.Engine.UI
{
    /// <summary>Preferences form</summary>
    public partial class PreferencesForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkResetSettings;
        private System.Windows.Forms.CheckBox chkRunOnStartup;
        private System.Windows.Forms.CheckBox chkDashboard;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabControl m_tabPreferences;
        private System.Windows.Forms.TabPage m_tabGeneral;
        private System.Windows.Forms.ToolTip ttChkResetSettings;
        private System.Windows.Forms.ToolTip ttChkRunOnStartup;
        private System.Windows.Forms.ToolTip ttChkDashboard;
        private LineDivider dividerLine;
        /// <summary>
        /// Startup registration object created in the constructor; saveChanges returns true without
        /// saving anything when this is still null.
        /// </summary>
        private BrowserRegistry m_objARunOnStartup;
        /// <summary>
        /// Settings object filled in the constructor, written by saveChanges, and read back by the
        /// font handlers and by getFontStyle(true).
        /// </summary>
        UserSettings m_objPreferences;

        /// <summary>
        /// Side-bar bitmap loaded from resources in the constructor and drawn in the bottom-right
        /// corner by the paint handler on every repaint.
        /// </summary>
        System.Drawing.Bitmap m_imgSideBar = null;

        private System.Windows.Forms.GroupBox grbFont;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label lblFontFamily;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.TextBox txtFontFamily;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.TabPage m_tabFonts;
        private System.Windows.Forms.TextBox txtFontSample;
        private System.Windows.Forms.TextBox txtFontColor;
        private System.Windows.Forms.Label lblFontColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblFontStyle;
        private System.Windows.Forms.TextBox txtFontStyle;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.CheckBox chkAutoShow;
        private System.Windows.Forms.TabPage m_tabBlocked;
        private System.Windows.Forms.ListBox lstBlockedUsers;
        private System.Windows.Forms.Button btnUnblock;
        private System.Windows.Forms.GroupBox grbBlockedUsers;

        /// <summary>
        /// Shared localized string source used for every caption and tooltip set in code.
        /// </summary>
        private LocalizedStrings m_resLocText = LocalizedStrings.Instance();
        private System.ComponentModel.Container components = null;

        #region Form Construction

        public PreferencesForm()
        {
            // The icon and side-bar bitmap are read from the form's resource set before the
            // designer controls are created.
            ResourceManager res = new ResourceManager(ResourceNames.PreferencesFormResources, Assembly.GetExecutingAssembly());
            this.Icon = (System.Drawing.Icon)res.GetObject(ResourceNames.ApplicationIcon);
            m_imgSideBar = (Bitmap)res.GetObject(ResourceNames.SideBarImage);

            InitializeComponent();
            // Apply starts disabled and is enabled only by the change handlers or by a confirmed
            // font dialog.
            btnApply.Enabled = false;

            // The help topic is the application help URL with a fixed suffix appended, and
            // SetShowHelp makes F1 on the form open it.
            helpProvider.HelpNamespace = AppState.GetHelpUrl() + "003";
            helpProvider.SetShowHelp(this, true);

            // Localization code
            this.Text = m_resLocText.PreferencesTitle;

            chkRunOnStartup.Text                                      = m_resLocText.PreferencesRunOnStartup;
            chkDashboard.Text                                         = m_resLocText.PreferencesDashboard;
            chkResetSettings.Text                                     = m_resLocText.PreferencesResetOption;
            btnCancel.Text                                            = m_resLocText.CancelButton;
            btnOK.Text                                                = m_resLocText.OkButton;
            m_tabGeneral.Text                                         = m_resLocText.GeneralTab;
            lblInstructions.Text                                      = m_resLocText.PreferencesInstructions;
            btnApply.Text                                             = m_resLocText.ApplyButton;
            chkAutoShow.Text                                          = m_resLocText.PreferencesAutoShow;

            // Initialize the ToolTip controls
            ttChkResetSettings = new System.Windows.Forms.ToolTip();
            ttChkRunOnStartup  = new System.Windows.Forms.ToolTip();
            ttChkDashboard     = new System.Windows.Forms.ToolTip();

            this.ttChkResetSettings.SetToolTip(this.chkResetSettings, m_resLocText.PreferencesResetTip);
            this.ttChkRunOnStartup.SetToolTip(this.chkRunOnStartup, m_resLocText.PreferencesRunOnStartupTip);
            this.ttChkDashboard.SetToolTip(this.chkDashboard, m_resLocText.PreferencesDashboardTip);

            // Get preferences

            try
            {
                // Any exception while reading settings or the registry is only traced, so the form
                // still opens with the designer defaults in the checkboxes.
                m_objARunOnStartup = new BrowserRegistry();
                m_objPreferences = new UserSettings();
                if (m_objARunOnStartup != null && m_objPreferences != null)
                {
                    chkDashboard.Checked = m_objPreferences.ShowDashboard;
                    chkRunOnStartup.Checked = m_objARunOnStartup.IsRegistered();
                    // Reset always starts unchecked, so defaults are restored only when the user
                    // ticks it during this session.
                    chkResetSettings.Checked = false;

                    // AutoShow is stored as a number: any positive value shows as checked, and
                    // saveChanges writes back exactly 0 or 1.
                    if (m_objPreferences.AutoShow > 0)
                    {
                        chkAutoShow.Checked = true;
                    }
                    else
                    {
                        chkAutoShow.Checked = false;
                    }
                    // Setting Checked above can raise the CheckedChanged handlers, which enable
                    // Apply, so Apply is disabled again once loading is done.
                    btnApply.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("9049: Error loading the preferences form: " + ex);
            }

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit dispose, not when called from
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Raises the Cancel Button Click event
        /// </summary>
        private void m_CancelButtonClick(object sender, System.EventArgs e)
        {
            // Runs the close method when the form is closed
            this.Close();
        }

        /// <summary>
        /// The dialog closes only when saveChanges returns true, so a failed save, such as a font
        /// size of "abc" that cannot be parsed, keeps it open.
        /// </summary>
        private void m_OKButtonClick(object sender, System.EventArgs e) 
        {
            if (saveChanges(PreferenceSection.All))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shared by every change handler. Nothing in this form disables Apply except the
        /// constructor and a successful Apply.
        /// </summary>
        private void EnableApplyButton()
        {
            btnApply.Enabled = true;
        }

        private void m_ApplyButtonClick(object sender, System.EventArgs e)
        {
            // Tab index 0 saves General and 1 saves Font. Any other index, such as 2 for blocked
            // users, saves All.
            PreferenceSection section;

            // Save only the settings of the selected tab
            switch (m_tabPreferences.SelectedIndex)
            {
                case 0:
                    section = PreferenceSection.General;
                    break;
                case 1:
                    section = PreferenceSection.Font;
                    break;
                default:
                    section = PreferenceSection.All;
                    break;
            }
            // Apply stays enabled when the save fails, so the user can correct the input and try
            // again.
            if (saveChanges(section))
            {
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Copies control values into the settings object and the startup registration for the
        /// requested section. It returns false only when an exception is thrown. With All, the font
        /// values are assigned first, so they are already on the settings object if the General
        /// branch later throws.
        /// </summary>
        private bool saveChanges(PreferenceSection section)
        {
            String filePath;
            try
            {
                if (this.m_objARunOnStartup == null)
                {
                    return true;
                }

                if (section == PreferenceSection.All || section == PreferenceSection.Font)
                {
                    m_objPreferences.IMFontStyle = txtFontStyle.Text;
                    m_objPreferences.IMFontColour = txtFontColor.Text;
                    m_objPreferences.IMFontType = txtFontFamily.Text;
                    // The size must be a whole-number string: "12" gives 12, while "" or "12.5"
                    // throws FormatException and makes the save return false.
                    m_objPreferences.IMFontSize = Convert.ToInt32(txtFontSize.Text);
                }

                if (section == PreferenceSection.All || section == PreferenceSection.General)
                {
                    if (!chkAutoShow.Checked)
                    {
                        m_objPreferences.AutoShow = 0;
                    }
                    else
                    {
                        m_objPreferences.AutoShow = 1;
                    }

                    if (chkRunOnStartup.Checked)
                    {
                        // Registration stores the full path of the executable in the application's
                        // startup folder.
                        filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "VelvaDex.exe");
                        m_objARunOnStartup.SetUserValue(true, filePath);
                    }
                    else
                    {
                        // Unregistering passes an empty path because only the flag matters here.
                        m_objARunOnStartup.SetUserValue(false, "");
                    }

                    m_objPreferences.ShowDashboard = chkDashboard.Checked;

                    // ResetDefaults is called last in the General branch, after all the individual
                    // values above have been assigned.
                    if (chkResetSettings.Checked)
                    {
                        m_objPreferences.ResetDefaults();
                    }
                }
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine("9050: Error saving preferences: " + err);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the client area with a vertical gradient between two yellow shades, then draws the
        /// side bar. For example, with a 400 by 300 client area and a 100 by 300 image, the image
        /// is drawn at (300, 0).
        /// </summary>
        private void m_PaintEventHandler(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // draw background
            Rectangle rd = this.ClientRectangle;

            Color startColor	= GradientColors.Yellow1;
            Color endColor		= GradientColors.Yellow2;
            LinearGradientBrush lBrush =
                new LinearGradientBrush(rd,
                startColor,
                endColor,
                LinearGradientMode.Vertical);

            e.Graphics.FillRectangle(lBrush, this.ClientRectangle);

            // The image's top-left pixel colour is treated as its background and made transparent
            // before drawing.
            m_imgSideBar.MakeTransparent(m_imgSideBar.GetPixel(0,0));
            e.Graphics.DrawImage(m_imgSideBar, ClientRectangle.Width - m_imgSideBar.Width, ClientRectangle.Height - m_imgSideBar.Height);
        }

        /// <summary>
        /// Seeds a FontDialog from the font text boxes, and on confirmation writes the chosen
        /// values back to the text boxes and the sample box.
        /// </summary>
        private void getFont(Object sender, System.EventArgs e) 
        {
            // Show the Font dialogue box to get a new font setting
            FontDialog dlgFont = new FontDialog();
            dlgFont.ShowColor = true;

            try 
            {
                string strFontFamily = txtFontFamily.Text;
                string strFontColor = txtFontColor.Text;
                // The size text is parsed as an integer and then widened to float. If it is empty
                // or non-numeric, the dialog opens with its default font.
                float fontsize = Convert.ToInt32(txtFontSize.Text);
                Font gFont = new Font(strFontFamily, fontsize, getFontStyle(false));
                dlgFont.Font = gFont;
                dlgFont.Color = Color.FromName(strFontColor);
            }
            catch (Exception fontSetException) //use default font settings if error occurs
            {
                Trace.WriteLine("9070: " + fontSetException.ToString());
            }

            // Any result other than Cancel is taken as acceptance.
            if (dlgFont.ShowDialog() != DialogResult.Cancel)
            {
                EnableApplyButton();

                txtFontColor.Text = dlgFont.Color.Name;
                txtFontColor.ForeColor = Color.FromName(dlgFont.Color.Name);
                txtFontFamily.Text = dlgFont.Font.Name;
                // Convert.ToInt32 on a float rounds to the nearest integer, with ties going to
                // even: 10.5 becomes 10 and 11.5 becomes 12.
                int fontSize = Convert.ToInt32(dlgFont.Font.Size);
                txtFontSize.Text = fontSize.ToString();
                // Style names are joined by commas, for example "Bold, Italic", which getFontStyle
                // later reads back by substring match.
                txtFontStyle.Text = dlgFont.Font.Style.ToString();

                // The sample uses the dialog's unrounded size, so it can differ slightly from the
                // integer shown in the size box.
                Font fontSample = new Font(dlgFont.Font.Name, dlgFont.Font.Size, dlgFont.Font.Style);
                txtFontSample.Font = fontSample;
                txtFontSample.ForeColor = Color.FromName(dlgFont.Color.Name);
            }

        }

        /// <summary>
        /// Sets localized captions for the font and blocked-user tabs and the sample text. Here it
        /// is called from btnDefault_Click.
        /// </summary>
        private void initFonts()
        {
            m_tabFonts.Text = m_resLocText.GetPreferencesImTabName();
            grbFont.Text = m_resLocText.GetPreferencesImGroupBox();
            lblFontFamily.Text = m_resLocText.GetPreferencesImFont();
            lblFontSize.Text = m_resLocText.GetPreferencesImSize();
            btnFont.Text = m_resLocText.GetPreferencesImChange();
            lblFontColor.Text = m_resLocText.GetImColour();
            lblFontStyle.Text = m_resLocText.GetImStyles();
            grbBlockedUsers.Text = m_resLocText.GetPreferencesGroupBoxTitle();
            btnUnblock.Text = m_resLocText.GetPreferencesUnblockButton();
            m_tabBlocked.Text = m_resLocText.GetPreferencesPrivacyTabTitle();
            txtFontSample.Text = m_resLocText.GetPreferencesImFontExample();
        }

        /// <summary>
        /// Reads the style string from the saved setting when DefaultCase is true, and from the
        /// style text box otherwise. It then ORs together every style name found by
        /// case-insensitive substring match, so "bold, underline" gives Bold and Underline.
        /// </summary>
        private FontStyle getFontStyle(bool DefaultCase)
        {
            string strFontStyles = "";

            if (DefaultCase)
            {
                strFontStyles = m_objPreferences.IMFontStyle;
            }
            else
            {
                strFontStyles = txtFontStyle.Text;
            }

            // An empty style string counts as "Regular".
            if (strFontStyles.Length <= 0)
            {
                strFontStyles = "Regular";
            }

            FontStyle fs = FontStyle.Regular;

            // FontStyle.Regular is zero, so this match leaves fs unchanged; the checks below add
            // their flags independently of one another.
            if (strFontStyles.ToUpper().IndexOf("REGULAR", 0, strFontStyles.Length) >= 0)
            {
                fs = FontStyle.Regular;
            }
            if (strFontStyles.ToUpper().IndexOf("BOLD", 0, strFontStyles.Length) >= 0)
            {
                fs |= FontStyle.Bold;
            }
            if (strFontStyles.ToUpper().IndexOf("ITALIC", 0, strFontStyles.Length) >= 0)
            {
                fs |= FontStyle.Italic;
            }
            if (strFontStyles.ToUpper().IndexOf("STRIKEOUT", 0, strFontStyles.Length) >= 0)
            {
                fs |= FontStyle.Strikeout;
            }
            if (strFontStyles.ToUpper().IndexOf("UNDERLINE", 0, strFontStyles.Length) >= 0)
            {
                fs |= FontStyle.Underline;
            }

            return fs;

        }


        /// <summary>
        /// Writes fallback values to the font boxes first, then replaces them with the saved
        /// settings, but only when a saved font family exists. Otherwise size "10", colour "Black"
        /// and family "Courier New" remain.
        /// </summary>
        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            txtFontFamily.Text = "Courier New";
            txtFontSize.Text = "10";
            txtFontColor.Text = "Black";
            initFonts();

            try
            {
                string strFontFamily = m_objPreferences.IMFontType;
                float fontSize = m_objPreferences.IMFontSize;
                string strFontColor = m_objPreferences.IMFontColour;
                string strFontStyle = m_objPreferences.IMFontStyle;

                // Empty saved style and colour fall back to "Regular" and "Black" before they are
                // used below.
                if (strFontStyle.Length <= 0)
                {
                    strFontStyle = "Regular";
                }
                if (strFontColor.Length <= 0)
                {
                    strFontColor = "Black";
                }

                if (strFontFamily.Length > 0)
                {
                    txtFontStyle.Text = strFontStyle;
                    txtFontColor.ForeColor = Color.FromName(strFontColor);
                    txtFontColor.Text = strFontColor;
                    txtFontFamily.Text = strFontFamily;
                    // The saved float size is rounded to an integer for display, while the sample
                    // below keeps the exact value.
                    txtFontSize.Text = Convert.ToInt32(fontSize).ToString();

                    // getFontStyle(true) reads the saved style, which gives the same result as the
                    // text box value set just above.
                    Font objFontSample = new Font(strFontFamily, fontSize, getFontStyle(true));
                    txtFontSample.Font = objFontSample;
                    txtFontSample.ForeColor = Color.FromName(strFontColor);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as an invalid font family, is traced and leaves whatever
                // values were already written to the boxes.
                Trace.WriteLine("9071: " + ex.ToString());
            }
        }

        /// <summary>
        /// Each settings checkbox change only enables Apply; nothing is saved until Apply or OK is
        /// pressed.
        /// </summary>
        private void chkResetSettings_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        private void chkRunOnStartup_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        private void chkDashboard_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        private void chkAutoShow_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableApplyButton();
        }

        private void txtFontSample_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing without a selection or when not logged on. Each selected user is set to
        /// status 1 in the profile store, moved from the blocked peer list to the allowed list,
        /// given a restored or new alias entry, and then disconnected.
        /// </summary>
        private void btnUnblock_Click(object sender, System.EventArgs e)
        {
            if (lstBlockedUsers.SelectedItems.Count <= 0 || !AppState.IsLoggedOn)
            {
                return;
            }

            UserConfigStore objStore = new UserConfigStore(AppState.Profiles.Id);
            // Unblocked users are collected and removed from the list after the loop, because
            // SelectedItems is being enumerated during the loop.
            ArrayList unblockedUsers = new ArrayList();

            foreach (UserEntry user in lstBlockedUsers.SelectedItems)
            {
                try
                {
                    objStore.SetUserStatus(user.UserId, 1);
                    PeerLists.BlockedPeers.Remove(user.UserId);
                    PeerLists.AllowedPeers.Add(user.UserId);

                    // An existing alias is just set back to Normal. Otherwise an alias is built
                    // from the user entry and the contact row found in the store.
                    ChannelInfo channel = (ChannelInfo)AppState.Profiles.Aliases[user.UserId];
                    if (channel != null)
                    {
                        channel.State = RecordType.Normal;
                    }
                    else
                    {
                        Hashtable channelData = objStore.FindContact(user.UserId);
                        channel = new ChannelInfo();
                        channel.Id = user.UserId;
                        channel.Name = user.Email;
                        channel.Title = user.FirstName;
                        channel.Subtitle = user.LastName;
                        channel.Description = (string)channelData[SettingKeys.SettingKey08];
                        // The stored state is a numeric string. If it is missing or not a number,
                        // this throws after the status and peer lists were already updated, and
                        // the user stays in the list.
                        channel.State = (RecordType)int.Parse((string)channelData[SettingKeys.SettingKey02]);
                        channel.Members = (ArrayList)channelData[SettingKeys.ContactGroups];
                        AppState.Profiles.Aliases.Add(channel.Id, channel);
                    }

                    unblockedUsers.Add(user);
                    // Disconnect runs only after the user has been recorded as unblocked, so a
                    // failure in Disconnect still removes the user from the list.
                    PeerGateway.Disconnect(user.UserId);
                }
                catch (Exception ex)
                {
                    // A per-user failure is traced and the loop continues with the next selected
                    // user.
                    Trace.WriteLine("9072" + ex);
                }
            }

            foreach (UserEntry user in unblockedUsers)
            {
                lstBlockedUsers.Items.Remove(user);
            }

            // The connect window's channel list is refreshed on that window's own thread, and only
            // when the window exists and is visible.
            if (AppState.MainForm.ConnectWindow != null && AppState.MainForm.ConnectWindow.Visible)
            {
                AppState.MainForm.ConnectWindow.Invoke(new SimpleCallback(AppState.MainForm.ConnectWindow.RefreshChannels));
            }
        }

        private void lstBlockedUsers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Unblock is usable only while at least one user is selected.
            if (lstBlockedUsers.SelectedItems.Count > 0)
            {
                btnUnblock.Enabled = true;
            }
            else
            {
                btnUnblock.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the blocked list from the store every time the third tab is selected; other tabs
        /// return at once.
        /// </summary>
        private void m_TabSelectedIndexChanged(object sender, System.EventArgs e)
        {
            int iTabIndex = m_tabPreferences.SelectedIndex;
            int BlockedTabIndex = 2;

            if (iTabIndex != BlockedTabIndex)
            {
                return;
            }

            // Unblock is disabled before the logon check. When not logged on, the list is not
            // cleared, so any earlier entries stay visible.
            btnUnblock.Enabled = false;
            if (!AppState.IsLoggedOn)
            {
                return;
            }

            lstBlockedUsers.Items.Clear();
            UserConfigStore objStore = new UserConfigStore(AppState.Profiles.Id);
            ArrayList blockedUsers = objStore.BlockedUsers;

            foreach (Hashtable row in blockedUsers)
            {
                try
                {
                    // Each store row supplies the id as a GUID string, followed by email, first
                    // name and last name, in constructor order. A row that fails to convert is
                    // traced and skipped.
                    lstBlockedUsers.Items.Add(new UserEntry(new Guid((string)row[SettingKeys.Id]), (string)row[SettingKeys.SettingKey06], (string)row[SettingKeys.SettingKey04], (string)row[SettingKeys.SettingKey05]));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("9073" + ex);
                }
            }
        }

        #region Blocked Users
        /// <summary>
        /// A blocked user shown in the list
        /// </summary>
        private class UserEntry
        {
            /// <summary>
            /// One blocked user. UserId is the key for the store, peer-list and alias updates, and
            /// the other fields are for display.
            /// </summary>
            public System.Guid UserId;
            public string Email;
            public string FirstName;
            public string LastName;
            public UserEntry(Guid newUserID, string newEmail, string newFirstName, string newLastName)
            {
                this.UserId = newUserID;
                this.Email = newEmail;
                this.FirstName = newFirstName;
                this.LastName = newLastName;
            }
            public override string ToString()
            {
                string[] objItems = new string[6];
                objItems[0] = this.Email;
                objItems[1] = "  (Name: ";
                objItems[2] = this.FirstName;
                objItems[3] = "  ";
                objItems[4] = this.LastName;
                objItems[5] = ")";
                return String.Concat(objItems);

            }
        }
        /// <summary>
        /// saveChanges acts on General, Font and All, where All covers both of the other branches.
        /// </summary>
        private enum PreferenceSection { General, Font, Connection, All };

        #endregion
    }
}
