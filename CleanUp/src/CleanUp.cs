/*
 * Runs a two-step wizard that removes per-user configuration for the main application and can also
 * remove its account data. Main starts a trace log and, while the application's process is still
 * running, asks the user to close it or cancel. It then shows the form. The constructor checks
 * administrator rights on a worker thread, picks the UI language from the culture or the command
 * line, and builds the list of per-user data directories under the profiles folder. The first Next
 * click runs EnumProfiles, which clears group data through CleanSDFiles, and PurgeConfig, which
 * deletes whole directories, depending on the chosen action.
 */
namespace CleanUp;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

/// <summary>
/// Holds the string keys for the Hashtables that carry profile and group values, so readers and
/// writers of those tables use the same key text; the private constructor keeps it from being
/// instantiated.
/// </summary>
public sealed class ConfigItemNames {
  private ConfigItemNames() {
  }

  public static string UserID = "UserID";
  public static string Email = "Email";
  public static string Password = "Password";
  public static string FirstName = "FirstName";
  public static string LastName = "LastName";
  public static string Organization = "Organization";
  public static string Path = "Path";
  public static string Status = "Status";
  public static string PeerID = "PeerID";
  public static string GroupID = "GroupID";
  public static string Name = "Name";
  public static string Size = "Size";
  public static string LastModified = "LastModified";
  public static string CreatedOn = "CreatedOn";
  public static string MD5 = "MD5";
  public static string ID = "ID";
  public static string Date = "Date";
}

