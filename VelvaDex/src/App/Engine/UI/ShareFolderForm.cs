/*
 * Runs a two-page wizard dialog that shares a local folder. On page one the user types or browses
 * for a folder, and Next is enabled only while that path exists. Next puts the folder's last name
 * into the page-two texts and turns Cancel into Finish; Back undoes both. The same Cancel/Finish
 * button closes the dialog. The folder is registered with SyncManager, with the resume choice,
 * only when page two is showing and the directory still exists. Paint draws a gradient band below
 * the divider and a bitmap in the bottom-right corner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

using Localization;
using App.Controls;
using Chat.Engine;

namespace App.Engine.UI
{
 public class ShareFolderForm : Form
 {
  private PagedTabControl _tabControl;
  private LineDivider _divider;
  private FolderBrowserDialog _folderBrowse;
  private Button _buttonBack;
  private Button _buttonNext;
  private Button _buttonOk;
  private System.Windows.Forms.TabPage _tabShare;
  private System.Windows.Forms.TabPage _tabConnect;
  private System.Windows.Forms.TextBox _directory;
  private System.Windows.Forms.Button _directoryBrowse;
  private CheckBox _copyWithResume;
  private Label _label;
  private System.Windows.Forms.Label _label2;
  private System.Windows.Forms.Label _label1;
  private LocalizedStrings _parameters;
  /// <summary>
  /// These hold the localized format templates captured in the constructor. Next overwrites the
  /// labels, so each Next formats from the template rather than from text it already changed.
  /// </summary>
  private string _label2Text;
  private string _resumeText;
  private System.Windows.Forms.HelpProvider _helpProvider;
  private Bitmap _topBitmap;

  /// <summary>
  /// This must run after InitializeComponent, because it writes to controls created there. The
  /// closing button starts with the Cancel caption.
  /// </summary>
  private void _localize()
  {
   _folderBrowse.Description = _parameters.BrowseFolderDescription;
   _buttonBack.Text = _parameters.PreviousText;
   _buttonNext.Text = _parameters.NextText;
   _buttonOk.Text = _parameters.CancelButton;
   _label.Text = _parameters.GetShareSelectFolderText();
   _directoryBrowse.Text = _parameters.BrowseText;
   _label2.Text = _parameters.GetShareFolderEnabledText();
   _label1.Text = _parameters.GetShareMembersHint();
   _copyWithResume.Text = _parameters.CopyWithResumeText;
   this.Text = _parameters.Title;
  }

  private System.ComponentModel.Container components = null;

  public ShareFolderForm()
  {
   _parameters = LocalizedStrings.Instance();

   // Icon...
   ResourceManager resources = new ResourceManager(ResourceNames.ShareFolderFormResources, Assembly.GetExecutingAssembly());
   base.Icon = (System.Drawing.Icon)resources.GetObject(ResourceNames.ShareFolderFormIcon);
   // Used only by the paint handler.
   _topBitmap = (System.Drawing.Bitmap)resources.GetObject(ResourceNames.SeparatorBitmap);

   //
   // Required for Windows Form Designer support
   //
   InitializeComponent();

   // Called once InitializeComponent has added both tab pages to the control.
   _tabControl.RebuildPages();
   _localize();

   //
   // Help.
   //
   _helpProvider.HelpNamespace = AppState.GetHelpUrl() + "012";
   _helpProvider.SetShowHelp(this, true);
   // These are read only after _localize, so they hold the localized templates, not the designer's
   // placeholder text.
   _resumeText = _copyWithResume.Text;
   _label2Text = _label2.Text;
  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
   if( disposing )
   {
    if(components != null)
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
   this._tabControl = new PagedTabControl();
   this._tabShare = new System.Windows.Forms.TabPage();
   this._directoryBrowse = new System.Windows.Forms.Button();
   this._directory = new System.Windows.Forms.TextBox();
   this._label = new Label();
   this._tabConnect = new System.Windows.Forms.TabPage();
   this._copyWithResume = new System.Windows.Forms.CheckBox();
   this._label1 = new System.Windows.Forms.Label();
   this._label2 = new System.Windows.Forms.Label();
   this._divider = new LineDivider();
   this._folderBrowse = new System.Windows.Forms.FolderBrowserDialog();
   this._buttonBack = new System.Windows.Forms.Button();
   this._buttonNext = new System.Windows.Forms.Button();
   this._buttonOk = new System.Windows.Forms.Button();
   this._helpProvider = new System.Windows.Forms.HelpProvider();
   this._tabControl.SuspendLayout();
   this._tabShare.SuspendLayout();
   this._tabConnect.SuspendLayout();
   this.SuspendLayout();
   // 
   // _tabControl
   // 
   this._tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
   this._tabControl.Controls.Add(this._tabShare);
   this._tabControl.Controls.Add(this._tabConnect);
   this._tabControl.Dock = System.Windows.Forms.DockStyle.Top;
   this._tabControl.ItemSize = new System.Drawing.Size(10, 10);
   this._tabControl.Location = new System.Drawing.Point(0, 0);
   this._tabControl.Name = "";
   this._tabControl.SelectedIndex = 0;
   this._tabControl.Size = new System.Drawing.Size(440, 160);
   this._tabControl.TabIndex = 0;
   // 
   // _tabShare
   // 
   this._tabShare.BackColor = System.Drawing.SystemColors.ControlLightLight;
   this._tabShare.Controls.Add(this._directoryBrowse);
   this._tabShare.Controls.Add(this._directory);
   this._tabShare.Controls.Add(this._label);
   this._tabShare.Location = new System.Drawing.Point(4, 14);
   this._tabShare.Name = "";
   this._tabShare.Size = new System.Drawing.Size(432, 142);
   this._tabShare.TabIndex = 0;
   this._tabShare.Text = "";
   // 
   // _directoryBrowse
   // 
   this._directoryBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
   this._directoryBrowse.Location = new System.Drawing.Point(325, 71);
   this._directoryBrowse.Name = "_directoryBrowse";
   this._directoryBrowse.Size = new System.Drawing.Size(91, 23);
   this._directoryBrowse.TabIndex = 2;
   this._directoryBrowse.Text = "";
   this._directoryBrowse.Click += new System.EventHandler(this._directoryBrowse_Click);
   // 
   // _directory
   // 
   this._directory.Location = new System.Drawing.Point(36, 72);
   this._directory.Name = "";
   this._directory.Size = new System.Drawing.Size(284, 20);
   this._directory.TabIndex = 1;
   this._directory.Text = "";
   this._directory.TextChanged += new System.EventHandler(this._directory_TextChanged);
   //
   // _label
   //
   this._label.Location = new System.Drawing.Point(32, 16);
   this._label.Name = "_linkText";
   this._label.Size = new System.Drawing.Size(368, 32);
   this._label.TabIndex = 0;
   this._label.Text = "";
   // 
   // _tabConnect
   // 
   this._tabConnect.BackColor = System.Drawing.SystemColors.ControlLightLight;
   this._tabConnect.Controls.Add(this._copyWithResume);
   this._tabConnect.Controls.Add(this._label1);
   this._tabConnect.Controls.Add(this._label2);
   this._tabConnect.Location = new System.Drawing.Point(4, 14);
   this._tabConnect.Name = "";
   this._tabConnect.Size = new System.Drawing.Size(432, 142);
   this._tabConnect.TabIndex = 1;
   this._tabConnect.Text = "";
   // 
   // _checkBoxResume
   // 
   this._copyWithResume.Checked = true;
   this._copyWithResume.CheckState = System.Windows.Forms.CheckState.Checked;
   this._copyWithResume.Location = new System.Drawing.Point(32, 120);
   this._copyWithResume.Name = "_checkBoxResume";
   this._copyWithResume.Size = new System.Drawing.Size(360, 24);
   this._copyWithResume.TabIndex = 2;
   this._copyWithResume.Text = "";
   // 
   // _label1
   // 
   this._label1.Location = new System.Drawing.Point(32, 72);
   this._label1.Name = "label1";
   this._label1.Size = new System.Drawing.Size(368, 40);
   this._label1.TabIndex = 1;
   this._label1.Text = "";
   // 
   // _label2
   // 
   this._label2.Location = new System.Drawing.Point(32, 16);
   this._label2.Name = "_label2";
   this._label2.Size = new System.Drawing.Size(368, 48);
   this._label2.TabIndex = 0;
   this._label2.Text = "asdfgjl;";
   // 
   // _divider
   // 
   this._divider.BackColor = System.Drawing.SystemColors.Window;
   this._divider.Enabled = false;
   this._divider.Style = LineStyle.Single;
   this._divider.Location = new System.Drawing.Point(0, 168);
   this._divider.Name = "";
   this._divider.Size = new System.Drawing.Size(520, 2);
   this._divider.TabIndex = 1;
   this._divider.TabStop = false;
   this._divider.Text = "";
   // 
   // _folderBrowse
   // 
   this._folderBrowse.Description = "";
   // 
   // _buttonBack
   // 
   this._buttonBack.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this._buttonBack.Enabled = false;
   this._buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
   this._buttonBack.Location = new System.Drawing.Point(188, 177);
   this._buttonBack.Name = "";
   this._buttonBack.TabIndex = 2;
   this._buttonBack.Text = "";
   this._buttonBack.Click += new System.EventHandler(_buttonBack_Click);
   // 
   // _buttonNext
   // 
   this._buttonNext.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this._buttonNext.Enabled = false;
   this._buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
   this._buttonNext.Location = new System.Drawing.Point(264, 177);
   this._buttonNext.Name = "";
   this._buttonNext.TabIndex = 3;
   this._buttonNext.Text = "";
   this._buttonNext.Click += new System.EventHandler(_buttonNext_Click);
   // 
   // _buttonOk
   // 
   this._buttonOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
   this._buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
   this._buttonOk.Location = new System.Drawing.Point(352, 177);
   this._buttonOk.Name = "";
   this._buttonOk.TabIndex = 4;
   this._buttonOk.Text = "";
   this._buttonOk.Click += new System.EventHandler(_buttonOk_Click);
   // 
   // ShareFolderForm
   // 
   this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   this.BackColor = System.Drawing.SystemColors.ControlLightLight;
   this.ClientSize = new System.Drawing.Size(440, 207);
   this.Controls.Add(this._buttonOk);
   this.Controls.Add(this._buttonNext);
   this.Controls.Add(this._buttonBack);
   this.Controls.Add(this._tabControl);
   this.Controls.Add(this._divider);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "ShareFolderForm";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "";
   this.Paint += new PaintEventHandler(this._paintForm);
   this._tabControl.ResumeLayout(false);
   this._tabShare.ResumeLayout(false);
   this._tabConnect.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion
  
  private void _directoryBrowse_Click(Object source, EventArgs e)
  {
   //
   // Setup...
   //

   if(_folderBrowse.ShowDialog() == DialogResult.OK)
   {
    // Setting Text raises TextChanged, which checks the path again and sets Next.
    _directory.Text = _folderBrowse.SelectedPath;
   }

  }

  private void _directory_TextChanged(Object source, EventArgs e)
  {
   // Next follows the typed text one keystroke at a time: an empty, partial or missing path
   // disables it, and it turns on only once the text names an existing directory.
   if(System.IO.Directory.Exists(_directory.Text))
   {
    _buttonNext.Enabled = true;
   } else {
    _buttonNext.Enabled = false;
   }
  }

  private void _buttonNext_Click(Object source, EventArgs e)
  {
   //
   // Operate...
   //
   string targetFolderName = (new DirectoryInfo(_directory.Text.Trim())).Name;
   // For example, the text "C:\Music\Live " is trimmed and gives the name "Live", which goes into
   // both templates.
   _label2.Text = String.Format(_label2Text, targetFolderName);
   _copyWithResume.Text = String.Format(_resumeText, targetFolderName);

   _tabControl.SelectNextPage();

   _buttonBack.Enabled = true;
   // Page two is the last page, so there is nothing further to move to.
   _buttonNext.Enabled = false;
   // The button keeps the same handler; only the visible page decides whether anything is saved.
   _buttonOk.Text = _parameters.FinishText;
  }

  private void _buttonBack_Click(Object source, EventArgs e)
  {
   _tabControl.SelectPreviousPage();

   _buttonBack.Enabled = false;
   // Next is re-enabled without checking the path again; the text has not changed since it was
   // last checked.
   _buttonNext.Enabled = true;
   _buttonOk.Text = _parameters.CancelButton;
  }

  private void _buttonOk_Click(Object source, EventArgs e)
  {
   try
   {
    //
    // Operate...
    //

    if(_tabControl.VisiblePageIndex == 1)
    {
     string directoryName = _directory.Text.Trim();
     // The check is repeated because the folder may have been removed after Next was enabled.
     if(System.IO.Directory.Exists(directoryName))
     {
      SyncManager.AddGroup(directoryName, _copyWithResume.Checked);
     }
    }
   }
   catch(Exception ex)
   {
    // An error from adding the group is only traced; the finally block still closes the dialog.
    Trace.WriteLine("9047: " + ex.ToString());
   }
   finally 
   {
    Close();
   }
  }

  private void _paintForm(Object source, PaintEventArgs e)
  {
   //
   // Draw Separator...
   //

   Point pt = _divider.Location;
   // With the divider at Y 168 and 2 pixels high, the fill starts at 170 and runs to the window's
   // outer height.
   int top = pt.Y + _divider.Height;

   Rectangle r;
   r = new Rectangle(0, top, base.Width, base.Height - top);

   // The gradient runs left to right, from Yellow1 to Yellow2.
   LinearGradientBrush b = new LinearGradientBrush(r
    , GradientColors.Yellow1
    , GradientColors.Yellow2
    , LinearGradientMode.Horizontal);

   Graphics g = e.Graphics;
   g.FillRectangle(b, r);

   //
   // Draw Bitmap...
   //

   _topBitmap.MakeTransparent(_topBitmap.GetPixel(0, 0));
   g = e.Graphics;
   // The colour of the bitmap's top-left pixel has been made transparent, and the bitmap is placed
   // so its bottom-right corner meets the client area's. For example, a 100x50 bitmap in a 440x207
   // client area is drawn at (340, 157).
   g.DrawImage(_topBitmap
    , base.ClientRectangle.Width - _topBitmap.Width
    , base.ClientRectangle.Height - _topBitmap.Height);
  }


 }
}
