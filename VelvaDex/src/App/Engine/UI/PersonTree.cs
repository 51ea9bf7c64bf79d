/*
 * Shows contacts in a WinForms tree with two layouts, chosen by `_editMode` and saved as
 * `UserSettings.ShowMemberGroups`. In the grouped layout, each top-level node is a group tagged
 * with `NodeData`, and its children are contacts tagged with their `Guid`; a contact appears once
 * in every group listed in its `ChannelInfo.Members`. In the status layout, the same contacts sit
 * under two reused roots, split by `AppState.Network.IsConnected`. `RebuildTree` refills either
 * layout from a locked snapshot of `AppState.Profiles.Aliases`. Group changes (adding, renaming,
 * deleting, moving, copying, removing) write to `UserConfigStore`, update
 * `AppState.Profiles.Groups` or `Members` in memory, and then call
 * `ImPacketSender.SendSessionSnapshot`. Dragging passes through `OnItemDrag`, `OnDragOver` and
 * `OnDragDrop` into `LinkNode`, sharing state through `_dragNode` and `_dropTarget`.
 */
namespace App.Engine.UI
{
    using Chat.Engine;
    using global::Engine.Config;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class PersonTree : TreeView
    {
        // Fields
        private System.Windows.Forms.TreeNode _onlineRoot;
        /// <summary>
        /// Root for contacts that are not connected in the status layout; `AddRecord` also appends
        /// new contacts here when the tree is not in grouped mode.
        /// </summary>
        private System.Windows.Forms.TreeNode _offlineRoot;
        /// <summary>
        /// Node picked up in `OnItemDrag`; `OnDragOver` and `OnDragDrop` compare its `Parent`
        /// against the hovered group so that a drop onto its own group does nothing.
        /// </summary>
        private System.Windows.Forms.TreeNode _dragNode;
        /// <summary>
        /// Group root currently highlighted as the drop destination, or null when there is no valid
        /// destination; `ClearDropTarget` restores its colour and resets it.
        /// </summary>
        private System.Windows.Forms.TreeNode _dropTarget;
        /// <summary>
        /// Plain node background, captured in the constructor from a fresh `TreeNode`; used to
        /// remove the drop highlight.
        /// </summary>
        private System.Drawing.Color _defaultBackColor;
        private Color _defaultForeColor;
        private System.Drawing.Color _dropHighlightColor;
        private System.Drawing.Color _accentColor;
        /// <summary>
        /// True for the grouped layout; the drag, label-edit, focus and sort handlers act only in
        /// that layout.
        /// </summary>
        private bool _editMode;
        private Localization.LocalizedStrings _strings;
        private ContextMenu _contextMenu;
        private MenuItem _deleteItem;
        private MenuItem _removeFromGroupItem;
        private MenuItem _unblockItem;
        private MenuItem _blockItem;
        private MenuItem _chatItem;
        private MenuItem _groupViewItem;
        private MenuItem _listViewItem;
        private MenuItem _renameGroupItem;
        private MenuItem _deleteGroupItem;
        private MenuItem _chatSeparator;
        private MenuItem _deleteSeparator;
        private MenuItem _groupSeparator;
        private MenuItem _copyToItem;
        private MenuItem _moveToItem;

        // Methods
        public PersonTree()
        {
            this._strings = Localization.LocalizedStrings.Instance();
            // Builds the menu items before `ApplyMenuText` sets their captions; that method would
            // fail if the items did not exist yet.
            this.InitializeMenu();
            this.Font = new Font(this.Font, FontStyle.Bold);
            base.ShowPlusMinus = false;
            base.ShowRootLines = false;
            try
            {
                // Reading `Handle` forces the native window to be created so that the horizontal
                // scroll bar can be hidden; any failure is ignored and the tree still works with
                // the bar.
                BRINENOR.Common.Utility.NativeMethods.HideTVHScroll(base.Handle);
            }
            catch (Exception)
            {
            }
            this.ApplyMenuText();
            this._dragNode = null;
            this._dropTarget = null;
            // Restores the layout saved by an earlier `SetEditMode` call; `SetEditMode` writes the
            // same value back and builds the tree.
            UserSettings settings = new UserSettings();
            this._editMode = settings.ShowMemberGroups;
            this.SetEditMode(this._editMode);
            // The default colours are read from a new, unattached node so they match what ordinary
            // nodes display; they are set only after the first build.
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
            this._defaultBackColor = node.BackColor;
            this._defaultForeColor = node.ForeColor;
        }

        /// <summary>
        /// Background used for the hovered drop group; until a caller assigns it, it holds
        /// `default(Color)`.
        /// </summary>
        public Color DropHighlightColor
        {
            get
            {
                return this._dropHighlightColor;
            }
            set
            {
                this._dropHighlightColor = value;
            }
        }

        public Color AccentColor
        {
            get
            {
                return this._accentColor;
            }
            set
            {
                this._accentColor = value;
            }
        }

        /// <summary>
        /// Only a group root carries a `NodeData` tag, so callers check `IsSelectedRootNode` before
        /// reading this. Status roots have a null tag and yield false.
        /// </summary>
        public bool IsDefaultGroupSelected
        {
            get
            {
                if (base.SelectedNode != null)
                {
                    NodeData tag = (NodeData)base.SelectedNode.Tag;
                    if (tag != null)
                    {
                        return (tag.Id == UserConfigStore.DefaultGroupId);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Swaps the root icon to the collapsed image, but only when the selected node is a root;
        /// the node in `e` is not consulted.
        /// </summary>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            if ((base.SelectedNode != null) && this.IsSelectedRootNode())
            {
                base.SelectedNode.ImageIndex = base.SelectedNode.SelectedImageIndex = (int)LinkState.Pending;
            }
            base.OnAfterCollapse(e);
        }

        /// <summary>
        /// Mirror of `OnAfterCollapse`: a selected root gets the expanded image index.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            if ((base.SelectedNode != null) && this.IsSelectedRootNode())
            {
                base.SelectedNode.ImageIndex = base.SelectedNode.SelectedImageIndex = (int)LinkState.Complete;
            }
            base.OnAfterExpand(e);
        }

        /// <summary>
        /// A single click on any root toggles it open or closed; clicks on contacts fall through to
        /// the base behaviour only.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            System.Windows.Forms.TreeNode selectedNode = base.SelectedNode;
            if ((selectedNode != null) && (selectedNode.Parent == null))
            {
                if (selectedNode.IsExpanded)
                {
                    selectedNode.Collapse();
                }
                else
                {
                    selectedNode.Expand();
                }
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Double-clicking a contact (a node with a parent) takes the same path as the Chat menu
        /// item; roots are ignored.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if ((base.SelectedNode != null) && (base.SelectedNode.Parent != null))
            {
                this.OnChatClick(null, null);
            }
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Commits a group rename started by `BeginLabelEdit`. `e.Label` is null when the text was
        /// left unchanged; `ApplyLabelEdit` then throws internally, returns Rejected, and the
        /// original label is restored. The duplicate check is case-insensitive across every root,
        /// including the one being edited.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            try
            {
                if (this._editMode)
                {
                    NodeData tag = (NodeData)base.SelectedNode.Tag;
                    if (this.LabelExists(e.Label))
                    {
                        // For a duplicate name, the edit is cancelled, a message is shown and
                        // editing restarts on the same node, so the user stays in the text box.
                        e.CancelEdit = true;
                        MessageBox.Show(this._strings.GetContactsErrorGroupExists());
                        e.Node.BeginEdit();
                    }
                    else if (this.ApplyLabelEdit(e.Label) == EditResult.Accepted)
                    {
                        // Editing is turned off again after a commit so that a later click cannot
                        // start an edit; only `BeginLabelEdit` enables it.
                        base.LabelEdit = false;
                        base.SelectedNode.EndEdit(false);
                        base.OnAfterLabelEdit(e);
                    }
                    else
                    {
                        e.CancelEdit = true;
                        // `BeginLabelEdit` replaced the shown text, including its " (x/y)" count
                        // suffix, with the bare label. A rejection puts the bare label back, and
                        // the counts return on the next `UpdateGroupCounts`.
                        base.SelectedNode.Text = tag.Label;
                        base.LabelEdit = false;
                        base.SelectedNode.EndEdit(true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects whatever node is under the pointer for any button, including the right button,
        /// so that the context menu and later commands act on the clicked node; a click on empty
        /// space clears the selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.TreeNode nodeAt = base.GetNodeAt(e.X, e.Y);
                base.SelectedNode = (nodeAt != null) ? nodeAt : null;
            }
            catch
            {
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Leaving the control removes any drop highlight left over from a drag.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                if (this._editMode)
                {
                    this.ClearDropTarget();
                    base.Invalidate();
                }
            }
            catch
            {
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// The drag payload is the node's `Tag`, and `DataObject` files an object under its type's
        /// full name, so only contact nodes (with `Guid` tags) match "System.Guid". Group roots
        /// carry `NodeData` and are refused.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            try
            {
                if (this._editMode)
                {
                    IDataObject data = drgevent.Data;
                    if (data.GetDataPresent("System.Guid") && ((this._dragNode != null) && (this._dropTarget != null)))
                    {
                        System.Windows.Forms.TreeNode node = this._dropTarget;
                        System.Windows.Forms.TreeNode parent = this._dragNode.Parent;
                        // Dropping onto the group the contact already sits in is skipped. A failed
                        // link sets the effect to None so the drag source sees no change.
                        if ((node != parent) && !this.DropOnTarget(drgevent.Effect == DragDropEffects.Copy))
                        {
                            drgevent.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        drgevent.Effect = DragDropEffects.None;
                    }
                }
            }
            catch
            {
            }
            // Clearing runs after every drop, including failed or refused ones and exceptions, so
            // no group stays highlighted.
            this.ClearDropTarget();
            base.Invalidate();
            base.OnDragDrop(drgevent);
        }

        /// <summary>
        /// Tracks which group the pointer is over. Hovering a contact resolves to its parent group,
        /// so a whole group is the unit of dropping. The group the dragged contact came from is
        /// never a target.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            try
            {
                if (this._editMode)
                {
                    IDataObject data = drgevent.Data;
                    if (data.GetDataPresent("System.Guid"))
                    {
                        // `DragEventArgs` gives screen coordinates, and `GetNodeAt` needs client
                        // coordinates.
                        Point pt = base.PointToClient(new Point(drgevent.X, drgevent.Y));
                        System.Windows.Forms.TreeNode nodeAt = base.GetNodeAt(pt);
                        if (nodeAt == null)
                        {
                            drgevent.Effect = DragDropEffects.None;
                            if (this._dropTarget != null)
                            {
                                this.ClearDropTarget();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.TreeNode parent = nodeAt;
                            if (!this.IsRootNode(parent))
                            {
                                parent = parent.Parent;
                            }
                            // When the pointer moves from one group to another, the earlier
                            // highlight is reset before the new one is painted.
                            if ((this._dropTarget != null) && (this._dropTarget != parent))
                            {
                                this._dropTarget.BackColor = this._defaultBackColor;
                            }
                            // Hovering the source group clears the target and returns before
                            // `base.OnDragOver`, so the effect from the previous event stands.
                            // `OnDragDrop` then finds no target and does nothing.
                            if (parent == this._dragNode.Parent)
                            {
                                this._dropTarget = null;
                                return;
                            }
                            this._dropTarget = parent;
                            this._dropTarget.BackColor = this._dropHighlightColor;
                            this._dropTarget.EnsureVisible();
                            // `KeyState` 2 is the right mouse button alone: a right-button drag
                            // copies the contact into the group, and any other state moves it.
                            if (drgevent.KeyState == 2)
                            {
                                drgevent.Effect = DragDropEffects.Copy;
                            }
                            else
                            {
                                drgevent.Effect = DragDropEffects.Move;
                            }
                        }
                    }
                    else
                    {
                        drgevent.Effect = DragDropEffects.None;
                    }
                }
            }
            catch
            {
            }
            base.OnDragOver(drgevent);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            try
            {
                if (this._editMode)
                {
                    // Sets the starting effect with the same rules as `OnDragOver`; data without a
                    // `Guid` is refused at once.
                    if (!drgevent.Data.GetDataPresent("System.Guid"))
                    {
                        drgevent.Effect = DragDropEffects.None;
                    }
                    else if (drgevent.KeyState == 2)
                    {
                        drgevent.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        drgevent.Effect = DragDropEffects.Move;
                    }
                }
            }
            catch
            {
            }
            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// `DoDragDrop` does not return until the drop or cancel completes, so `_dragNode` stays
        /// set for the whole `OnDragOver`/`OnDragDrop` sequence. Both copy and move are offered;
        /// the key state picks between them.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            try
            {
                if (this._editMode)
                {
                    this._dragNode = (System.Windows.Forms.TreeNode)e.Item;
                    base.DoDragDrop(this._dragNode.Tag, DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            catch
            {
            }
            base.OnItemDrag(e);
        }

        /// <summary>
        /// Leaving the control during a drag removes the highlight, so a later drop elsewhere
        /// leaves no coloured group behind.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            try
            {
                if (this._editMode)
                {
                    this.ClearDropTarget();
                    base.Invalidate();
                }
            }
            catch
            {
            }
            base.OnDragLeave(e);
        }

        public bool IsEditing()
        {
            return this._editMode;
        }

        /// <summary>
        /// Switches layout, saves the choice, and rebuilds from the stored data. The tree is
        /// emptied first. The status roots are detached by the clear and then added back; the
        /// grouped layout is filled entirely by `RebuildTree`.
        /// </summary>
        public void SetEditMode(bool editMode)
        {
            this._editMode = editMode;
            UserSettings settings = new UserSettings();
            settings.ShowMemberGroups = this._editMode;
            base.Nodes.Clear();
            if (this._editMode)
            {
                // When the profile lists no group ids, a default group is created and persisted.
                // `RebuildTree` clears the tree again and reloads it from the store, so that
                // stored group is what finally shows.
                object[] pending = AppState.Profiles.GetGroupIds();
                if ((pending == null) || (pending.Length == 0))
                {
                    this.AddNode(UserConfigStore.DefaultGroupId, "Individuals", true);
                }
            }
            else
            {
                if (this._onlineRoot == null)
                {
                    this._onlineRoot = new System.Windows.Forms.TreeNode();
                }
                if (this._offlineRoot == null)
                {
                    this._offlineRoot = new System.Windows.Forms.TreeNode();
                }
                // Both status roots use the expanded image because `RebuildTree` ends with
                // `ExpandAll`.
                this._onlineRoot.ImageIndex = this._onlineRoot.SelectedImageIndex = (int)LinkState.Complete;
                this._offlineRoot.ImageIndex = this._offlineRoot.SelectedImageIndex = (int)LinkState.Complete;
                base.Nodes.Add(this._onlineRoot);
                base.Nodes.Add(this._offlineRoot);
            }
            this.RebuildTree();
        }

        /// <summary>
        /// Number of groups the stored configuration lists for the contact, or 0 if the lookup
        /// throws. The remove-from-group menu item is enabled only above 1, and
        /// `RemoveSelected(false)` deletes the contact outright at exactly 1.
        /// </summary>
        public int CountLinks(Guid contactId)
        {
            int num = 0;
            try
            {
                num = new UserConfigStore(AppState.Profiles.Id).CountGroups(contactId);
            }
            catch
            {
            }
            return num;
        }

        public bool IsRootNode(System.Windows.Forms.TreeNode node)
        {
            return (node.Parent == null);
        }

        /// <summary>
        /// Requires a selected node; callers check `SelectedNode` for null before calling this.
        /// </summary>
        public bool IsSelectedRootNode()
        {
            return (base.SelectedNode.Parent == null);
        }

        /// <summary>
        /// The string is parsed before the core overload's try block runs, so a malformed id throws
        /// to the caller instead of yielding null.
        /// </summary>
        public System.Windows.Forms.TreeNode AddNode(string id, string label, bool persist)
        {
            return this.AddNode(new Guid(id), label, persist);
        }

        /// <summary>
        /// Used for brand-new groups; each call mints a fresh id.
        /// </summary>
        public System.Windows.Forms.TreeNode AddNode(string label, bool persist)
        {
            return this.AddNode(Guid.NewGuid(), label, persist);
        }

        /// <summary>
        /// Builds a group root tagged with `NodeData` and places it through `InsertNode`, so the
        /// default group goes first and the rest are ordered by label. With `persist` set, the name
        /// is also stored, added to `Profiles.Groups` and broadcast. If any step throws, null is
        /// returned, even though steps that already ran (insertion, the store write) are not
        /// undone.
        /// </summary>
        public System.Windows.Forms.TreeNode AddNode(Guid id, string label, bool persist)
        {
            System.Windows.Forms.TreeNode node;
            try
            {
                node = new System.Windows.Forms.TreeNode();
                NodeData tag = new NodeData();
                tag.Id = id;
                tag.Label = label;
                node.NodeFont = new Font(this.Font, FontStyle.Bold);
                node.ForeColor = GradientColors.Yellow3;
                node.Tag = tag;
                node.Text = label;
                node.SelectedImageIndex = (int)LinkState.Complete;
                node.ImageIndex = (int)LinkState.Complete;
                this.InsertNode(node, null);
                if (persist)
                {
                    UserConfigStore config = new UserConfigStore(AppState.Profiles.Id);
                    Hashtable ht = new Hashtable();
                    ht.Add(SettingKeys.GlobalGroupName, label);
                    config.UpsertGroup(id, ht);
                    // `Profiles.Groups` is a `Hashtable` keyed by group id; `Add` throws on an
                    // existing id, which lands in the catch and returns null.
                    AppState.Profiles.Groups.Add(id, label);
                    ImPacketSender.SendSessionSnapshot();
                    node.Text = label;
                    node.EnsureVisible();
                }
            }
            catch (Exception)
            {
                return null;
            }
            return node;
        }

        /// <summary>
        /// Saves the new name for the selected group. A blank or all-whitespace label, such as "  "
        /// (which trims to length 0), is Rejected. An unchanged label is Accepted without any
        /// writes. A null label throws inside the try and is Rejected.
        /// </summary>
        public EditResult ApplyLabelEdit(string label)
        {
            try
            {
                if (label.Trim().Length > 0)
                {
                    UserConfigStore config = new UserConfigStore(AppState.Profiles.Id);
                    NodeData tag = (NodeData)base.SelectedNode.Tag;
                    if (tag.Label != label)
                    {
                        Hashtable ht = new Hashtable();
                        ht.Add(SettingKeys.GlobalGroupName, label);
                        config.UpsertGroup(tag.Id, ht);
                        tag.Label = label;
                        // `Hashtable.Add` throws on an existing key, so the old entry is removed
                        // before the renamed one is added.
                        AppState.Profiles.Groups.Remove(tag.Id);
                        AppState.Profiles.Groups.Add(tag.Id, label);
                        ImPacketSender.SendSessionSnapshot();
                    }
                    return EditResult.Accepted;
                }
            }
            catch (Exception)
            {
            }
            return EditResult.Rejected;
        }

        /// <summary>
        /// Adds a node for a new contact. It always starts with image 1, as in `RebuildTree` for a
        /// contact that is not connected and not blocked. A Title "Ann", Subtitle "Lee" and Name
        /// "ann01" gives "Ann (Lee)[ann01]"; if Title and Subtitle are both empty, only the Name
        /// shows.
        /// </summary>
        public bool AddRecord(ChannelInfo channel)
        {
            System.Windows.Forms.TreeNode node;
            try
            {
                node = new System.Windows.Forms.TreeNode();
                node.NodeFont = new Font(this.Font, FontStyle.Regular);
                node.Tag = channel.Id;
                if ((channel.Title.Length > 0) || (channel.Subtitle.Length > 0))
                {
                    node.Text = string.Format("{0} ({1})[{2}]", channel.Title, channel.Subtitle, channel.Name);
                }
                else
                {
                    node.Text = channel.Name;
                }
                node.SelectedImageIndex = node.ImageIndex = 1;
                if (!this._editMode)
                {
                    // In the status layout, the contact joins the second root, and that root's
                    // text is rebuilt as its caption plus the child count, for example "T(4)".
                    this._offlineRoot.Nodes.Add(node);
                    this._offlineRoot.Text = string.Concat(new object[] { this._strings.OfflineGroupText, "(", this._offlineRoot.Nodes.Count, ")" });
                    this._offlineRoot.Expand();
                }
                else
                {
                    // In the grouped layout, the contact goes into the default group. If no
                    // default group root exists, nothing is added, yet the method still returns
                    // true.
                    System.Windows.Forms.TreeNode group = this.FindDefaultGroup();
                    if (group != null)
                    {
                        this.InsertNode(node, group);
                        this.UpdateGroupCounts();
                        ImPacketSender.SendSessionSnapshot();
                        group.Expand();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the selected contact from its current group only, after a Yes/No prompt that
        /// defaults to No. It returns true whenever the prompt was shown, whatever the answer, and
        /// false outside the grouped layout or when no contact is selected.
        /// </summary>
        public bool ConfirmDelete()
        {
            try
            {
                if (this._editMode)
                {
                    if ((base.SelectedNode == null) || this.IsSelectedRootNode())
                    {
                        return false;
                    }
                    NodeData tag = (NodeData)base.SelectedNode.Parent.Tag;
                    string text = string.Format(this._strings.GetContactsMemberRemoveConfirm(), tag.Label);
                    DialogResult result = MessageBox.Show(null, text, this._strings.ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        this.RemoveSelected(false);
                    }
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Deletes the contact everywhere after confirmation. The tag is unboxed as a `Guid`, so
        /// calling this on a group root throws, is logged, and returns false. A contact with an
        /// empty id is refused. Declining the prompt still returns true.
        /// </summary>
        public bool DeleteSelectedNode()
        {
            try
            {
                Guid tag = (Guid)base.SelectedNode.Tag;
                if (tag == Guid.Empty)
                {
                    return false;
                }
                if (MessageBox.Show(null, this._strings.GetContactsDeleteConfirm(), this._strings.ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.RemoveSelected(true);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine("9038: " + exception.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes a non-default group after confirmation. Each member loses that membership in
        /// memory and in the store. A member left with no group is placed in the default group, so
        /// no contact drops out of the grouped view; for example, a contact only in "Work" ends up
        /// in the default group. The tree is then rebuilt from the store.
        /// </summary>
        public bool DeleteSelectedGroup()
        {
            try
            {
                if (!this._editMode || (base.SelectedNode == null) || !this.IsSelectedRootNode() || this.IsDefaultGroupSelected)
                {
                    return false;
                }
                NodeData tag = (NodeData)base.SelectedNode.Tag;
                if (MessageBox.Show(null, string.Format(this._strings.GetContactsGroupDeleteConfirm(), tag.Label), this._strings.ConfirmCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
                UserConfigStore config = new UserConfigStore(AppState.Profiles.Id);
                foreach (System.Windows.Forms.TreeNode node in base.SelectedNode.Nodes)
                {
                    // Looks up the full record by the child's `Guid` tag; the same contact may
                    // also sit in other groups, which are left untouched.
                    ChannelInfo info = (ChannelInfo)AppState.Profiles.Aliases[(Guid)node.Tag];
                    info.Members.Remove(tag.Id);
                    config.SetGroupMember(info.Id, tag.Id, false);
                    if (info.Members.Count == 0)
                    {
                        info.Members.Add(UserConfigStore.DefaultGroupId);
                        config.SetGroupMember(info.Id, UserConfigStore.DefaultGroupId, true);
                    }
                }
                config.RemoveGroup(tag.Id);
                AppState.Profiles.Groups.Remove(tag.Id);
                ImPacketSender.SendSessionSnapshot();
                this.RebuildTree();
            }
            catch (Exception exception)
            {
                Trace.WriteLine("9039: " + exception.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the current layout from the store and the live contact table. It returns false
        /// if anything throws, in which case the tree may be only partly filled.
        /// </summary>
        public bool RebuildTree()
        {
            try
            {
                if (this._editMode)
                {
                    // In the grouped layout, both the tree and the in-memory group table are
                    // reset, then refilled from `MemberGroups`. Each entry is a `Hashtable`
                    // holding the id as a string and the name, so the two always start out
                    // matching.
                    base.Nodes.Clear();
                    UserConfigStore localConfig = new UserConfigStore(AppState.Profiles.Id);
                    ArrayList groups = localConfig.MemberGroups;
                    if (AppState.Profiles.Groups == null)
                    {
                        AppState.Profiles.Groups = new Hashtable();
                    }
                    else
                    {
                        AppState.Profiles.Groups.Clear();
                    }
                    foreach (Hashtable ht in groups)
                    {
                        Guid groupId = new Guid((string)ht[SettingKeys.GlobalGroupId]);
                        string groupName = (string)ht[SettingKeys.GlobalGroupName];
                        AppState.Profiles.Groups.Add(groupId, groupName);
                        // `persist` is false here because these groups come from the store;
                        // writing them back would only repeat the same data.
                        this.AddNode(groupId, groupName, false);
                    }
                    object[] records;
                    // The contact table is copied under its `SyncRoot` lock, and the nodes are
                    // built outside the lock, so other threads can change the table without
                    // breaking this loop.
                    lock (AppState.Profiles.Aliases.SyncRoot)
                    {
                        records = new object[AppState.Profiles.Aliases.Count];
                        AppState.Profiles.Aliases.Values.CopyTo(records, 0);
                    }
                    for (int i = 0; i < records.Length; i++)
                    {
                        ChannelInfo info = (ChannelInfo)records[i];
                        bool added = false;
                        System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                        node.NodeFont = new Font(this.Font, FontStyle.Regular);
                        node.Tag = info.Id;
                        if ((info.Title.Length > 0) || (info.Subtitle.Length > 0))
                        {
                            node.Text = string.Format("{0} ({1})[{2}]", info.Title, info.Subtitle, info.Name);
                        }
                        else
                        {
                            node.Text = info.Name;
                        }
                        // The icon is chosen in order: connected gives 0, otherwise not blocked
                        // gives 1, otherwise 5. A blocked contact that is connected therefore
                        // still gets 0.
                        if (AppState.Network.IsConnected(info.Id))
                        {
                            node.ImageIndex = node.SelectedImageIndex = 0;
                        }
                        else if (info.State != RecordType.Blocked)
                        {
                            node.ImageIndex = node.SelectedImageIndex = 1;
                        }
                        else
                        {
                            node.ImageIndex = node.SelectedImageIndex = 5;
                        }
                        // The contact is placed into every group whose id is in `Members`. The
                        // first placement uses the node itself, and later ones use clones, because
                        // a `TreeNode` can belong to only one parent. A contact whose `Members`
                        // match no current group is not shown.
                        foreach (System.Windows.Forms.TreeNode group in base.Nodes)
                        {
                            NodeData tag = (NodeData)group.Tag;
                            if (info.Members.Contains(tag.Id))
                            {
                                if (added)
                                {
                                    this.InsertNode((System.Windows.Forms.TreeNode)node.Clone(), group);
                                }
                                else
                                {
                                    this.InsertNode(node, group);
                                }
                                added = true;
                            }
                        }
                    }
                    // Counts are filled in only after every contact is placed, because
                    // `UpdateGroupCounts` reads each group's children.
                    this.UpdateGroupCounts();
                    base.ExpandAll();
                }
                else
                {
                    // In the status layout, only the children are cleared so that the two root
                    // objects survive. Contacts are appended in the snapshot's order, without
                    // sorting.
                    this._onlineRoot.Nodes.Clear();
                    this._offlineRoot.Nodes.Clear();
                    object[] records;
                    lock (AppState.Profiles.Aliases.SyncRoot)
                    {
                        records = new object[AppState.Profiles.Aliases.Count];
                        AppState.Profiles.Aliases.Values.CopyTo(records, 0);
                    }
                    for (int i = 0; i < records.Length; i++)
                    {
                        ChannelInfo info = (ChannelInfo)records[i];
                        System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                        node.Tag = info.Id;
                        node.NodeFont = new Font(this.Font, FontStyle.Regular);
                        if ((info.Title.Length > 0) || (info.Subtitle.Length > 0))
                        {
                            node.Text = string.Format("{0} ({1})[{2}]", info.Title, info.Subtitle, info.Name);
                        }
                        else
                        {
                            node.Text = info.Name;
                        }
                        // Connected contacts go under the first root with image 0. All others go
                        // under the second root with image 5 if blocked, or 1 otherwise.
                        if (AppState.Network.IsConnected(info.Id))
                        {
                            node.ImageIndex = node.SelectedImageIndex = 0;
                            this._onlineRoot.Nodes.Add(node);
                        }
                        else
                        {
                            if (info.State == RecordType.Blocked)
                            {
                                node.ImageIndex = node.SelectedImageIndex = 5;
                            }
                            else
                            {
                                node.SelectedImageIndex = 1;
                                node.ImageIndex = 1;
                            }
                            this._offlineRoot.Nodes.Add(node);
                        }
                    }
                    this._onlineRoot.NodeFont = new Font(this.Font, FontStyle.Bold);
                    this._offlineRoot.NodeFont = new Font(this.Font, FontStyle.Bold);
                    this._onlineRoot.ForeColor = GradientColors.Yellow3;
                    this._offlineRoot.ForeColor = GradientColors.Yellow3;
                    // Root captions are the localized text followed by the count in parentheses,
                    // with no space; a text T with 3 children becomes "T(3)".
                    this._onlineRoot.Text = string.Concat(new object[] { this._strings.OnlineGroupText, "(", this._onlineRoot.Nodes.Count, ")" });
                    this._offlineRoot.Text = string.Concat(new object[] { this._strings.OfflineGroupText, "(", this._offlineRoot.Nodes.Count, ")" });
                    base.ExpandAll();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts an in-place rename, but only for a group root in the grouped layout. The bare
        /// label replaces the displayed text so that the count suffix is not edited.
        /// `OnAfterLabelEdit` finishes the job.
        /// </summary>
        public void BeginLabelEdit()
        {
            if (this._editMode)
            {
                if (this.IsSelectedRootNode())
                {
                    NodeData tag = (NodeData)base.SelectedNode.Tag;
                    base.LabelEdit = true;
                    base.SelectedNode.Text = tag.Label;
                    base.SelectedNode.BeginEdit();
                }
                else
                {
                    base.LabelEdit = false;
                }
            }
        }

        /// <summary>
        /// Checks, ignoring case, whether any root already uses the label, so "Work" and "work"
        /// collide. If any root's tag is not `NodeData`, the exception is caught and the result is
        /// false.
        /// </summary>
        public bool LabelExists(string label)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode node in base.Nodes)
                {
                    if (string.Compare(((NodeData)node.Tag).Label, label, true) == 0)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// True only for a contact node whose id is currently connected.
        /// </summary>
        public bool CanUnlinkSelected()
        {
            if (null == base.SelectedNode)
            {
                return false;
            }
            return !this.IsSelectedRootNode() && AppState.Network.IsConnected((Guid)base.SelectedNode.Tag);
        }

        /// <summary>
        /// Opens a chat window for the selected contact. Contacts that are not connected get a
        /// message naming the node's displayed text, and the method returns false. Any exception,
        /// such as unboxing a root's tag, also ends in false.
        /// </summary>
        public bool OpenChatWithSelected()
        {
            try
            {
                if (base.SelectedNode == null)
                {
                    return false;
                }
                if (!AppState.Network.IsConnected((Guid)base.SelectedNode.Tag))
                {
                    string text = string.Format(this._strings.GetContactIsNotOnline(), base.SelectedNode.Text);
                    MessageBox.Show(text, this._strings.OfflineCaption);
                    return false;
                }
                System.Windows.Forms.TreeNode node = base.SelectedNode;
                if (node.Tag == null)
                {
                    return false;
                }
                ChatWindowManager manager = ChatWindowManager.GetInstance();
                manager.OpenChatWindow((Guid)node.Tag, false);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Lists every group label except the selected contact's current group; these names fill
        /// the Move and Copy submenus. A selected node must exist.
        /// </summary>
        public System.Collections.ArrayList CollectNodeNames()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (System.Windows.Forms.TreeNode node in base.Nodes)
            {
                NodeData tag = (NodeData)node.Tag;
                if (base.SelectedNode.Parent != node)
                {
                    list.Add(tag.Label);
                }
            }
            return list;
        }

        /// <summary>
        /// Resolves the group through `FindGroup`, which compares names exactly, case included, and
        /// moves or copies the selected contact there. An empty or unknown name returns false.
        /// </summary>
        public bool LinkNodeByName(string groupName, bool copy)
        {
            try
            {
                if (groupName.Length > 0)
                {
                    System.Windows.Forms.TreeNode node = this.FindGroup(groupName);
                    if (node != null)
                    {
                        this.LinkNode(base.SelectedNode, node, copy);
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Captions come from the localized strings; this must run after `InitializeMenu` has
        /// created the items.
        /// </summary>
        private void ApplyMenuText()
        {
            this._chatItem.Text = this._strings.GetContactsChat();
            this._unblockItem.Text = this._strings.ContactsMenuUnblock;
            this._blockItem.Text = this._strings.ContactsMenuBlock;
            this._removeFromGroupItem.Text = this._strings.ContactsMenuRemove;
            this._deleteItem.Text = this._strings.ContactsMenuDelete;
            this._groupViewItem.Text = this._strings.GetContactsContextMenuViewGroups();
            this._listViewItem.Text = this._strings.GetContactsContextMenuViewStatus();
            this._deleteGroupItem.Text = this._strings.GetContactsMenuGroupsDelete();
            this._renameGroupItem.Text = this._strings.GetContactsMenuGroupsRename();
            this._copyToItem.Text = this._strings.get_Text256();
            this._moveToItem.Text = this._strings.get_Text255();
        }

        /// <summary>
        /// Answers from the tree, not the store: it checks whether the group with `groupId` has a
        /// child tagged with `contactId`. A failure while scanning returns false.
        /// </summary>
        private bool IsLinked(Guid contactId, Guid groupId)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode node in base.Nodes)
                {
                    NodeData tag = (NodeData)node.Tag;
                    if (tag.Id == groupId)
                    {
                        foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                        {
                            if (((Guid)child.Tag) == contactId)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Only meaningful in the grouped layout; in the status layout it returns null without
        /// scanning.
        /// </summary>
        private System.Windows.Forms.TreeNode FindDefaultGroup()
        {
            try
            {
                if (this._editMode)
                {
                    foreach (System.Windows.Forms.TreeNode node in base.Nodes)
                    {
                        NodeData tag = (NodeData)node.Tag;
                        if (tag.Id == UserConfigStore.DefaultGroupId)
                        {
                            return node;
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Resets the highlighted group's background and forgets it. The repaint is requested even
        /// when no target was set.
        /// </summary>
        private void ClearDropTarget()
        {
            try
            {
                if (this._dropTarget != null)
                {
                    this._dropTarget.BackColor = this._defaultBackColor;
                    this._dropTarget = null;
                }
                base.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets each group's text to its bare label plus online/total counts, where online means
        /// image index 0. A group with 2 of 5 contacts connected reads "Work (2/5)"; an empty group
        /// shows only its label.
        /// </summary>
        private void UpdateGroupCounts()
        {
            int num;
            NodeData tag;
            foreach (System.Windows.Forms.TreeNode node in base.Nodes)
            {
                num = 0;
                tag = (NodeData)node.Tag;
                foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                {
                    if (child.ImageIndex == 0)
                    {
                        num++;
                    }
                }
                node.Text = tag.Label + this.FormatCount(num, node.Nodes.Count);
            }
        }

        /// <summary>
        /// An empty group gets no suffix at all, rather than " (0/0)".
        /// </summary>
        private string FormatCount(int online, int total)
        {
            string str = "";
            if (total > 0)
            {
                str = string.Concat(new object[] { " (", online, "/", total, ")" });
            }
            return str;
        }

        /// <summary>
        /// Applies a drop to `_dropTarget`. If the contact is already in that group, nothing
        /// changes, but the result is still true so the drag is not marked as refused.
        /// </summary>
        private bool DropOnTarget(bool copy)
        {
            try
            {
                if ((this._dragNode != null) && (this._dropTarget != null))
                {
                    NodeData tag = (NodeData)this._dropTarget.Tag;
                    if (!this.IsLinked((Guid)this._dragNode.Tag, tag.Id))
                    {
                        if (copy)
                        {
                            this.LinkNode(this._dragNode, this._dropTarget, true);
                        }
                        else
                        {
                            this.LinkNode(this._dragNode, this._dropTarget, false);
                        }
                        this.UpdateGroupCounts();
                    }
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Moves or copies a contact node into another group, in the tree, the store and `Members`.
        /// Dropping into the current parent, or into a group that already holds the contact, is a
        /// no-op that returns true. For example, a contact with `Members` {Friends} moved to Work
        /// ends with {Work}; copied, it ends with {Friends, Work}.
        /// </summary>
        private bool LinkNode(System.Windows.Forms.TreeNode source, System.Windows.Forms.TreeNode target, bool copy)
        {
            try
            {
                if ((source == null) || (target == null))
                {
                    return false;
                }
                if (source.Parent == target)
                {
                    return true;
                }
                UserConfigStore config = new UserConfigStore(AppState.Profiles.Id);
                NodeData tag = (NodeData)target.Tag;
                // The parent's tag is read before any change so that a move can later drop the old
                // membership even after the node is detached.
                NodeData parentTag = (NodeData)source.Parent.Tag;
                if (this.IsLinked((Guid)source.Tag, tag.Id))
                {
                    return true;
                }
                // A clone goes into the target because the source node stays in its own group for
                // a copy; a move removes the source afterwards.
                this.InsertNode((System.Windows.Forms.TreeNode)source.Clone(), target);
                config.SetGroupMember((Guid)source.Tag, tag.Id, true);
                ChannelInfo info = (ChannelInfo)AppState.Profiles.Aliases[(Guid)source.Tag];
                if (!info.Members.Contains(tag.Id))
                {
                    info.Members.Add(tag.Id);
                }
                if (!copy)
                {
                    System.Windows.Forms.TreeNode parent = source.Parent;
                    if (parent != null)
                    {
                        parent.Nodes.Remove(source);
                    }
                    config.SetGroupMember((Guid)source.Tag, parentTag.Id, false);
                    info.Members.Remove(parentTag.Id);
                }
                ImPacketSender.SendSessionSnapshot();
                this.UpdateGroupCounts();
                target.Expand();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the menu on every popup: everything is hidden, then only items that fit the
        /// layout and selection are shown. In the grouped layout, a group root offers rename, plus
        /// delete unless it is the default group. A contact offers chat (enabled only when
        /// connected), block or unblock by state, delete, remove-from-group, and move/copy
        /// submenus.
        /// </summary>
        private void OnContextMenuPopup(object sender, EventArgs args)
        {
            try
            {
                foreach (MenuItem item in this._contextMenu.MenuItems)
                {
                    item.Visible = false;
                }
                this._groupViewItem.Visible = true;
                this._listViewItem.Visible = true;
                if (this.IsEditing())
                {
                    this._groupViewItem.Checked = true;
                    this._listViewItem.Checked = false;
                    if (base.SelectedNode == null)
                    {
                        return;
                    }
                    if (this.IsSelectedRootNode())
                    {
                        this._renameGroupItem.Visible = true;
                        if (!this.IsDefaultGroupSelected)
                        {
                            this._deleteGroupItem.Visible = true;
                        }
                        this._groupSeparator.Visible = true;
                        return;
                    }
                    ChannelInfo info = (ChannelInfo)AppState.Profiles.Aliases[(Guid)base.SelectedNode.Tag];
                    this._chatItem.Visible = true;
                    if (AppState.Network.IsConnected((Guid)base.SelectedNode.Tag))
                    {
                        this._chatItem.Enabled = true;
                    }
                    else
                    {
                        this._chatItem.Enabled = false;
                    }
                    this._chatSeparator.Visible = true;
                    if (info.State != RecordType.Blocked)
                    {
                        this._blockItem.Visible = true;
                    }
                    else
                    {
                        this._unblockItem.Visible = true;
                    }
                    this._deleteItem.Visible = true;
                    this._removeFromGroupItem.Visible = true;
                    // Removing from a group is allowed only while the stored configuration places
                    // the contact in more than one group; otherwise the delete item is the way to
                    // drop it.
                    this._removeFromGroupItem.Enabled = this.CountLinks((Guid)base.SelectedNode.Tag) > 1;
                    this._copyToItem.Visible = true;
                    this._moveToItem.Visible = true;
                    this._deleteSeparator.Visible = true;
                    // The submenus are cleared first so that entries do not pile up over repeated
                    // popups. Each group name gets two fresh items, one wired to move and one to
                    // copy.
                    this._copyToItem.MenuItems.Clear();
                    this._moveToItem.MenuItems.Clear();
                    foreach (string groupName in this.CollectNodeNames())
                    {
                        MenuItem groupItem = new MenuItem(groupName);
                        groupItem.Click += new System.EventHandler(this.OnMoveToClick);
                        this._moveToItem.MenuItems.Add(groupItem);
                        groupItem = new MenuItem(groupName);
                        groupItem.Click += new System.EventHandler(this.OnCopyToClick);
                        this._copyToItem.MenuItems.Add(groupItem);
                    }
                }
                else
                {
                    // The status layout offers only chat, block or unblock, and delete for a
                    // contact; roots get just the two view choices.
                    this._groupViewItem.Checked = false;
                    this._listViewItem.Checked = true;
                    if ((base.SelectedNode == null) || this.IsSelectedRootNode())
                    {
                        return;
                    }
                    ChannelInfo info = (ChannelInfo)AppState.Profiles.Aliases[(Guid)base.SelectedNode.Tag];
                    this._chatItem.Visible = true;
                    if (AppState.Network.IsConnected((Guid)base.SelectedNode.Tag))
                    {
                        this._chatItem.Enabled = true;
                    }
                    else
                    {
                        this._chatItem.Enabled = false;
                    }
                    this._chatSeparator.Visible = true;
                    if (info.State != RecordType.Blocked)
                    {
                        this._blockItem.Visible = true;
                    }
                    else
                    {
                        this._unblockItem.Visible = true;
                    }
                    this._deleteItem.Visible = true;
                    this._deleteSeparator.Visible = true;
                }
            }
            catch
            {
            }
        }

        private void OnDeleteClick(object sender, EventArgs args)
        {
            this.DeleteSelectedNode();
        }

        private void OnRemoveFromGroupClick(object sender, EventArgs args)
        {
            this.ConfirmDelete();
        }

        /// <summary>
        /// The clicked item's caption is used as the group name, so it must equal the group's label
        /// exactly for `FindGroup` to match.
        /// </summary>
        private void OnMoveToClick(object sender, EventArgs args)
        {
            this.LinkNodeByName(((MenuItem)sender).Text, false);
        }

        private void OnCopyToClick(object sender, EventArgs args)
        {
            this.LinkNodeByName(((MenuItem)sender).Text, true);
        }

        private void OnChatClick(object sender, EventArgs args)
        {
            this.OpenChatWithSelected();
        }

        private void OnGroupViewClick(object sender, EventArgs args)
        {
            this.SetEditMode(true);
        }

        private void OnListViewClick(object sender, EventArgs args)
        {
            this.SetEditMode(false);
        }

        private void OnRenameClick(object sender, EventArgs args)
        {
            this.BeginLabelEdit();
        }

        private void OnDeleteGroupClick(object sender, EventArgs args)
        {
            this.DeleteSelectedGroup();
        }

        /// <summary>
        /// Runs the one-time reorder in `SortNodes`.
        /// </summary>
        private void OnSortClick(object sender, EventArgs args)
        {
            this.SortNodes();
        }

        /// <summary>
        /// Returns the first root whose label matches exactly, case included (unlike
        /// `LabelExists`), or null. Every root's tag must be `NodeData`.
        /// </summary>
        private System.Windows.Forms.TreeNode FindGroup(string name)
        {
            System.Windows.Forms.TreeNode node = null;
            foreach (System.Windows.Forms.TreeNode group in base.Nodes)
            {
                NodeData tag = (NodeData)group.Tag;
                if (tag.Label == name)
                {
                    node = group;
                    break;
                }
            }
            return node;
        }

        /// <summary>
        /// Inserts a node in display order. With a null parent, it places a group root: the default
        /// group always goes to index 0, and the other roots follow in case-insensitive label
        /// order. With a parent, it places a contact: online contacts (image 0) come before the
        /// rest, and each part is in case-insensitive text order. Errors are only logged.
        /// </summary>
        private void InsertNode(System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeNode parent)
        {
            try
            {
                if (parent == null)
                {
                    if (base.Nodes.Count == 0)
                    {
                        base.Nodes.Add(node);
                        return;
                    }
                    NodeData tag = (NodeData)node.Tag;
                    if (tag.Id == UserConfigStore.DefaultGroupId)
                    {
                        base.Nodes.Insert(0, node);
                        return;
                    }
                    foreach (System.Windows.Forms.TreeNode current in base.Nodes)
                    {
                        NodeData currentTag = (NodeData)current.Tag;
                        // The loop skips roots whose label sorts at or before the new one, and the
                        // default group, and inserts before the first larger label, or appends at
                        // the end. With roots [Default, Alpha, Gamma], "Beta" skips Default and
                        // Alpha and is inserted at Gamma's index 2.
                        if ((string.Compare(tag.Label, currentTag.Label, true) >= 0) || (currentTag.Id == UserConfigStore.DefaultGroupId))
                        {
                            if (current.NextNode != null)
                            {
                                continue;
                            }
                            base.Nodes.Add(node);
                            break;
                        }
                        base.Nodes.Insert(current.Index, node);
                        break;
                    }
                    return;
                }
                if (parent.Nodes.Count == 0)
                {
                    parent.Nodes.Add(node);
                    return;
                }
                // A contact node is inserted before the first node that is not online if it is
                // online, or before the first node of the same status with a larger text.
                // Otherwise it is appended after the last node.
                bool online = node.SelectedImageIndex == 0;
                foreach (System.Windows.Forms.TreeNode current in parent.Nodes)
                {
                    bool currentOnline = current.SelectedImageIndex == 0;
                    if (online && !currentOnline)
                    {
                        parent.Nodes.Insert(current.Index, node);
                        break;
                    }
                    if ((online == currentOnline) && (string.Compare(node.Text, current.Text, true) < 0))
                    {
                        parent.Nodes.Insert(current.Index, node);
                        break;
                    }
                    if (current.NextNode != null)
                    {
                        continue;
                    }
                    parent.Nodes.Add(node);
                    break;
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// With `all` set, the contact is deleted through `SyncManager` and every copy is removed
        /// from every group. Otherwise only the selected copy leaves its group, and if the store
        /// shows that group as its only one, the contact is deleted as well. It returns false if
        /// anything throws.
        /// </summary>
        private bool RemoveSelected(bool all)
        {
            try
            {
                UserConfigStore config = new UserConfigStore(AppState.Profiles.Id);
                if (all)
                {
                    System.Windows.Forms.TreeNode selectedNode = base.SelectedNode;
                    Guid tag = (Guid)selectedNode.Tag;
                    SyncManager.DeleteContact(tag);
                    foreach (System.Windows.Forms.TreeNode group in base.Nodes)
                    {
                        // Walking backwards means `RemoveAt` does not shift the nodes that are
                        // still to be checked.
                        for (int i = group.Nodes.Count - 1; i >= 0; i--)
                        {
                            if (((Guid)group.Nodes[i].Tag) == tag)
                            {
                                group.Nodes.RemoveAt(i);
                            }
                        }
                    }
                    ImPacketSender.SendSessionSnapshot();
                    this.UpdateGroupCounts();
                }
                else
                {
                    System.Windows.Forms.TreeNode selectedNode = base.SelectedNode;
                    System.Windows.Forms.TreeNode parent = selectedNode.Parent;
                    if ((selectedNode == null) || (parent == null))
                    {
                        return true;
                    }
                    NodeData parentTag = (NodeData)parent.Tag;
                    Guid id = (Guid)selectedNode.Tag;
                    if (id != Guid.Empty)
                    {
                        // A contact in exactly one group would be left with none, so it is deleted
                        // rather than detached; with several groups, only this membership is
                        // dropped, in memory and in the store.
                        if (this.CountLinks(id) == 1)
                        {
                            SyncManager.DeleteContact(id);
                        }
                        else
                        {
                            ChannelInfo info = (ChannelInfo)AppState.Profiles.Aliases[id];
                            if (info.Members.Contains(parentTag.Id))
                            {
                                info.Members.Remove(parentTag.Id);
                            }
                            config.SetGroupMember(id, parentTag.Id, false);
                        }
                        parent.Nodes.Remove(selectedNode);
                        ImPacketSender.SendSessionSnapshot();
                        this.UpdateGroupCounts();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reorders the tree once. In the grouped layout, setting `Sorted` to true sorts the roots
        /// and setting it back to false stops automatic sorting, so later inserts keep
        /// `InsertNode`'s order. The default group is then put back at the top. In every layout,
        /// each root's children are regrouped with online contacts first.
        /// </summary>
        private void SortNodes()
        {
            try
            {
                if (this._editMode)
                {
                    base.Sorted = true;
                    base.Sorted = false;
                    foreach (System.Windows.Forms.TreeNode node in base.Nodes)
                    {
                        NodeData tag = (NodeData)node.Tag;
                        if (tag.Id == UserConfigStore.DefaultGroupId)
                        {
                            // A deep clone, children included, is inserted at index 0 and the
                            // original removed. Expansion is not part of the clone, so it is
                            // restored by hand. The loop stops at once because the collection has
                            // changed.
                            System.Windows.Forms.TreeNode copy = (System.Windows.Forms.TreeNode)node.Clone();
                            if (node.IsExpanded)
                            {
                                copy.Expand();
                            }
                            base.Nodes.Insert(0, copy);
                            base.Nodes.Remove(node);
                            break;
                        }
                    }
                }
                else
                {
                    base.Sorted = false;
                }
                foreach (System.Windows.Forms.TreeNode node in base.Nodes)
                {
                    // `SortedList` keys are the node texts, so within each status part the
                    // children come out in the list's key order. Two children with the same text
                    // make `Add` throw before `Clear`, and the outer catch then leaves that group
                    // and the later ones as they were.
                    System.Collections.SortedList online = new System.Collections.SortedList();
                    System.Collections.SortedList others = new System.Collections.SortedList();
                    foreach (System.Windows.Forms.TreeNode child in node.Nodes)
                    {
                        if (child.ImageIndex == 0)
                        {
                            online.Add(child.Text, child);
                        }
                        else
                        {
                            others.Add(child.Text, child);
                        }
                    }
                    node.Nodes.Clear();
                    for (int i = 0; i < online.Count; i++)
                    {
                        node.Nodes.Add((System.Windows.Forms.TreeNode)online.GetByIndex(i));
                    }
                    for (int i = 0; i < others.Count; i++)
                    {
                        node.Nodes.Add((System.Windows.Forms.TreeNode)others.GetByIndex(i));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnBlockClick(object sender, EventArgs args)
        {
            this.SetSelectedState(true);
        }

        private void OnUnblockClick(object sender, EventArgs args)
        {
            this.SetSelectedState(false);
        }

        /// <summary>
        /// Blocks or unblocks the selected contact through `SyncManager` and sets its icon to 5 or
        /// 1, whether or not it is connected. In the grouped layout, when `Members` lists more than
        /// one group, the copies of the contact in the other groups get the same icon.
        /// </summary>
        private void SetSelectedState(bool blocked)
        {
            if ((base.SelectedNode == null) || this.IsRootNode(base.SelectedNode))
            {
                return;
            }
            Guid id = (Guid)base.SelectedNode.Tag;
            if (blocked)
            {
                SyncManager.SetContactEnabled(id, false);
            }
            else
            {
                SyncManager.UnblockContact(id);
            }
            int imageIndex = blocked ? 5 : 1;
            base.SelectedNode.SelectedImageIndex = imageIndex;
            base.SelectedNode.ImageIndex = imageIndex;
            if (!this._editMode)
            {
                return;
            }
            ArrayList members = ((ChannelInfo)AppState.Profiles.Aliases[id]).Members;
            if ((members == null) || (members.Count <= 1))
            {
                return;
            }
            foreach (System.Windows.Forms.TreeNode group in base.Nodes)
            {
                if (members.Contains(((NodeData)group.Tag).Id))
                {
                    foreach (System.Windows.Forms.TreeNode child in group.Nodes)
                    {
                        // `Equals` compares against the boxed `Guid` tag, so a child with a
                        // different tag type simply fails to match instead of throwing.
                        if (id.Equals(child.Tag))
                        {
                            child.SelectedImageIndex = imageIndex;
                            child.ImageIndex = imageIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tag for group roots: the group id and its bare name, without the count suffix that
        /// `UpdateGroupCounts` adds to the displayed text. Contact nodes carry a plain `Guid`
        /// instead.
        /// </summary>
        private class NodeData
        {
            public Guid Id;
            public string Label;
        }

        /// <summary>
        /// Values are cast to image indices for root nodes; only Complete (expanded) and Pending
        /// (collapsed) are used.
        /// </summary>
        private enum LinkState
        {
            Unlinked = 0,
            Linked = 1,
            Partial = 2,
            Complete = 3,
            Pending = 4,
            Highlighted = 5,
        }
    }
}
