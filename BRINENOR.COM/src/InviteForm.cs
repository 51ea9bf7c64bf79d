/*
 * Shows a modal picker with a tree whose top-level nodes are groups, each tagged with a
 * GroupEntry, and whose children are contacts, each tagged with a Guid. The constructor builds the
 * tree with only the default group. Callers then add contacts through AddContact or
 * ApplyInviteData, and UpdateNodeStates greys out empty groups. addtreenode keeps the tree
 * ordered, and the check handlers keep each group's check in step with its children. On OK the
 * checked contact Guids are gathered without duplicates into ChosenContacts, which stays null when
 * nothing is chosen or the dialog is cancelled.
 */
namespace BRINENOR.COM
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Collections;
	using System.Diagnostics;
	using Engine.Config;

	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class InviteForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelButtons;
	
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		SDCOM.LocalizedStrings _strings;
		private int _iLastImage;
		private string _sGroupName;
		/// <summary>
		/// Null until OK is pressed with at least one checked contact; Cancel and an empty
		/// selection both leave it null.
		/// </summary>
		private System.Collections.ArrayList _aStaffsGot;
		private System.Windows.Forms.Button btnNewContact;
		public System.Guid callerId = System.Guid.Empty;
		internal System.Windows.Forms.TreeView groupTree;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		internal System.Collections.ArrayList ChosenContacts
		{
			get {return this._aStaffsGot;}
		}

		internal string GroupName
		{
			set{
				this._sGroupName = value;
				// Appends rather than assigns, so this must run after setStrings has put the
				// localized invite label in place.
				this.label1.Text += StringDecoder.Decode("", 242271318) + value + StringDecoder.Decode("", 1503650944);
			}
		}

		private void setStrings()
		{
			this.label1.Text = _strings.InviteLabel;
			
			// Localize
			this.btnOK.Text = _strings.Include;
			this.btnCancel.Text = _strings.Cancel;
			this.btnNewContact.Text = _strings.NewContact;

			this.Text = _strings.InviteStaff;
		}

		public InviteForm()
		{
			this._bSkipDoubleClick = false;
			//
			// Required for Windows Form Designer support
			//
			this._strings = SDCOM.LocalizedStrings.GetInstance(); 
			this.InitializeComponent();
			this.setStrings();
			// Routed through the Groups setter so the default group node gets its GroupEntry tag
			// and collapsed-group image before any contact is added.
			this.Groups = new Hashtable { { UserConfigStore.DefaultGroupId, this._strings.AllMembers } };
			
			// Load saved info
			try{
				UserSettings c = new UserSettings();
				// Only the saved size is reused; the window is always centred on its parent, and
				// any load failure falls back to that default placement.
				System.Drawing.Rectangle r = c.LoadBounds("InviteWindow");
				if(r != Rectangle.Empty){
					this.StartPosition = FormStartPosition.CenterParent;
					this.Width = r.Width;
					this.Height = r.Height;
				} else {
					this.StartPosition = FormStartPosition.CenterParent;
				}
			} catch {
				this.StartPosition = FormStartPosition.CenterParent;
			}
		}

		bool _bSkipDoubleClick;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Save window info
			try{
				UserSettings c = new UserSettings();
				// Bounds are saved before the base dispose runs, while the form's size can still
				// be read; any failure is ignored.
				c.SaveBounds("InviteWindow",new Rectangle(this.Left,this.Top,this.Width,this.Height));
			} catch {}
			if( disposing && this.components != null ){
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			// The count includes a contact once for every group it is checked in, so it can exceed
			// the final list size.
			int nSelected = this.getselectedstaffs();

			if(nSelected>0){

				this._aStaffsGot = new System.Collections.ArrayList(nSelected);
			
				// Only checked groups are searched, which finds every checked contact because
				// AfterCheck always checks the parent of a checked child.
				foreach(TreeNode grp in groupTree.Nodes){
					if(grp.Checked){
						foreach(TreeNode child in grp.Nodes){
							if(child.Checked){
								// The same contact can appear under several groups as cloned nodes
								// with the same Guid tag, so duplicates are skipped.
								if(!this._aStaffsGot.Contains((System.Guid)child.Tag))
									this._aStaffsGot.Add((System.Guid)child.Tag);
							}
						}
					}
				}

			} else {
				this._aStaffsGot = null;
			}
			this.Close();
		}

		private int getselectedstaffs()
		{
			int n = 0;
			foreach(TreeNode grp in groupTree.Nodes){
				if(grp.Checked){
					foreach(TreeNode child in grp.Nodes){
						if(child.Checked){
							n++;
						}
					}
				}
			}
			return n;
		}

		public System.Guid CallerId
		{
			get {return this.callerId;}
			set {this.callerId = value;}
		}

		private System.Collections.Hashtable Groups
		{
			set{
				try{
					this.groupTree.Nodes.Clear();
					System.Collections.IDictionaryEnumerator ide = value.GetEnumerator();
					
					while(ide.MoveNext()){

						// Each key must be a Guid; any other key type throws, and the error is
						// only traced, leaving the tree partly filled.
						GroupEntry ginfo = new GroupEntry();
						ginfo.Id = (System.Guid)ide.Key;
						ginfo.Name = ide.Value.ToString();

						string sGroupName = ginfo.Name;
						
						TreeNode nOne = new TreeNode(sGroupName);
						nOne.ImageIndex = nOne.SelectedImageIndex = (int)NodeImage.Image5;
						nOne.Tag = ginfo;
						
						addtreenode(nOne , null);
					}
				} catch (Exception ex) {
					Trace.WriteLine("TESTING: Error adding groups: " + ex.ToString());
				}
			}
		}

		public void ApplyInviteData(object oArray)
		{
			ArrayList oInfo = (ArrayList)oArray;
			string sContactId = (string)oInfo[0];
			string sName = (string)oInfo[1];
			Guid contactId = new Guid(sContactId);
			// Expects oInfo[0] to be the contact id as a Guid string and oInfo[1] its display
			// name; the contact goes into the default group as a non-buddy.
			AddContact(contactId, sName , false , null);
			this.UpdateNodeStates();
		}

		public void AddContact(Guid contactId , string name , bool isbuddy , ArrayList arrGroups)
		{
			TreeNode nOne = new TreeNode(name);
			nOne.Tag = contactId;
			if(isbuddy)
			{
				nOne.ImageIndex = nOne.SelectedImageIndex = (int)NodeImage.Image2;
			}
			else
			{
				nOne.ImageIndex = nOne.SelectedImageIndex = (int)NodeImage.Image3;
			}
			
			// With no group list the contact is placed only in the default group.
			if(arrGroups == null)
			{
				arrGroups = new ArrayList();
				arrGroups.Add(UserConfigStore.DefaultGroupId);
			}
			
			AddMatchingNodes(nOne , arrGroups );
			
			return;
		}

		/// <summary>
		/// For each requested group id, the first matching group node receives nOne itself and
		/// every later match receives a clone, since a TreeNode can belong to only one parent.
		/// Returns true whenever arrGroups is non-null and nothing throws, even if no group
		/// matched; it returns false for null or on an exception.
		/// </summary>
		public bool AddMatchingNodes(TreeNode nOne , ArrayList arrGroups)
		{
			try
			{
				if(arrGroups != null)
				{
					bool bAdded = false;
					for(int i = 0; i < arrGroups.Count ; i++)
					{
						foreach(TreeNode nn in groupTree.Nodes)
						{
							GroupEntry nninfo = (GroupEntry)nn.Tag;
							System.Guid nn_tag = (System.Guid)arrGroups[i];
							if(nn_tag == nninfo.Id)
							{
								if(bAdded)
								{
									addtreenode((TreeNode)nOne.Clone() , nn);
									continue;
								}
								bAdded = true;
								addtreenode(nOne , nn);
							}
						}
						continue;
					}
					return true;
				}
			}
			catch(Exception aie)
			{
				Trace.WriteLine("TESTING: Unable to add member: " + aie.ToString());
			}
			return false;
		}

		public void UpdateNodeStates()
		{
			foreach(TreeNode grpnode in groupTree.Nodes)
			{
				GroupEntry ginfo = (GroupEntry)grpnode.Tag;
				
				// An empty group can't be checked by the user (see BeforeCheck), and it is skipped
				// before the expand step.
				if(grpnode.Nodes.Count == 0)
				{
					grpnode.ForeColor = System.Drawing.SystemColors.GrayText;
					ginfo.IsSelectable = false;
					continue;
				}
				else
				{
					grpnode.ForeColor = System.Drawing.SystemColors.WindowText;
					ginfo.IsSelectable = true;
				}
				
				// The default group is expanded only if it has at least one contact.
				if(ginfo.Id == UserConfigStore.DefaultGroupId)
				{
					grpnode.Expand();
				}
			}
		}
		
		private void addtreenode(TreeNode nOne , TreeNode tnParent)
		{
			try
			{
				// Group nodes go to the top level: the default group is inserted at index 0, and
				// any other group goes before the first group whose name sorts after it
				// case-insensitively, or at the end.
				if(tnParent == null)
				{
					int iCount = groupTree.Nodes.Count;
					
					if(iCount == 0)
					{
						this.groupTree.Nodes.Add(nOne);
					}
					else
					{
						GroupEntry ginfoOne = (GroupEntry)nOne.Tag;
						
						if(ginfoOne.Id == UserConfigStore.DefaultGroupId)
						{
							this.groupTree.Nodes.Insert(0 , nOne);
						}
						else
						{
							foreach(TreeNode nn in this.groupTree.Nodes)
							{
								GroupEntry ginfo_nn = (GroupEntry)nn.Tag;
								
								if(string.Compare( ginfoOne.Name , ginfo_nn.Name , true ) < 0)
								{
									this.groupTree.Nodes.Insert(nn.Index , nOne);
									break;
								}
								if(nn.NextNode == null)
								{
									this.groupTree.Nodes.Add(nOne);
									break;
								}
							}
						}
					}
				}
				else
				{
					if(tnParent.Nodes.Count == 0)
					{
						tnParent.Nodes.Add(nOne);
					}
					else
					{
						// Within a group, buddies (Image2) come before non-buddies, and each kind
						// is sorted case-insensitively by text. For example, a non-buddy "Bob"
						// added to [buddy "Zed", non-buddy "Carl"] skips Zed and is inserted
						// before Carl.
						bool bOneIsBuddy = nOne.SelectedImageIndex == (int)NodeImage.Image2;
						foreach(TreeNode tnChild in tnParent.Nodes)
						{
							bool bChildIsBuddy = tnChild.SelectedImageIndex == (int)NodeImage.Image2;
							if(	(bOneIsBuddy && bChildIsBuddy) || 
								(!bOneIsBuddy && !bChildIsBuddy))
							{
								if(string.Compare(nOne.Text,tnChild.Text,true)<0)
								{
									tnParent.Nodes.Insert(tnChild.Index , nOne);
									break;
								}
								
								if(tnChild.NextNode == null)
								{
									tnParent.Nodes.Add(nOne);
									break;
								}
							}
							else if(!bChildIsBuddy)
							{
								tnParent.Nodes.Insert(tnChild.Index , nOne);
								break;
							}
							else if(tnChild.NextNode == null)
							{
								tnParent.Nodes.Add(nOne);
								break;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.ToString());
			}
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			this._aStaffsGot = null;
			this.Close(); // cancel
		}

		private void onNewContact(object sender, EventArgs e)
		{
			try{
				AddNewContactForm newContact = new AddNewContactForm();
				newContact.CallerId = this.CallerId;
				// The dialog's result is not read here; closing and disposing it runs even though
				// ShowDialog has already returned.
				newContact.ShowDialog(this);
				newContact.Close();
				newContact.Dispose();
			}catch (Exception ex) {
				Trace.WriteLine("7039: "+ex.ToString());
			}
		}

		// gradient fill for the background
		private void OnPaintForm(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			using LinearGradientBrush brushBack = new LinearGradientBrush(base.ClientRectangle , GradientPalette.StartColor , GradientPalette.EndColor , System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			
			e.Graphics.FillRectangle(brushBack , base.ClientRectangle);
		}
		
		private void treeViewGroups_BeforeCheck( object sender, TreeViewCancelEventArgs e )
		{
			// return if the check was changed from code
			if(e.Action == TreeViewAction.Unknown) return;

			// only group nodes can be blocked
			if(e.Node.Parent != null) return;

			GroupEntry ginfo = (GroupEntry)e.Node.Tag;

			// Groups that UpdateNodeStates marked as empty can't be checked by the user.
			if(!ginfo.IsSelectable)
			{
				e.Cancel = true;
			}
		}
		
		private void treeViewGroups_AfterCheck( object sender, TreeViewEventArgs e )
		{
			// return if the check was changed from code
			if(e.Action == TreeViewAction.Unknown) return;

			// select top node if user selects any child 
			if( e.Node.Parent == null ){
				// Setting child checks from code fires AfterCheck with Unknown, so the children's
				// handler returns early instead of re-checking the parent.
				foreach(TreeNode nodeChild in e.Node.Nodes){
					nodeChild.Checked = e.Node.Checked;
				}
				e.Node.Expand();
				// Makes the next DoubleClick do nothing once, so it doesn't collapse the group
				// that was just expanded.
				this._bSkipDoubleClick = true;
			} else {
				if(e.Node.Checked){
					if(!(e.Node.Parent.Checked)){
						// This runs from code, so the parent's handler returns early and does not
						// check all its other children.
						e.Node.Parent.Checked = true;
					}
				} else {
					bool bNodeChecked = false;
					foreach(TreeNode nodeChild in e.Node.Parent.Nodes){
						if(nodeChild.Checked){
							bNodeChecked = true;
							break;
						}
					}
					// top node check should be same as some child is checked		
					e.Node.Parent.Checked = bNodeChecked;
				}
			}
		}

		private void treeViewGroups_BeforeSelect( object sender, TreeViewCancelEventArgs e )
		{
			// Remembers the image before the selection changes; AfterSelect writes it back to both
			// indexes so selecting a node does not swap its icon.
			this._iLastImage = e.Node.SelectedImageIndex;
		}

		private void treeViewGroups_AfterSelect( object sender, TreeViewEventArgs e )
		{
			e.Node.ImageIndex = e.Node.SelectedImageIndex = this._iLastImage;
		}

		private void treeViewGroups_AfterExpand( object sender, TreeViewEventArgs e )
		{
			if(e.Node == null) return;
			// Image6 and Image5 mark a group as expanded or collapsed; these handlers keep them in
			// step with the node's state.
			e.Node.ImageIndex = e.Node.SelectedImageIndex = (int)NodeImage.Image6;
		}
		
		private void treeViewGroups_AfterCollapse( object sender, TreeViewEventArgs e )
		{
			if(e.Node == null) return;
			e.Node.ImageIndex = e.Node.SelectedImageIndex = (int)NodeImage.Image5;
		}
		
		private void treeViewGroups_DoubleClick(object sender, System.EventArgs e)
		{
			if(_bSkipDoubleClick){
				_bSkipDoubleClick = false;
				return;
			}
			TreeNode oNode = groupTree.SelectedNode;
			if(oNode == null) return;
			// Only group nodes toggle expansion on double-click.
			if(oNode.Parent != null) return;

			if(oNode.IsExpanded){
				oNode.Collapse();
			} else {
				oNode.Expand();
			}
		}

		private void OnTreeMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				TreeNode tn = groupTree.GetNodeAt(e.X , e.Y);
				// Selects the node under the cursor for any mouse button, and clears the selection
				// when the press lands on empty space.
				groupTree.SelectedNode = (tn != null) ? tn : null;
			}catch{}
		}
		
		private class GroupEntry
		{
			public System.Guid Id;
			public string Name;
			public bool IsSelectable;
			
			public GroupEntry()
			{
				// Groups start as checkable until UpdateNodeStates finds them empty.
				this.IsSelectable = true;
			}
		}

		// ImageList actual indexes
		private enum NodeImage
		{
			Image0 = 0,
			Image1 = 1,
			Image2 = 2,
			Image3 = 3,
			Image4 = 4,
			Image5 = 5,
			Image6 = 6
		}
	}
}
