namespace BRINENOR.COM
{
	using System.Windows.Forms;

	public partial class InviteForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.groupTree = new System.Windows.Forms.TreeView();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnNewContact = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(4);
			this.label1.Size = new System.Drawing.Size(320, 40);
			this.label1.TabIndex = 0;
			// 
			// groupTree
			// 
			this.groupTree.CheckBoxes = true;
			this.groupTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupTree.HideSelection = false;
			this.groupTree.Name = "groupTree";
			this.groupTree.TabIndex = 1;
			this.groupTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewGroups_BeforeCheck);
			this.groupTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroups_AfterCheck);
			this.groupTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewGroups_BeforeSelect);
			this.groupTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroups_AfterSelect);
			this.groupTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroups_AfterExpand);
			this.groupTree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroups_AfterCollapse);
			this.groupTree.DoubleClick += new System.EventHandler(this.treeViewGroups_DoubleClick);
			this.groupTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseDown);
			// 
			// panelButtons
			// 
			this.panelButtons.BackColor = System.Drawing.Color.Transparent;
			this.panelButtons.Controls.Add(this.btnNewContact);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(320, 40);
			this.panelButtons.TabIndex = 2;
			// 
			// btnNewContact
			// 
			this.btnNewContact.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNewContact.Location = new System.Drawing.Point(8, 8);
			this.btnNewContact.Name = "btnNewContact";
			this.btnNewContact.Size = new System.Drawing.Size(104, 23);
			this.btnNewContact.TabIndex = 2;
			this.btnNewContact.Click += new System.EventHandler(this.onNewContact);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(158, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(239, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// InviteForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 360);
			this.Controls.Add(this.groupTree);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.label1);
			this.MinimizeBox = false;
			this.Name = "InviteForm";
			this.ShowInTaskbar = false;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintForm);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