public class CleanUpForm : Form {
  /// <summary>
  /// Static, so the two-click flow of btnNext_Click is tracked per process rather than per form:
  /// false means the next click performs the cleanup, true means it closes the form.
  /// </summary>
  private static bool s_bPhaseOne = false;
  /// <summary>
  /// Upper-cased two-letter code that GetCorrectLanguage switches on; only "FR" and "DE" get their
  /// own strings, and any other value falls back to English.
  /// </summary>
  private string m_strCulture;
  private Button btnNext;
  private Bitmap bgLogo;
  private RadioButton radioNotRemove;
  private RadioButton radioRemove;
  private GroupBox groupBox1;
  private RadioButton radioRemoveAll;
  private Label Info;
  private string Title_EN = "VelvaDex Uninstall";
  private string Info_Text_EN = "Do you wish to remove all VelvaDex configuration files, folder mappings and account information?";
  private string strRadioRemove_en = "&Remove configuration settings";
  private string strRadioNotRemove_en = "&Do not remove (Recommended)";
  private string strRadioRemoveAll_en = "Remove configuration and &account Settings";
  private string strBtnNext_en = "&Next >";
  private string strBtnNextFinish_en = "&Finish";
  private string Info_Text2_NoAction_EN = "No action was performed.\n\r\n\rCleanup completed successfully";
  private string Info_Text2_EN = "Successfully removed your configuration files";
  private string Info_Text2_Account_EN = "Successfully removed your account and configuration files";
  private string Title_DE = "VelvaDex Deinstallation";
  private string Info_Text_DE = "Möchten Sie alle Konfigurationsdaten, Verzeichnisfreischaltungen und Kontoinformationen von VelvaDex löschen?";
  private string strRadioRemove_de = "Konfigu&rationseinstellungen löschen";
  private string strRadioRemoveAll_de = "Konfigur&ations- und Kontoeinstellungen löschen";
  private string strRadioNotRemove_de = "&Nicht entfernen (Empfohlen)";
  private string strBtnNext_de = "&Weiter >";
  private string strBtnNextFinish_de = "&Fertigstellen";
  private string Info_Text2_NoAction_DE = "Keine Aktion durchgeführt.\n\r\n\rBereinigungsaktion war erfolgreich";
  private string Info_Text2_DE = "Ihre Konfigurationsdaten wurden erfolgreich gelöscht";
  private string Info_Text2_Account_DE = "Ihre Kontoinformationen und Konfigurationdateien wurden erfolgreich gelöscht";
  private string Title_FR = "Désinstaller VelvaDex";
  private string Info_Text_FR = "Voulez-vous supprimer tous les fichiers de configuration VelvaDex, les mappages de dossier et les renseignements sur le compte?";
  private string strRadioRemove_fr = "&Supprimer réglages de configuration";
  private string strRadioNotRemove_fr = "&Ne pas supprimer (recommandé)";
  private string strRadioRemoveAll_fr = "Supprimer réglages de configuration et de &compte";
  private string strBtnNext_fr = "&Suivant >";
  private string strBtnNextFinish_fr = "&Terminer";
  private string Info_Text2_NoAction_FR = "Aucune action n'a été exécutée.\n\r\n\rNettoyage terminé";
  private string Info_Text2_FR = "Fichiers de configuration supprimés";
  private string Info_Text2_Account_FR = "Fichiers de configuration et de compte supprimés";
  private static object s_syncRoot = new object();
  private string _userID;
  private string _filePath;
  private XmlDocument _xmlDoc;
  /// <summary>
  /// Candidate data directories, one per folder under the profiles directory, each ending in a
  /// backslash so file names can be appended directly.
  /// </summary>
  private List<string> m_profilenames;
  /// <summary>
  /// Set when UNINSTALL is on the command line; the form then closes right after cleanup instead of
  /// showing the result page.
  /// </summary>
  private bool m_frmUninstaller = false;
  private TakeAction m_action;
  private static string str_check_auth_en = "Determining Administrative Rights.  Please wait...";
  private static string str_running_error_en = "Please exit VelvaDex.\r\n\r\nPress OK to continue or Cancel to Abort.";
  private static string str_running_error_title_en = "Error";
  private static string str_admin_error_en = "Requires Administrator Rights To Execute";
  private static string str_admin_error_title_en = "Error";
  private static string str_check_auth_de = "Zugriffsrechte abfragen.  Bitte warten...";
  private static string str_running_error_de = "Bitte schliessen Sie VelvaDex.\r\n\r\nKlicken Sie auf OK, um fortzufahren oder Abbrechen um zu beenden.";
  private static string str_running_error_title_de = "Fehler";
  private static string str_admin_error_de = "zur Ausführung werden Administratorrechte benötigt";
  private static string str_admin_error_title_de = "Fehler";
  private static string str_check_auth_fr = "Détermination des droits administratifs.  Veuillez patienter...";
  private static string str_running_error_fr = "Veuillez quitter VelvaDex.\r\n\r\nAppuyez sur OK pour continuer ou sur Annuler pour abandonner.";
  private static string str_running_error_title_fr = "Erreur";
  private static string str_admin_error_fr = "Droits administratifs exigés pour l'exécution";
  private static string str_admin_error_title_fr = "Erreur";
  /// <summary>
  /// Starts true and is overwritten by the worker thread in Auth; it is read only after that thread
  /// has ended.
  /// </summary>
  private bool m_authCheck = true;
  private enum TakeAction {
    DoNotRemove = 0,
    RemoveConfig = 1,
    RemoveAll = 2
  }

