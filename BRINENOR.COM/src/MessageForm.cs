using System.Drawing; 
using System.Drawing.Drawing2D; 
using System.Windows.Forms; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// Form for displaying generic messages 
	/// </summary> 
	public class MessageForm : System.Windows.Forms.Form { 
		private const int MaxButtons = 4; 
		private System.Windows.Forms.Label lblMessage; 
		private App.Controls.LineDivider pnlSeparator; 
		private System.ComponentModel.Container components = null; 
		private MessageForm() {
			//
			// Required for Windows Form Designer support 
			// 
			InitializeComponent(); 
		} 
		/// <summary> 
		/// Initializes a new message dialog with title text and message text 
		/// </summary> 
		/// <param name="DialogTitle">Title of the dialog</param> 
		/// <param name="MessageText">Text of the messages</param> 
		public MessageForm(string DialogTitle, string MessageText) : this() { 
			// First, set the dialog title, 
			if (DialogTitle.Length > 0) {
				Text = DialogTitle; 
			}
			else {
				Text = string.Intern(""); 
			} 
			 
			// then the message 
			if (MessageText.Length > 0) {
				lblMessage.Text = MessageText; 
			}
			else {
				lblMessage.Text = "No message provided"; 
			}
		} 
		protected override void Dispose(bool disposing) { 
			if (disposing && components != null) { 
				components.Dispose(); 
			} 
			base.Dispose(disposing); 
		} 
		/// <summary> 
		/// This method adds a button to the form, as long as the form holds 
		/// fewer than four buttons. 
		/// The method also places the button at the bottom right of the form, 
		/// to the left of the buttons that are already present. 
		/// </summary> 
		/// <returns>true if the button was added</returns> 
		public bool AddButton(string text, System.Windows.Forms.DialogResult result, bool isAccept, bool isCancel) { 
			try { 
				int buttonCount = CountButtons(); 
				if (buttonCount < MaxButtons) { 
					System.Windows.Forms.Button button; 

					button = new System.Windows.Forms.Button(); 
					button.Text = text; 
					button.DialogResult = result; 
					button.FlatStyle = System.Windows.Forms.FlatStyle.System; 
					button.TabIndex = MaxButtons - buttonCount; 
					PlaceButton(ref button);

					// add the button to the control collection and make it the 
					// default dialog  button 
					Controls.Add(button); 

					// is the ok? 
					if (isAccept) {
						AcceptButton = button; 
					} 

					if (isCancel) {
						CancelButton = button; 
					}

					// everything OK 
					return true; 
				} 
			}
			catch { } 
			// The new buttons could not be shown on the screen 
			return false; 
		} 
		private void PlaceButton(ref System.Windows.Forms.Button button) { 
			const int margin = 8; 

			int buttonCount; 
			System.Drawing.Point location; 
			location = new System.Drawing.Point(ClientSize.Width - button.Width - margin, ClientSize.Height - button.Height - margin); 
			button.Location = location; 
			buttonCount = CountButtons(); 
			if (buttonCount > 0) {
				button.Left = location.X - buttonCount * (button.Width + margin); 
			}
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; 
		} 
		private int CountButtons() { 
			int count; 
			int index; 
			index = 0; 
			for (count = 0; index < Controls.Count; index++) {
				if (Controls[index] is System.Windows.Forms.Button) {
					count += 1; 
				}
			} 
			return count; 
		} 
		private void InitializeComponent() { 
			lblMessage = new System.Windows.Forms.Label(); 
			pnlSeparator = new App.Controls.LineDivider(); 

			base.SuspendLayout();
			// lblMessage
			lblMessage.BackColor = System.Drawing.SystemColors.ControlLightLight; 
			lblMessage.Location = new System.Drawing.Point(8, 8); 
			lblMessage.Name = "lblMessage"; 
			lblMessage.Size = new System.Drawing.Size(368, 56); 
			lblMessage.TabIndex = 0; 
			lblMessage.Text = "Default text"; 
			// pnlSeparator
			pnlSeparator.BackColor = System.Drawing.SystemColors.Window; 
			pnlSeparator.Enabled = false;
			pnlSeparator.Style = App.Controls.LineStyle.Single; 
			pnlSeparator.Location = new System.Drawing.Point(-56, 80); 
			pnlSeparator.Name = string.Intern(""); 
			pnlSeparator.Size = new System.Drawing.Size(520, 2); 
			pnlSeparator.TabIndex = 11; 
			pnlSeparator.TabStop = false;
			// MessageForm
			AutoScaleBaseSize = new System.Drawing.Size(5, 13); 
			BackColor = System.Drawing.SystemColors.ControlLightLight; 
			ClientSize = new System.Drawing.Size(392, 118); 
			ControlBox = false;
			Controls.Add(pnlSeparator); 
			Controls.Add(lblMessage); 
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; 
			MaximizeBox = false;
			Name = "MessageForm"; 
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen; 
			this.Text = "MessageForm";
			Paint += new System.Windows.Forms.PaintEventHandler(MessageForm_Paint); 
			base.ResumeLayout(false); 
		} 
		private void MessageForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			try {
				 
				Point separatorLocation = pnlSeparator.Location; 
				int top = separatorLocation.Y + (pnlSeparator.Height); 
				// fill the area below the separator with a gradient 
				Rectangle area = new Rectangle(0, top, Width - 0, Height - top); 
				using LinearGradientBrush brush = new LinearGradientBrush(area, GradientPalette.StartColor, GradientPalette.EndColor, LinearGradientMode.Horizontal); 
				e.Graphics.FillRectangle(brush, area); 
			}
			catch { } 
		} 
	} 
} 
