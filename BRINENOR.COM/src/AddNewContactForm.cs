/*
 * A small fixed-size dialog that takes a contact name and sends it over the IPC connection as a
 * group lookup request, tagged with the caller id given through CallerId. Its captions come from
 * the shared localized strings. Clicking OK, or pressing Enter in the text box, runs OnOk. If the
 * request goes out, the dialog closes; if it does not, an error is shown and the dialog stays open
 * for another try.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRINENOR.COM 
{
	public class AddNewContactForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblEnterContact;
		private System.Windows.Forms.TextBox tbContact;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		private SDCOM.LocalizedStrings _strings;
		private System.Guid _callerId = System.Guid.Empty;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AddNewContactForm()
		{
            _strings = SDCOM.LocalizedStrings.GetInstance();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, because the controls only exist after it runs
			// and it sets placeholder texts that are overwritten here.
			SetLanguageSupport();

            // Until CallerId is set, requests are sent with an empty caller id.
            _callerId = System.Guid.Empty;
		}

        void SetLanguageSupport()
        {
            lblEnterContact.Text = _strings.EnterContactStringMessage;
            btnCancel.Text = _strings.CancelStringMessage;
            btnOk.Text = _strings.OKStringMessage;
            Text = _strings.AddNewContactStringMessage;
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.lblEnterContact = new System.Windows.Forms.Label();
            this.tbContact = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEnterContact
            // 
            this.lblEnterContact.AutoSize = true;
            this.lblEnterContact.Location = new System.Drawing.Point(16, 18);
            this.lblEnterContact.Name = "lblEnterContact";
            this.lblEnterContact.Size = new System.Drawing.Size(36, 16);
            this.lblEnterContact.TabIndex = 3;
            this.lblEnterContact.Text = "label1";
            // 
            // tbContact
            // 
            this.tbContact.Location = new System.Drawing.Point(64, 16);
            this.tbContact.Name = "tbContact";
            this.tbContact.Size = new System.Drawing.Size(208, 20);
            this.tbContact.TabIndex = 0;
            this.tbContact.Text = "";
            this.tbContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTextBoxKeyPressed);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(118, 48);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "";
            this.btnOk.Click += new System.EventHandler(this.OnOk);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(197, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // AddNewContactForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(288, 85);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbContact);
            this.Controls.Add(this.lblEnterContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewContactForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AddNewContactForm";
            this.ResumeLayout(false);

        }
		#endregion

		void OnCancel(object sender, System.EventArgs e)
		{
			Close();
		}

		void OnOk(object sender, System.EventArgs e)
		{
			try
			{
                App.Ipc.GroupLookupRequest req = new App.Ipc.GroupLookupRequest();

                // Surrounding spaces are trimmed, but an empty or all-space entry is not rejected
                // here; it is sent with an empty name.
                req.Name = tbContact.Text.Trim();

                // a request is dropped while the engine is not connected; a send that fails drops the connection
                bool connected = App.Ipc.ConnectionManager.State == App.Ipc.MessageStatus.Sent;
                App.Ipc.ConnectionManager.SendMessage(System.Guid.Empty, _callerId, App.Ipc.MessageTypes.GroupLookupRequest, req.Serialize());
                // The state is read both before and after the send. The first read catches a
                // request that was dropped, the second catches a send that failed, and either case
                // throws into the catch below.
                if (!connected || App.Ipc.ConnectionManager.State != App.Ipc.MessageStatus.Sent)
                    throw new System.InvalidOperationException();
				
				// The dialog closes only once the request has left.
				Close();
			}
			catch
			{
                // the contact was not asked for: say so, and stay open
                DialogResult = DialogResult.None;
                // Setting DialogResult back to None cancels the OK result btnOk carries, so the
                // form stays open behind this message.
                MessageBox.Show(this, _strings.InviteError, Text);
			}
		}

		private void OnTextBoxKeyPressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 13 is the carriage return sent by Enter; OnOk ignores its arguments, so passing
			// nulls is fine.
			if (e.KeyChar == (char)13)
			{
				OnOk(null, null);
			}
		}

		/// <summary>
		/// This is write-only and must be set before OK is pressed to take effect in the request.
		/// </summary>
		internal System.Guid CallerId
		{
			set 
			{
				_callerId = value;
			}
		}
	}
}
