namespace App.Engine.UI
{
    using System.Windows.Forms;

    internal partial class PersonTree
    {
        internal enum EditResult
        {
            Accepted = 0,
            Rejected = 1,
        }

        private void InitializeMenu()
        {
            this._contextMenu = new ContextMenu();
            this._chatItem = new MenuItem("", new System.EventHandler(this.OnChatClick));
            this._chatSeparator = new MenuItem("-");
            this._blockItem = new MenuItem("", new System.EventHandler(this.OnBlockClick));
            this._unblockItem = new MenuItem("", new System.EventHandler(this.OnUnblockClick));
            this._deleteItem = new MenuItem("", new System.EventHandler(this.OnDeleteClick));
            this._removeFromGroupItem = new MenuItem("", new System.EventHandler(this.OnRemoveFromGroupClick));
            this._copyToItem = new MenuItem("");
            this._moveToItem = new MenuItem("");
            this._deleteSeparator = new MenuItem("-");
            this._renameGroupItem = new MenuItem("", new System.EventHandler(this.OnRenameClick));
            this._deleteGroupItem = new MenuItem("", new System.EventHandler(this.OnDeleteGroupClick));
            this._groupSeparator = new MenuItem("-");
            this._groupViewItem = new MenuItem("", new System.EventHandler(this.OnGroupViewClick));
            this._listViewItem = new MenuItem("", new System.EventHandler(this.OnListViewClick));
            this._contextMenu.MenuItems.AddRange(new MenuItem[] {
                this._chatItem, this._chatSeparator, this._blockItem, this._unblockItem, this._deleteItem,
                this._removeFromGroupItem, this._copyToItem, this._moveToItem, this._deleteSeparator,
                this._renameGroupItem, this._deleteGroupItem, this._groupSeparator, this._groupViewItem, this._listViewItem });
            this._contextMenu.Popup += new System.EventHandler(this.OnContextMenuPopup);
            this.ContextMenu = this._contextMenu;
            this.AllowDrop = true;
        }
    }
}
