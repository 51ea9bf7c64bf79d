using System;
using System.Windows.Forms;

namespace App.Engine.UI
{
    public partial class ChatWindow
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UserProfileNameLabel = new System.Windows.Forms.Label();
            this.f_ChatWindowTextBox = new System.Windows.Forms.RichTextBox();
            this.ContextMenu_ChatWindow = new System.Windows.Forms.ContextMenu();
            this.MenuItem_CopyConversation = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_CopyConversation_Click));
            this.MenuItem_SelectAll = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_SelectAll_Click));
            this.MenuItem_Clear = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_Clear_Click));
            this.MenuItem_Font = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_Font_Click));
            this.WaitingForABLabel = new System.Windows.Forms.Label();
            this.TypingNoticeLabel = new System.Windows.Forms.Label();
            this.f_MessageRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ContextMenu_MessageTextBox = new System.Windows.Forms.ContextMenu();
            this.MenuItem_M_Copy = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_M_Copy_Click));
            this.MenuItem_M_Paste = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_M_Paste_Click));
            this.MenuItem_M_SelectAll = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_M_SelectAll_Click));
            this.MenuItem_M_Clear = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_M_Clear_Click));
            this.MenuItem_M_Separator = new System.Windows.Forms.MenuItem("-");
            this.MenuItem_M_Font = new System.Windows.Forms.MenuItem("", new System.EventHandler(this.MenuItem_M_Font_Click));
            this.tmrLabelColor = new System.Windows.Forms.Timer(this.components);
            this.borderTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrConnection = new System.Windows.Forms.Timer(this.components);
            this.SendMessageButtonTimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // UserProfileNameLabel
            // 
            this.UserProfileNameLabel.Location = new System.Drawing.Point(8, 4);
            this.UserProfileNameLabel.Name = "UserProfileNameLabel";
            this.UserProfileNameLabel.Size = new System.Drawing.Size(488, 20);
            // 
            // f_ChatWindowTextBox
            // 
            this.ContextMenu_ChatWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.MenuItem_CopyConversation, this.MenuItem_SelectAll, this.MenuItem_Clear, this.MenuItem_Font });
            this.f_ChatWindowTextBox.ContextMenu = this.ContextMenu_ChatWindow;
            this.f_ChatWindowTextBox.Location = new System.Drawing.Point(8, 28);
            this.f_ChatWindowTextBox.Name = "f_ChatWindowTextBox";
            this.f_ChatWindowTextBox.ReadOnly = true;
            this.f_ChatWindowTextBox.Size = new System.Drawing.Size(488, 200);
            this.f_ChatWindowTextBox.TabIndex = 1;
            this.f_ChatWindowTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.f_ChatWindowTextBox_LinkClicked);
            this.f_ChatWindowTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolBar1_ButtonClick);
            this.f_ChatWindowTextBox.TextChanged += new System.EventHandler(this.f_ChatWindowTextBox_TextChanged);
            // 
            // WaitingForABLabel, TypingNoticeLabel
            // 
            this.WaitingForABLabel.Location = new System.Drawing.Point(8, 232);
            this.WaitingForABLabel.Name = "WaitingForABLabel";
            this.WaitingForABLabel.Size = new System.Drawing.Size(428, 16);
            this.TypingNoticeLabel.Location = new System.Drawing.Point(8, 248);
            this.TypingNoticeLabel.Name = "TypingNoticeLabel";
            this.TypingNoticeLabel.Size = new System.Drawing.Size(428, 16);
            // 
            // f_MessageRichTextBox
            // 
            this.ContextMenu_MessageTextBox.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.MenuItem_M_Copy, this.MenuItem_M_Paste, this.MenuItem_M_SelectAll, this.MenuItem_M_Clear, this.MenuItem_M_Separator, this.MenuItem_M_Font });
            this.f_MessageRichTextBox.ContextMenu = this.ContextMenu_MessageTextBox;
            this.f_MessageRichTextBox.Location = new System.Drawing.Point(8, 264);
            this.f_MessageRichTextBox.Name = "f_MessageRichTextBox";
            this.f_MessageRichTextBox.Size = new System.Drawing.Size(428, 56);
            this.f_MessageRichTextBox.TabIndex = 0;
            this.f_MessageRichTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyUp);
            this.f_MessageRichTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.f_MessageRichTextBox_MouseDown);
            this.f_MessageRichTextBox.TextChanged += new System.EventHandler(this.f_MessageRichTextBox_TextChanged);
            // 
            // timers
            // 
            this.tmrLabelColor.Tick += new System.EventHandler(this.HideTypingNotice);
            this.borderTimer.Tick += new System.EventHandler(this.borderTimer_Tick);
            this.tmrConnection.Interval = 1000;
            this.tmrConnection.Tick += new System.EventHandler(this.tmrConnection_Tick);
            this.SendMessageButtonTimer.Interval = 1000;
            this.SendMessageButtonTimer.Tick += new System.EventHandler(this.SendMessageButtonTimer_Tick);
            // 
            // ChatWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(504, 328);
            this.Controls.Add(this.f_MessageRichTextBox);
            this.Controls.Add(this.TypingNoticeLabel);
            this.Controls.Add(this.WaitingForABLabel);
            this.Controls.Add(this.f_ChatWindowTextBox);
            this.Controls.Add(this.UserProfileNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ChatWindow";
            this.Activated += new System.EventHandler(this.ChatWindow_Activated);
            this.Load += new System.EventHandler(this.ChatWindow_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChatWindow_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseLeave);
            this.SizeChanged += new System.EventHandler(this.ChatWindow_SizeChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