  public CleanUpForm() {
    var appImages =
      new System.Resources.ResourceManager("CleanUp.Images", System.Reflection.Assembly.GetExecutingAssembly());
    bgLogo = (Bitmap)appImages.GetObject("BGLogo");
    InitializeComponent();

    // Runs before the language setup, so the wait box and any admin error message pick their
    // language through GetLang rather than m_strCulture.
    ThreadAuthCheck();

    // get current cultue
    m_strCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    GetCorrectLanguage(false);
    // The search starts at index 1 and covers the rest of the command line, and the check is iPos
    // > 0. FRENCH is tested after DEUTSCH, so when both words appear French wins.
    var iPos = System.Environment.CommandLine.IndexOf("DEUTSCH", 1, System.Environment.CommandLine.Length - 1);
    if (iPos > 0) {
      m_strCulture = "DE";
      GetCorrectLanguage(false);
    }
    iPos = System.Environment.CommandLine.IndexOf("FRENCH", 1, System.Environment.CommandLine.Length - 1);
    if (iPos > 0) {
      m_strCulture = "FR";
      GetCorrectLanguage(false);
    }
    iPos = System.Environment.CommandLine.IndexOf("UNINSTALL", 1, System.Environment.CommandLine.Length - 1);
    if (iPos > 0) {
      m_frmUninstaller = true;
      // The account-removal choice is hidden and cleared, so in uninstall mode the user can only
      // keep everything or remove configuration.
      radioRemoveAll.Hide();
      radioRemoveAll.Checked = false;
    }

    m_profilenames = new List<string>();

    try {
      // A failure while listing profile directories is logged and leaves the list empty or
      // partial, so the later cleanup steps simply do less.
      GetDirectories();
    }
    catch (Exception ex) {
      Trace.WriteLine(ex);
    }
  }

  /// <summary>
  /// Exceptions from disposing the controls or the base form are written to the trace log and not
  /// rethrown.
  /// </summary>
  protected override void Dispose(bool disposing) {
    GC.SuppressFinalize(this);
    try {
      if (disposing && components != null) {
        components.Dispose();
      }

      base.Dispose(disposing);
    } catch (Exception ex) {
      Trace.WriteLine(ex);
    }
  }

