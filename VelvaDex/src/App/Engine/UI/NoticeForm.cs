/*
 * A small notice dialog that shows a message and a button caption, both supplied by the caller.
 * Clicking the handler wired as btnForm_Click disposes the form, and painting fills a horizontal
 * yellow gradient below the group box.
 */
namespace App.Engine.UI
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;


  public partial class NoticeForm : Form
  {
    #region Initialize

    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox gbForm;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent() must run first so the label and button exist. The Text parameter hides
    /// Form.Text, so the message goes to the label, not the title bar.
    /// </summary>
    public NoticeForm( string Text , string ButtonText )
    {
      InitializeComponent();

      btnOK.Text               = ButtonText;
      lblMessage.Text            = Text;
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

    #region Handlers
    private void btnOK_Click(object sender, EventArgs e)
    {
    
    }
    
    private void btnForm_Click( object sender, EventArgs e)
    {
      // Disposing the form destroys its window, which removes the dialog from the screen.
      this.Dispose();
    }



    /// <summary>
    /// The gradient starts at the bottom edge of gbForm. Any exception while painting is caught and
    /// ignored, leaving that area unpainted.
    /// </summary>
    private void NoticeForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      try
      {
        // Determine the rect to get the brush.
        int topOfGradient    = gbForm.Location.Y + gbForm.Height;
        Rectangle gradientRect   = new Rectangle ( 0, topOfGradient , this.Width , this.Height - topOfGradient );

        LinearGradientBrush gradientBrush  = new LinearGradientBrush ( gradientRect ,
                                    GradientColors.Yellow2 ,
                                    GradientColors.Yellow1 ,
                                    LinearGradientMode.Horizontal );

        // Draw gradient behind image
        e.Graphics.FillRectangle ( gradientBrush , gradientRect );
      }
      catch
      {
          
      }
    }
    #endregion
  }
}
