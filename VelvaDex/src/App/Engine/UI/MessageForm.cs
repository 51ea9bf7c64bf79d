namespace App.Engine.UI
{
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.ComponentModel;
  using System.Windows.Forms;
  using App.Controls;

  /// <summary>
  /// Summary description for MessageForm.
  /// </summary>
  public class MessageForm : Form
  {
    #region Initialize

    private Label lblMessage;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Maximum number of buttons the form holds.
    /// </summary>
    private const int MaxButtonCount    = 4;

    private LineDivider dividerLine;
    private MessageForm() 
    {
      InitializeComponent();
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="MessageForm"/> class.
    /// </summary>
    /// <param name="DialogTitle">The dialog title.</param>
    /// <param name="MessageText">The message text.</param>
    /// <param name="ShowOnTop">if set to <c>true</c> [show on top].</param>
    public MessageForm( string DialogTitle , string MessageText , bool ShowOnTop ): this()
    {
      this.Text        = (0 < DialogTitle.Length)   ? DialogTitle  : string.Empty;
      lblMessage.Text      = (0 < MessageText.Length)   ? MessageText  : "No message provided";

      TopMost         = ShowOnTop;
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion
    #region Buttons
    /// <summary>
    /// Adds the button of the specified text, dialog return type and default accept/cancel status.
    /// </summary>
    /// <param name="ButtonText">The button text.</param>
    /// <param name="ButtonDialogResult">The button dialog result.</param>
    /// <param name="ButtonIsAccept">if set to <c>true</c> [button is accept].</param>
    /// <param name="ButtonIsCancel">if set to <c>true</c> [button is cancel].</param>
    /// <returns></returns>
    public bool AddButton( string ButtonText , DialogResult ButtonDialogResult ,
      bool ButtonIsAccept , bool ButtonIsCancel )
    {
      Button addButton  = null;
      try
      {
        int offset    = GetButtonCount();
        if ( MaxButtonCount <= offset )
        {
          return false;
        }

        // Create button of specified type.
        addButton           = new Button();
        addButton.Text        = ButtonText;
        addButton.DialogResult    = ButtonDialogResult;
        addButton.FlatStyle     = FlatStyle.System;
        addButton.TabIndex  = MaxButtonCount - offset;

      LoadNewButton ( ref addButton );
      Controls.Add ( addButton );

        // The accept button is the default button that is fired when the user hits <enter>
        if ( ButtonIsAccept ) {
          AcceptButton = addButton;
        }
        // The cancel button is the one that gets fired when the user hits <esc>.
        if ( ButtonIsCancel ) {
          CancelButton = addButton;
        }
        return true;
      }
      catch
      {
      }
      return false;
    }
      /// <summary>
      /// Positions the passed button at the bottom right, left of the buttons already present.
      /// </summary>
      /// <param name="buttonControl"></param>
    private void LoadNewButton( ref Button buttonControl )
    {
      int Is_separation_value   = 8;

      Point newLocation      = new Point ( ( ClientSize.Width - buttonControl.Width ) - Is_separation_value ,
                                     ( ClientSize.Height - buttonControl.Height ) - Is_separation_value );
      buttonControl.Location    = newLocation;

      // Determine position (right or left)
      int buttonCount      = GetButtonCount();
      if ( buttonCount > 0 )
      {
        buttonControl.Left   = newLocation.X - buttonCount * ( buttonControl.Width + Is_separation_value );
      }

      buttonControl.Anchor    = AnchorStyles.Right | AnchorStyles.Bottom;

      dividerLine.Top     = ( buttonControl.Top - Is_separation_value ) ;
    }
    /// <summary>
    /// Get Button Count
    /// </summary>
    /// <returns></returns>
    private int GetButtonCount()
    {
      int iButtonCount     = 0;

      for ( int i = 0 ; i < this.Controls.Count ; i ++ )
      {
        if ( this.Controls[i] is Button )
          iButtonCount ++;
      }
      return iButtonCount;
    }
    #endregion
    #region Initialize Components
    private void InitializeComponent()
    {
      this.lblMessage = new System.Windows.Forms.Label();
      this.dividerLine = new LineDivider();
      this.SuspendLayout();
      // 
      // lblMessage
      // 
      this.lblMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblMessage.Location = new System.Drawing.Point(8, 8);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(368, 56);
      this.lblMessage.TabIndex = 0;
      this.lblMessage.Text = "Default text";
      // 
      // dividerLine
      // 
      this.dividerLine.BackColor = System.Drawing.SystemColors.Window;
      this.dividerLine.Enabled = false;
      this.dividerLine.Style = LineStyle.Single;
      this.dividerLine.Location = new System.Drawing.Point(-64, 72);
      this.dividerLine.Name = "dividerLine";
      this.dividerLine.Size = new System.Drawing.Size(520, 2);
      this.dividerLine.TabIndex = 10;
      this.dividerLine.TabStop = false;
      // 
      // MessageForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(392, 118);
      this.ControlBox = false;
      this.Controls.Add(this.dividerLine);
      this.Controls.Add(this.lblMessage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "MessageForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "MessageForm";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageForm_Paint);
      this.ResumeLayout(false);
    }
    #endregion

    #region Painting
    private void MessageForm_Paint ( object sender , PaintEventArgs e )
    {
      #region Banner
      // Determine the rect to get the brush.
      int topOfGradient  = dividerLine.Location.Y;
      topOfGradient   +=   this.dividerLine.Height;
      Rectangle gradientRect  = new Rectangle ( 0 , topOfGradient ,
                        this.Width , this.Height - topOfGradient );

      // Draw gradient behind image
      using ( LinearGradientBrush gradientBrush  = new LinearGradientBrush ( gradientRect ,
                                  GradientColors.Yellow2 ,
                                  GradientColors.Yellow1 ,
                                  LinearGradientMode.Horizontal ) )
        e.Graphics.FillRectangle ( gradientBrush ,
                    gradientRect );
      #endregion
    }
    #endregion
  }
}
