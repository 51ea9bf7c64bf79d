/*
 * A log-on dialog that lets the user pick a configured entry, type a password and sign in through
 * SyncManager.Login. On load it disables the main form's account and connect menu items, fills the
 * combo box from XmlConfigStore.BackupFolders and ticks the remember box when a saved login
 * exists. The login click hashes the trimmed password, stores the login response and, on success,
 * either saves or clears the remembered login before closing. After the dialog closes, the caller
 * reads Cancel, PreviousResponse and RememberPassword.
 */
namespace App.Engine.UI
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;
  using System.Resources;
  using System.Reflection;
  using System.Collections;
  using System.Text;
  using Chat.Engine;
  using global::Engine.Config;
  using Localization;
  using BRINENOR.Common.Utility;
  using App.Controls;
  using App.Directory.Common;

  public partial class LogOnForm : Form
  {
    #region Initialization
      
    private System.Windows.Forms.Label lblUserID;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox pwdPassword;
    private System.Windows.Forms.ComboBox cboUserId;
    private System.Windows.Forms.CheckBox chkRememberPassword;
    private System.Windows.Forms.Button btnLogin;
    private System.Windows.Forms.Button btnCancel;

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Starts as true, so closing the window before any login attempt reports a cancel.
    /// btnLogin_Click sets it to false, and only btnCancel_Click sets it back to true.
    /// </summary>
    private bool _cancel = true;
    private LineDivider dividerLine;

    #endregion

    #region Members
    private LocalizedStrings      _dm;
    private System.Windows.Forms.HelpProvider helpProvider1;
    /// <summary>
    /// Loaded from resources in the constructor and drawn in the bottom-right corner on every
    /// paint.
    /// </summary>
    private Bitmap _backgroundImage;
    #endregion

    #region Properties

    /// <summary>
    /// Null until the first login attempt, then holds the latest SyncManager.Login result,
    /// including failed ones.
    /// </summary>
    public ConfigRecord    PreviousResponse
    { get { return _ResponseFromLogin; } }
    /// <summary>
    /// Returns false when the checkbox field is null.
    /// </summary>
    public bool        RememberPassword
    { get { return chkRememberPassword == null ? false : chkRememberPassword.Checked; } }
    public bool        Cancel
    { get { return _cancel; } }

    /// <summary>
    /// The remember-password checkbox takes its caption from ConfigureSettingsLabel.
    /// </summary>
    private void LoadLanguageStrings()
    {
      lblUserID.Text      = _dm.UserIdLabel;
      lblPassword.Text       = _dm.PasswordLabel;
      chkRememberPassword.Text    = _dm.ConfigureSettingsLabel;
      btnLogin.Text         = _dm.LoginButton;
      btnCancel.Text        = _dm.CancelButton;
      Text           = _dm.SettingsTitle;
    }
    #endregion
    #region Construction & Deconstruction
    public LogOnForm ()
    {
      _ResponseFromLogin     = null;
      _dm                    = LocalizedStrings.Instance();
      #region Load Resources

      // Resources are read from the assembly running this code, under ResourceNames.BaseName.
      ResourceManager rm     = new ResourceManager ( ResourceNames.BaseName ,
                                             Assembly.GetExecutingAssembly() );

      this.Icon           = (Icon)rm.GetObject ( ResourceNames.FormIcon );
      _backgroundImage       = (Bitmap)rm.GetObject ( ResourceNames.BannerImage );
      #endregion
      // The icon and banner are loaded before Initialize(), and the help provider is configured
      // only after it returns.
      Initialize();

      // Init the help provider.
      helpProvider1.HelpNamespace = AppState.GetHelpUrl() + "007";
      helpProvider1.SetShowHelp( this, true );
    }

    protected override void Dispose ( bool disposing )
    {
      if ( disposing )
      {
        if ( null != components )
        {
          components.Dispose();
        }
      }
      base.Dispose ( disposing );
    }

    #endregion

    #region Toolbar Button handlers  
    private void Login_Load ( object sender, EventArgs e )
    {
      MenuItem settingsItem = AppState.MainForm.AccountItem;
      settingsItem.Enabled = false;
      AppState.MainForm.ConnectItem.Enabled = false;

      #region Load Language Strings

      LoadLanguageStrings();
      #endregion
      #region load file info
      // Configured server list...
      XmlConfigStore config = new XmlConfigStore();
      // Each entry is a Hashtable whose SettingKey01 value becomes the item key and whose
      // SettingKey02 value becomes the visible text. A missing key yields a null string.
      ArrayList list      = config.BackupFolders;
      foreach ( Hashtable entry in list )
      {
        ComboItem item = new ComboItem();
        item.Key = (string)entry[SettingKeys.SettingKey01];
        item.Text = (string)entry[SettingKeys.SettingKey02];
        cboUserId.Items.Add ( item );
      }
      // With an empty list, nothing is selected.
      if ( list.Count > 0 )
      {
        cboUserId.SelectedIndex = 0;
      }

      // Saved login settings
      Hashtable toggleSettings = config.StaticFolder;
      // Ticks the box whenever any saved login record exists, whatever it contains.
      chkRememberPassword.Checked = null != toggleSettings ? true : false;
      #endregion
    }

    private void btnLogin_Click ( object sender, EventArgs e )
    {
      ComboItem selectedItem;
      DirectoryEntry   requestToLogin;

      // Set the cursor.
      this.Cursor          = Cursors.WaitCursor;
      // Set before validation, so a rejected or failed attempt still reports not-cancelled.
      _cancel          = false;

      // The trimmed text is written back, so the value that is checked and hashed matches what the
      // box shows.
      pwdPassword.Text      = pwdPassword.Text.Trim();

      if ( ! Validator.HasMinimumLength ( pwdPassword.Text ) )
      {
        MessageBox.Show ( this , _dm.PasswordInvalidError , _dm.InvalidPasswordTitle , MessageBoxButtons.OK , MessageBoxIcon.Warning );
      }
      else
      {
        selectedItem = (ComboItem)cboUserId.SelectedItem;
        requestToLogin = new DirectoryEntry();
        requestToLogin.Key = selectedItem.Key;
        requestToLogin.Text = selectedItem.Text;
        // The password is MD5-hashed over its UTF-8 bytes. Only this hash is sent to
        // SyncManager.Login and written to the saved settings.
        requestToLogin.Password = Md5Hash.HashString ( pwdPassword.Text , Encoding.UTF8 );

        _ResponseFromLogin = SyncManager.Login( requestToLogin );

        // There are three outcomes. Success saves or clears the remembered login and closes.
        // InvalidPassword keeps the dialog open for another try. Any other failure closes, leaving
        // the result in PreviousResponse.
        if ( _ResponseFromLogin.Succeeded )
        {
          #region save selection config
          // The saved record holds the entry key, display text and password hash. Unticking the
          // box clears any earlier saved login instead.
          if ( chkRememberPassword.Checked )
          {
            Hashtable settings = new Hashtable();
            settings[SettingKeys.SettingKey01] = requestToLogin.Key;
            settings[SettingKeys.SettingKey02] = requestToLogin.Text;
            settings[SettingKeys.Password] = requestToLogin.Password;
            XmlConfigStore config = new XmlConfigStore();
            config.StaticFolder = settings;
          }
          else
          {
            XmlConfigStore config = new XmlConfigStore();
            config.ClearSavedLogin();
          }
          #endregion
          base.Close();
        }
        else if ( _ResponseFromLogin.Result != ResultCode.InvalidPassword )
        {
          base.Close();
        }
      }

      // Reached on every path, including after Close(), so the wait cursor is always reset.
      this.Cursor        = Cursors.Default;
    }

    private void btnCancel_Click ( object sender, EventArgs e )
    {
      _cancel   = true;
      base.Close();
    }
    #endregion
    #region Embedded Classes
    /// <summary>
    /// The combo box shows ToString(), which is Text, while Key is carried into the DirectoryEntry
    /// on login.
    /// </summary>
    private class ComboItem
    {

      public  string    Key;
      public  string    Text;

      public override string ToString()
      {
        return Text;
      }
    }    
    #endregion

    #region Paint
    /// <summary>
    /// Fills from the bottom of the divider to the form's bottom edge, with Yellow2 on the left
    /// blending to Yellow1 on the right. It uses the outer Width and Height rather than the client
    /// size. The banner's top-left pixel colour is made transparent. The banner is then placed so
    /// its bottom-right corner meets the client area's, so a 400x300 client with a 100x50 image
    /// draws it at (300, 250).
    /// </summary>
    private void LogOnForm_Paint ( object sender , PaintEventArgs e )
    {
      #region Gradient
      // Determine the rect to get the brush.
      int topOfGradient             = this.dividerLine.Location.Y;
      topOfGradient              += this.dividerLine.Height;
      Rectangle gradientRect           = new Rectangle ( 0 ,
                              topOfGradient ,
                              this.Width ,
                              this.Height - topOfGradient );

      LinearGradientBrush gradientBrush    = new LinearGradientBrush ( gradientRect ,
                                  GradientColors.Yellow2 ,
                                  GradientColors.Yellow1 ,
                                  LinearGradientMode.Horizontal );
      // Draw gradient behind image
      e.Graphics.FillRectangle ( gradientBrush ,
                    gradientRect );
      #endregion
      #region Draw MenuBar Background Image
      // Sort out the paint transparent color.
      _backgroundImage.MakeTransparent ( _backgroundImage.GetPixel ( 0 , 0 ) );

      // Draw the background image into the bottom right corner of the client rect.
      e.Graphics.DrawImage  ( _backgroundImage ,
                  this.ClientRectangle.Width - _backgroundImage.Width ,
                  this.ClientRectangle.Height - _backgroundImage.Height );
      #endregion
    }

    #endregion

  }
}