  #region Windows Form Designer generated code
  private System.ComponentModel.Container components = null;
  /// <summary>
  /// Lays out the message label, the three radio choices with "Do not remove" checked by default, a
  /// thin group box used as a separator, and the Next button. GetCorrectLanguage replaces all of
  /// the texts set here.
  /// </summary>
  private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CleanUpForm));
            this.Info = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.radioNotRemove = new System.Windows.Forms.RadioButton();
            this.radioRemove = new System.Windows.Forms.RadioButton();
            this.radioRemoveAll = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // Info
            // 
            this.Info.BackColor = System.Drawing.Color.Transparent;
            this.Info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Info.Location = new System.Drawing.Point(16, 8);
            this.Info.Name = "Info";
            this.Info.Size = new System.Drawing.Size(320, 56);
            this.Info.TabIndex = 0;
            this.Info.Text = "Do you wish to remove all VelvaDex account configuration files?";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(256, 152);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // radioNotRemove
            // 
            this.radioNotRemove.BackColor = System.Drawing.Color.Transparent;
            this.radioNotRemove.Checked = true;
            this.radioNotRemove.Location = new System.Drawing.Point(48, 64);
            this.radioNotRemove.Name = "radioNotRemove";
            this.radioNotRemove.Size = new System.Drawing.Size(264, 16);
            this.radioNotRemove.TabIndex = 7;
            this.radioNotRemove.TabStop = true;
            this.radioNotRemove.Text = "Do not remove (Recommended)";
            // 
            // radioRemove
            // 
            this.radioRemove.BackColor = System.Drawing.Color.Transparent;
            this.radioRemove.Location = new System.Drawing.Point(48, 88);
            this.radioRemove.Name = "radioRemove";
            this.radioRemove.Size = new System.Drawing.Size(264, 16);
            this.radioRemove.TabIndex = 8;
            this.radioRemove.Text = "Remove Configuration Settings";
            // 
            // radioRemoveAll
            // 
            this.radioRemoveAll.BackColor = System.Drawing.Color.Transparent;
            this.radioRemoveAll.Location = new System.Drawing.Point(48, 112);
            this.radioRemoveAll.Name = "radioRemoveAll";
            this.radioRemoveAll.Size = new System.Drawing.Size(256, 16);
            this.radioRemoveAll.TabIndex = 9;
            this.radioRemoveAll.Text = "Remove Configuration and Account Settings";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(0, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 8);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // CleanUpForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(346, 183);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radioRemoveAll);
            this.Controls.Add(this.radioRemove);
            this.Controls.Add(this.radioNotRemove);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleanUpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelvaDex CleanUp";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CleanUpForm_Paint);
            this.ResumeLayout(false);

  }
  #endregion

  /// <summary>
  /// Builds one Hashtable per Groups/Group element in the loaded profile document, keyed by
  /// ConfigItemNames.ID, Path and Status. A group is skipped unless both its id attribute and its
  /// Path element are non-empty after trimming; a missing Status becomes "". Requires _xmlDoc to
  /// hold a loaded document.
  /// </summary>
  public ArrayList Groups {
    get {
      ArrayList list = new ArrayList();

      var nodes = _xmlDoc.DocumentElement.SelectNodes("./Groups/Group");
      foreach (XmlNode node in nodes) {
        var grpIDAttribute = node.Attributes["id"];
        var strGroupId = grpIDAttribute == null ? "" : grpIDAttribute.InnerText.Trim();

        // path element
        var pathElement = node.SelectSingleNode("./Path");
        var strGrpPath = pathElement == null ? "" : pathElement.InnerText.Trim();

        // status element
        var statusElement = node.SelectSingleNode("./Status");
        var strGrpStatus = statusElement == null ? "" : statusElement.InnerText.Trim();

        if (strGroupId.Length > 0 && strGrpPath.Length > 0) {
          var g = new Hashtable(3){
            {ConfigItemNames.ID, strGroupId},
            {ConfigItemNames.Path, strGrpPath},
            {ConfigItemNames.Status, strGrpStatus}
          };
          list.Add(g);
        }
      }

      return list;
    }
  }
  /// <summary>
  /// Switches the app domain to Windows principals so Thread.CurrentPrincipal becomes a
  /// WindowsPrincipal for the current account, then reports membership in the built-in
  /// Administrators role.
  /// </summary>
  public static bool AuthCheck() {
    AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
    var myPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
    var identity = (WindowsIdentity)myPrincipal.Identity;

    return myPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
  }

  /// <summary>
  /// Used by the static message boxes before a form exists. DEUTSCH on the command line forces
  /// "DE"; otherwise the culture's two-letter code is upper-cased, for example "fr" becomes "FR".
  /// FRENCH on the command line is not checked here.
  /// </summary>
  public static string GetLang() {
    // determine which language to use in message box, order defines priority of lang
    var i = Environment.CommandLine.IndexOf("DEUTSCH", 1, Environment.CommandLine.Length - 1);
    if (i > 0)
      return "DE";
    var tmp = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
    if (tmp.Length > 0)
      return tmp.ToUpper();
    return "EN";
  }

  /// <summary>
  /// Returns true as soon as any process name matches the application's executable name; Main uses
  /// it to loop until that process has exited.
  /// </summary>
  private static bool FindVelvaDex() {
    var found = false;
    // Find all processes
    foreach (Process prs in Process.GetProcesses()) {
      // ProcessName carries no ".exe", and upper-casing makes the exact-name match
      // case-insensitive. Mono reads the name when asked, so a process that ended since the
      // enumeration throws; it is skipped.
      try {
        if (prs.ProcessName.ToUpper() == "VELVADEX") {
          found = true;
          break;
        }
      } catch (InvalidOperationException) {
      }
    }

    return found;
  }

  /// <summary>
  /// Sets the title, prompt, radio texts and button text for the current language. With bPhaseTwo
  /// set it also hides the radios, turns Next into Finish and replaces the prompt with the result
  /// for m_action. For example, "DE" with RemoveAll shows Info_Text2_Account_DE.
  /// </summary>
  private void GetCorrectLanguage(bool bPhaseTwo) {
    // An empty culture code falls back to English; the English strings are also used for any code
    // other than FR or DE.
    if (m_strCulture.Length <= 0) {
      m_strCulture = "EN";
    }

    m_strCulture = m_strCulture.ToUpper();
    switch (m_strCulture) {
      case "FR":
        Info.Text = Info_Text_FR;
        Text = Title_FR;
        radioNotRemove.Text = strRadioNotRemove_fr;
        radioRemove.Text = strRadioRemove_fr;
        radioRemoveAll.Text = strRadioRemoveAll_fr;
        btnNext.Text = strBtnNext_fr;
        if (bPhaseTwo) {
          radioRemove.Visible = false;
          radioNotRemove.Visible = false;
          radioRemoveAll.Visible = false;
          btnNext.Text = strBtnNextFinish_fr;

          Info.Text = Info_Text2_FR;
          switch (m_action) {
            case TakeAction.DoNotRemove:
              Info.Text = Info_Text2_NoAction_FR;
              break;
            case TakeAction.RemoveConfig:
              Info.Text = Info_Text2_FR;
              break;
            case TakeAction.RemoveAll:
              Info.Text = Info_Text2_Account_FR;
              break;
          }
        }

        break;
      case "DE":
        Info.Text = Info_Text_DE;
        Text = Title_DE;
        radioNotRemove.Text = strRadioNotRemove_de;
        radioRemove.Text = strRadioRemove_de;
        radioRemoveAll.Text = strRadioRemoveAll_de;
        btnNext.Text = strBtnNext_de;
        if (bPhaseTwo) {
          radioRemove.Visible = false;
          radioNotRemove.Visible = false;
          radioRemoveAll.Visible = false;
          btnNext.Text = strBtnNextFinish_de;

          switch (m_action) {
            case TakeAction.DoNotRemove:
              Info.Text = Info_Text2_NoAction_DE;
              break;
            case TakeAction.RemoveConfig:
              Info.Text = Info_Text2_DE;
              break;
            case TakeAction.RemoveAll:
              Info.Text = Info_Text2_Account_DE;
              break;
          }
        }

        break;
      default:
        Info.Text = Info_Text_EN;
        Text = Title_EN;
        radioNotRemove.Text = strRadioNotRemove_en;
        radioRemove.Text = strRadioRemove_en;
        radioRemoveAll.Text = strRadioRemoveAll_en;
        btnNext.Text = strBtnNext_en;
        if (bPhaseTwo) {
          radioRemove.Visible = false;
          radioNotRemove.Visible = false;
          radioRemoveAll.Visible = false;
          btnNext.Text = strBtnNextFinish_en;

          Info.Text = Info_Text2_EN;
          switch (m_action) {
            case TakeAction.DoNotRemove:
              Info.Text = Info_Text2_NoAction_EN;
              break;
            case TakeAction.RemoveConfig:
              Info.Text = Info_Text2_EN;
              break;
            case TakeAction.RemoveAll:
              Info.Text = Info_Text2_Account_EN;
              break;
          }
        }

        break;
    }
  }

  /// <summary>
  /// XmlNode.RemoveAll strips each Group's attributes and children but leaves the empty Group
  /// elements in place. A failure on one node is logged, and the loop goes on to the next node.
  /// </summary>
  private void ClearXMLGroups() {
    var grpsNode = _xmlDoc.DocumentElement.SelectSingleNode("./Groups");
    if (grpsNode != null) {
      var nList = grpsNode.SelectNodes("Group");
      foreach (XmlNode node in nList) {
        try {
          node.RemoveAll();
        } catch (Exception e) {
          Trace.WriteLine("Exception removing XML Nodes from Profile.dat" + e);
        }
      }
    }
  }

  /// <summary>
  /// Opens &lt;path&gt;\&lt;userID&gt;\profile.dat, deletes sd.dat and sd.sync.dat from every group
  /// folder it lists, empties the Group entries, and saves the document back. The user folder is
  /// created if it is missing; in that case no profile.dat exists and nothing else happens.
  /// </summary>
  private void CleanSDFiles(string userID, string path) {
    _userID = userID;
    _filePath = Path.Combine(path, _userID);

    if (!Directory.Exists(_filePath)) {
      Directory.CreateDirectory(_filePath);
    }

    _filePath = Path.Combine(_filePath, "profile.dat");

    // load document
    if (File.Exists(_filePath)) {
      // now attempt to open
      Trace.WriteLine("File Exists: " + _filePath);

      // The static lock serialises all profile.dat read-modify-write sequences across instances of
      // the form.
      lock (s_syncRoot) {
        FileStream fs = null;

        try {
          // Load errors propagate out of this method after the finally block has run, and
          // EnumProfiles catches and logs them.
          fs = File.Open(_filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
          _xmlDoc.Load(fs);

          // Groups must be read before ClearXMLGroups runs, because clearing removes the id and
          // Path values that the deletions rely on.
          if (fs.CanRead && fs.CanWrite) {
            var lstGroups = Groups;
            var iCount = lstGroups.Count;
            if (iCount > 0) {
              foreach (Hashtable grp in lstGroups) {
                var strFileName = grp[ConfigItemNames.Path].ToString();
                var strFileNameSync = grp[ConfigItemNames.Path].ToString();


                // The group path is used as a folder, so "D:\Docs" yields "D:\Docs\sd.dat" and
                // "D:\Docs\sd.sync.dat".
                strFileName += "\\sd.dat";
                strFileNameSync += "\\sd.sync.dat";

                if (File.Exists(strFileName)) {
                  File.Delete(strFileName);
                  Trace.WriteLine("Deleted: " + strFileName);
                }

                if (File.Exists(strFileNameSync)) {
                  File.Delete(strFileNameSync);
                  Trace.WriteLine("Deleted: " + strFileNameSync);
                }
              }
            }

            ClearXMLGroups();
          }
        } finally {
          if (fs != null) {
            fs.Close();

            // The read handle is closed first, because the file is reopened with FileMode.Create.
            // That truncates it, so no old bytes remain past the end of the shorter saved XML.
            // A file that did not load is left as it is.
            if (_xmlDoc.DocumentElement != null) {
              fs = File.Open(_filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
              _xmlDoc.Save(fs);
              fs.Close();
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Fills m_profilenames with one candidate data directory per folder under the Windows profiles
  /// directory. The LocalApplicationData path of the current user is reused for the other users by
  /// taking its part below the user's profile folder.
  /// </summary>
  private void GetDirectories() {
    // get the profiles directory
    var strProfile = new string(' ', 256);
    var iLength = 256;

    if (GetProfilesDirectory(strProfile, ref iLength)) {
      // The API writes into the 256-space buffer and sets iLength. The Remove call keeps the first
      // iLength - 1 characters. For example, with "C:\Users" and iLength 9, 8 characters are kept
      // and 248 padding characters are removed.
      strProfile = strProfile.Remove(iLength - 1, 256 - iLength + 1);
      strProfile += "\\";

      var di = new DirectoryInfo(strProfile);
      var dis = di.GetDirectories();

      // for XP, if we want to preserve folder mappings, we need to clean out sd.dat files
      // in the various user Dirs
      var strLocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      // The part after the user's profile folder, whose name may differ from the user name.
      var strUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

      var i = strLocalAppData.IndexOf(strUser);
      i += strUser.Length;
      var iLen = strLocalAppData.Length - i;
      var strCompare = strLocalAppData.Substring(i, iLen);
      if (!strCompare.EndsWith("\\")) {
        strCompare += "\\";
      }

      if (!strCompare.StartsWith("\\")) {
        strCompare = "\\" + strCompare;
      }

      foreach (var di2 in dis) {
        // Each folder under the profiles directory becomes, for example, "C:\Users\" + folder +
        // "\AppData\Local\" + the vendor and product subfolders. Folders that are not user
        // profiles are added too; the later steps skip directories that do not exist.
        var strName = strProfile + di2.Name + strCompare + "Elretra\\VelvaDex\\";
        m_profilenames.Add(strName);
        Trace.WriteLine("Added Directory (To Check): " + strName);
      }
    }
  }

  /// <summary>
  /// For each candidate directory that holds metabase.dat, reads only the first profile's UserID
  /// from MetaBase and passes it to CleanSDFiles. Errors are logged per directory, so one bad
  /// profile does not stop the rest.
  /// </summary>
  private void EnumProfiles() {
    var iCount = m_profilenames.Count;
    for (var i = 0; i < iCount; i++) {
      try {
        if (File.Exists(m_profilenames[i] + "metabase.dat")) {
          Trace.WriteLine("Settings File Exists: " + m_profilenames[i] + "metabase.dat");

          // open it up -- get the profile guid and close it up, don't leave file locked
          var mb = new MetaBase(m_profilenames[i]);
          var iCount2 = mb.ProfileCount;
          if (iCount2 > 0) {
            // now attempt to open
            _xmlDoc = new XmlDocument();

            // get first profile only for uid
            var lstProfiles = mb.Profiles;
            var iCount3 = lstProfiles.Count;
            if (iCount3 > 0) {
              try {
                var profileInfo = (Hashtable)lstProfiles[0];
                CleanSDFiles((string)profileInfo[ConfigItemNames.UserID], m_profilenames[i]);
              } catch (Exception e) {
                Trace.WriteLine(e);
              }
            }
          }

          // we're done, close the mb
          mb.CloseFile();
        }
      } catch (Exception e) {
        Trace.WriteLine(e);
      }
    }
  }

  /// <summary>
  /// Deletes each candidate directory recursively, including metabase and profile files. It runs
  /// after EnumProfiles in RemoveAll, so group folders have already lost their sd files. A failure
  /// on one directory is logged and the loop continues.
  /// </summary>
  private void PurgeConfig() {
    var iCount = m_profilenames.Count;
    for (var i = 0; i < iCount; i++) {
      try {
        var di = new DirectoryInfo(m_profilenames[i]);
        if (di.Exists) {
          di.Delete(true);
          Trace.WriteLine("Recursive Cleaned: " + m_profilenames[i]);
        }
      } catch (Exception e) {
        Trace.WriteLine(e);
      }
    }
  }

  /// <summary>
  /// The first click records the choice and performs the cleanup; the second click closes the form.
  /// Cleanup runs at most once per process because s_bPhaseOne is static.
  /// </summary>
  private void btnNext_Click(object sender, EventArgs e) {
    if (s_bPhaseOne) {
      Dispose();
    } else {
      s_bPhaseOne = true;

      // get selection
      if (radioNotRemove.Checked == true) {
        m_action = TakeAction.DoNotRemove;
      }

      if (radioRemove.Checked == true) {
        m_action = TakeAction.RemoveConfig;
      }

      if (radioRemoveAll.Checked == true) {
        m_action = TakeAction.RemoveAll;
      }

      try {
        // Both removal choices clean group data in each profile; only RemoveAll then deletes the
        // directories themselves.
        if (m_action != TakeAction.DoNotRemove) {
          EnumProfiles();
        }
      } catch (Exception ex) {
        Trace.WriteLine("Exception Enuming and Removing SD.Dat files: " + ex);
      }

      try {
        if (m_action == TakeAction.RemoveAll) {
          PurgeConfig();
        }
      } catch (Exception ex) {
        Trace.WriteLine("Exception cleaning up account settings: " + ex);
      }

      // In uninstall mode no result page is shown.
      if (m_frmUninstaller) {
        this.Dispose();
        return;
      }

      GetCorrectLanguage(true);
    }
  }


  /// <summary>
  /// Fills the supplied buffer with the root profiles directory and reports its length through
  /// lpcchSize; GetDirectories trims the padding using that length.
  /// </summary>
  [DllImport("userenv.dll", CharSet = CharSet.Unicode)]
  static extern bool GetProfilesDirectory(string ProfilesDir, ref int lpcchSize);

  [STAThread]
  static void Main() {
    try {
      var tmpDir = Environment.GetEnvironmentVariable("TMP");
      if (tmpDir.Length <= 0) {
        tmpDir = Environment.SystemDirectory;
      }

      // The log goes to the TMP folder, or to the system directory when TMP is empty; any log from
      // an earlier run is deleted first.
      tmpDir += "\\CleanupUtilLog.txt";
      if (File.Exists(tmpDir)) {
        try {
          File.Delete(tmpDir);
        } catch (Exception) {
        }
      }

      TextWriterTraceListener writer = new TextWriterTraceListener(tmpDir);
      Trace.Listeners.Add(writer);
      // AutoFlush writes each trace line straight to the file, so the log is complete even if the
      // process ends abruptly.
      Trace.AutoFlush = true;
      Trace.WriteLine("VelvaDex Cleanup v" + Application.ProductVersion + " Log Started: " + DateTime.Now);
    } catch (Exception e) {
      e.ToString();
    }

    var bProceed = true;
    var result = DialogResult.OK;
    // OK re-checks the process list and shows the prompt again while the application is still
    // running; Cancel ends the program without showing the form.
    while (FindVelvaDex() && bProceed != false) {
      if ("DE" != GetLang() && "FR" != GetLang())
        result = MessageBox.Show(str_running_error_en, str_running_error_title_en, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
      else if ("DE" == GetLang())
        result = MessageBox.Show(str_running_error_de, str_running_error_title_de, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
      else if ("FR" == GetLang())
        result = MessageBox.Show(str_running_error_fr, str_running_error_title_fr, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop);
      if (result == DialogResult.Cancel) {
        bProceed = false;
        break;
      }
    }

    try {
      if (bProceed) {
        Application.Run(new CleanUpForm());
      }
    } catch (Exception ex) {
      Trace.WriteLine("Exception: " + ex);
    }
  }

  /// <summary>
  /// Runs AuthCheck on a worker thread while a wait box is shown. Messages are pumped every 100 ms
  /// until the thread ends, so the UI keeps painting. If the account is not an administrator, it
  /// shows a stop message and disposes the form.
  /// </summary>
  private void ThreadAuthCheck() {
    var th = new Thread(Auth);

    var strAuthCheck = str_check_auth_en;
    if ("DE" == GetLang())
      strAuthCheck = str_check_auth_de;
    else if ("FR" == GetLang())
      strAuthCheck = str_check_auth_fr;
    var frmAuth = new AuthBox(strAuthCheck);
    frmAuth.Show();
    frmAuth.Activate();

    th.Start();
    while (th.IsAlive) {
      Application.DoEvents();
      Thread.Sleep(100);
    }

    frmAuth.Hide();
    Cursor.Current = Cursors.Default;

    if (!m_authCheck) {
      if ("DE" != GetLang() && "FR" != GetLang())
        MessageBox.Show(str_admin_error_en, str_admin_error_title_en, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else if ("DE" == GetLang())
        MessageBox.Show(str_admin_error_de, str_admin_error_title_de, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      else if ("FR" == GetLang())
        MessageBox.Show(str_admin_error_fr, str_admin_error_title_fr, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      Dispose();
    }
  }

  private void Auth() {
    m_authCheck = AuthCheck();
  }

  /// <summary>
  /// Fills the client area with a horizontal gradient from orange to pale cream. The logo's
  /// top-left pixel colour is treated as transparent, and the logo is drawn flush with the
  /// bottom-right corner.
  /// </summary>
  private void CleanUpForm_Paint(object sender, PaintEventArgs e) {
    System.Drawing.Drawing2D.LinearGradientBrush linBrush =
      new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, Color.FromArgb(253, 190, 93),
        Color.FromArgb(255, 231, 197), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
    e.Graphics.FillRectangle(linBrush, ClientRectangle);
    bgLogo.MakeTransparent(bgLogo.GetPixel(0, 0));
    e.Graphics.DrawImage(bgLogo, ClientRectangle.Width - bgLogo.Width, ClientRectangle.Height - bgLogo.Height);
  }
}
