/*
 * A Windows Forms chat window for one session with one other user. The constructor loads localized
 * send-button bitmaps and label texts. Outgoing text is shown in the conversation box and passed
 * to the ChatWindowManager singleton along with the user's font settings, and incoming text
 * arrives through ReceiveMessage. The form's background image doubles as a drawn send button,
 * driven by the bSendMessageButton flag and mouse handlers. Timers poll the other party's
 * connection, send typing notices, and flash the window while a new message waits unseen.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Chat.Engine;
using Localization;
using BRINENOR.Common.Utility;
using Engine.Config;


namespace App.Engine.UI
{
    public partial class ChatWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings that hold the chat font name, size, style and colour; ChatWindow_Load replaces
        /// this object each time the form loads, and SendMyMessage creates one if it is still null.
        /// </summary>
        private UserSettings CHATCONFIG = null;
        /// <summary>
        /// Separator written between the sender header and the message body; the constructor
        /// replaces it with the localized text plus "\r\n", and AppendMessage relies on that line
        /// break to split header from body.
        /// </summary>
        private string _glsays = " says:\r\n";
        private System.Windows.Forms.RichTextBox f_ChatWindowTextBox; //[C] conversation text 
        /// <summary>
        /// Session key passed to ChatWindowManager for every sent message and typing notice.
        /// </summary>
        private System.Guid f_SessionID;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenu ContextMenu_ChatWindow; //[C] Right Mouse Button Menu                
        private System.Windows.Forms.MenuItem MenuItem_CopyConversation;
        private System.Windows.Forms.MenuItem MenuItem_Clear;
        private System.Windows.Forms.MenuItem MenuItem_SelectAll;
        private System.Windows.Forms.MenuItem MenuItem_Font;
        private System.Windows.Forms.MenuItem MenuItem_ClearMessageArea;
        private LocalizedStrings language;
        private System.Windows.Forms.ContextMenu ContextMenu_MessageTextBox; //[C] Right Mouse Button Menu for Message Text
        private System.Windows.Forms.MenuItem MenuItem_M_Clear;
        private System.Windows.Forms.MenuItem MenuItem_M_Copy;
        private System.Windows.Forms.MenuItem MenuItem_M_SelectAll;
        private System.Windows.Forms.MenuItem MenuItem_M_Font;
        private System.Windows.Forms.MenuItem MenuItem_M_Separator;
        private System.Windows.Forms.MenuItem MenuItem_M_Paste;
        /// <summary>
        /// Key into AppState.Profiles.Aliases for the other party; read in the constructor and on
        /// every connection tick.
        /// </summary>
        private System.Guid f_ToUserID;
        private System.Windows.Forms.Label UserProfileNameLabel;
        private System.Windows.Forms.Timer tmrLabelColor;
        /// <summary>
        /// Set by Dispose(true) and reported by the IsDisposed method below.
        /// </summary>
        private bool bFormClosed;
        private System.Windows.Forms.Label WaitingForABLabel;
        /// <summary>
        /// True while AppState.Network reports the other party as connected; tmrConnection_Tick
        /// compares against it so the offline label is touched only when the state changes.
        /// </summary>
        private bool bWaitingForAB;
        /// <summary>
        /// Link text handed from the UI-thread click handler to OpenWebBrowser, which runs on its
        /// own thread.
        /// </summary>
        private string sURL;
        /// <summary>
        /// Static, so the sound resource is loaded and pinned once for all chat windows and reused
        /// afterwards.
        /// </summary>
        private static byte[] IMSOund;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// The four bitmaps are swapped in as the form background to show the send button as
        /// disabled, enabled, hovered or pressed.
        /// </summary>
        private System.Drawing.Bitmap imgNotTyping;
        private System.Drawing.Bitmap imgSendHover;
        private System.Drawing.Bitmap imgSendPressed;
        private System.Drawing.Bitmap imgTyping;
        private System.Windows.Forms.RichTextBox f_MessageRichTextBox;
        private System.Windows.Forms.Timer borderTimer;
        private System.Windows.Forms.Timer tmrConnection;
        private System.Windows.Forms.Label TypingNoticeLabel;
        /// <summary>
        /// True while the message box holds non-blank text and the background shows the enabled
        /// button; hover and press handling only react while it is set.
        /// </summary>
        private bool bSendMessageButton;
        /// <summary>
        /// Enabled on each text change; its tick sends one typing notice and then disables itself.
        /// </summary>
        private System.Windows.Forms.Timer SendMessageButtonTimer;
        /// <summary>
        /// Title and Subtitle of the other party's alias, or "?" when the alias is unknown; used in
        /// the typing notice.
        /// </summary>
        private string MyFullName;

        /// <summary>
        /// Any exception during setup is traced and swallowed, so a failure (for example a missing
        /// resource) leaves the window only partly initialised instead of throwing to the caller.
        /// </summary>
        public ChatWindow(System.Guid SessionID, System.Guid ToUserID)
        {
            this.bWaitingForAB = false;
            this.language = LocalizedStrings.Instance();
            this.bSendMessageButton = false;
            this.bFormClosed = false;
            try
            {
                this.f_SessionID = SessionID;
                this.f_ToUserID = ToUserID; //[C] Get UserID of person we are w ith
                // One resource manager over the GraphicContent set serves the icon and all four
                // button bitmaps.
                System.Resources.ResourceManager resBits = new System.Resources.ResourceManager(ResourceNames.GraphicContent, System.Reflection.Assembly.GetExecutingAssembly());
                this.Icon = ((System.Drawing.Icon)(resBits.GetObject(ResourceNames.AppIcon)));
                // Must run before the help provider, labels, menu items and timers below are used,
                // because it creates them.
                InitializeComponent();
                string sLan = "";
                sLan = language.LanguageCode;
                // "DE" and "FR" pick translated button bitmaps; any other language code falls back
                // to the default set.
                if (sLan == "DE")
                {
                    imgSendHover = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonHoverDe));
                    imgSendPressed = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDownDe));
                    imgNotTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDisabledDe));
                    imgTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonUpDe));
                }
                else if (sLan == "FR")
                {
                    imgSendHover = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonHoverFr));
                    imgSendPressed = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDownFr));
                    imgNotTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDisabledFr));
                    imgTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonUpFr));
                }
                else
                {
                    imgSendHover = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonHover));
                    imgSendPressed = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDown));
                    imgNotTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonDisabled));
                    imgTyping = (System.Drawing.Bitmap)(resBits.GetObject(ResourceNames.ImButtonUp));
                }
                // All four bitmaps get the same resolution; if any resource lookup returned null,
                // this throws and the catch ends construction.
                imgTyping.SetResolution(72, 72);
                imgSendHover.SetResolution(72, 72);
                imgNotTyping.SetResolution(72, 72);
                imgSendPressed.SetResolution(72, 72);
                // Starts in the disabled-button state, matching bSendMessageButton being false.
                this.BackgroundImage = imgNotTyping;
                this.helpProvider1.HelpNamespace = AppState.GetHelpUrl() + "008";
                this.helpProvider1.SetShowHelp(this, true);
                this.UserProfileNameLabel.BackColor = System.Drawing.Color.FromArgb(245, 222, 185);
                // Interval in milliseconds; the timer itself is started in ChatWindow_Load.
                tmrLabelColor.Interval = 6000; //[C] 6 Sec
                this.UserProfileNameLabel.Text = this.language.GetImToText();
                this.WaitingForABLabel.Text = this.language.GetImOfflineText();
                string otherLabel = "";
                // For a known alias the display name goes into the header label and Title plus
                // Subtitle into the caption; if the party is already connected the offline label
                // is hidden at once. For an unknown alias the labels keep their generic text.
                if (AppState.Profiles.Aliases.ContainsKey(this.f_ToUserID))
                {
                    ChannelInfo i = (ChannelInfo)AppState.Profiles.Aliases[this.f_ToUserID];
                    otherLabel = i.DisplayName;
                    string myLabel = i.Title + " " + i.Subtitle;
                    MyFullName = myLabel;
                    this.UserProfileNameLabel.Text += otherLabel;
                    this.Text = language.GetImTitle() + myLabel;
                    if (AppState.Network.IsConnected(i.Id))
                    {
                        bWaitingForAB = true;
                        WaitingForABLabel.Visible = false;
                    }
                }
                else
                {
                    MyFullName = "?";
                }
                // Shown only after ShowOverlay is called; HideTypingNotice hides it again.
                this.TypingNoticeLabel.Text = MyFullName + this.language.GetImTypingNotice();
                this._glsays = LocalizedStrings.Instance().GetImSays() + "\r\n";
                this.MenuItem_Font.Text = this.language.GetImFontsColours();
                MenuItem_Clear.Text = language.GetImClear();
                MenuItem_CopyConversation.Text = language.GetImCopy();
                MenuItem_SelectAll.Text = language.GetImSelectAll();
                this.MenuItem_M_Font.Text = this.language.GetImFontsColours();
                MenuItem_M_Clear.Text = language.GetImClear();
                MenuItem_M_Copy.Text = language.GetImCopy();
                MenuItem_M_SelectAll.Text = language.GetImSelectAll();
                MenuItem_M_Paste.Text = language.GetImPaste();
                this.TypingNoticeLabel.Visible = false;
                // Starts the polling that keeps the offline label in step with the other party's
                // connection.
                tmrConnection.Enabled = true;
            }
            catch (System.Exception e)
            {
                Trace.WriteLine("9073: Can't Create Chat Window: " + e.ToString());
            }
        }
        /// <summary>
        /// bFormClosed is set only on the disposing path, after the designer components are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                bFormClosed = true;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Runs from button1_MouseDown, not as a Click handler. Text that is empty or just one line
        /// break is ignored; otherwise one trailing "\r\n" is cut, so "hi\r\n" is sent as "hi".
        /// </summary>
        private void button1_Click()
        {
            if (f_MessageRichTextBox.Text.Length > 0)
            {
                if (f_MessageRichTextBox.Text != "\r\n" && f_MessageRichTextBox.Text != "\n")
                {
                    // Header of the form "Title [Subtitle]" from the local profile, followed by
                    // the localized separator and the body.
                    string myMessageFormat = AppState.Profiles.Title + " [" + AppState.Profiles.Subtitle + "]";
                    string c = f_MessageRichTextBox.Text;
                    if (f_MessageRichTextBox.Text.EndsWith("\r\n"))
                    {
                        c = f_MessageRichTextBox.Text.Substring(0, f_MessageRichTextBox.Text.Length - 2);
                    }
                    string FullMessage = myMessageFormat + _glsays + c;
                    // Shown locally before sending; clearing the box afterwards raises TextChanged
                    // while the flag is still true, which restores the disabled-button image and
                    // clears the flag.
                    AppendMessage(FullMessage);
                    SendMyMessage(FullMessage);
                    f_MessageRichTextBox.Clear();
                }
            }
            bSendMessageButton = false;
        }
        /// <summary>
        /// Fills in defaults for missing font settings before handing the message to the manager:
        /// size 0 or less becomes 10, an empty name becomes the sans serif default and an empty
        /// colour becomes Black. The inner catch traces settings or send failures; the outer one
        /// traces a failure to get the manager.
        /// </summary>
        private void SendMyMessage(string ReceivedMessage)
        {
            try
            {
                ChatWindowManager eCallComponent = ChatWindowManager.GetInstance();
                LogMe("IM: My Chat Window Session [Sending Message] is: " + f_SessionID.ToString());
                try
                {
                    if (CHATCONFIG == null)
                    {
                        CHATCONFIG = new UserSettings();
                    }
                    string FontName = CHATCONFIG.IMFontType;
                    float FontSize = CHATCONFIG.IMFontSize;
                    if (FontSize <= 0)
                        FontSize = 10;
                    // FontStyle flags render as text such as "Bold, Italic", which is what the
                    // receiving side gets.
                    string FontStyle = GetFontStyle().ToString();
                    if (FontStyle.Length <= 0)
                        FontStyle = "Regular";
                    string Color = CHATCONFIG.IMFontColour;
                    if (FontName.Length <= 0)
                        FontName = "Microsoft Sans Serif";
                    if (Color.Length <= 0)
                        Color = "Black";
                    eCallComponent.SendChatMessage(f_SessionID, ReceivedMessage, FontName, FontSize, Color, FontStyle);
                }
                catch (System.Exception e)
                {
                    Trace.WriteLine("9069: " + e.ToString());
                }
            }
            catch (System.Exception e)
            {
                Trace.WriteLine("9074: Exception Sending IM Message: " + e.ToString());
            }
        }
        private void PreMessageTextBox_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void PreMessageTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Non-blank text switches to the enabled-button image once (the flag prevents repeated
        /// assignment) and arms the typing-notice timer; empty text switches back. Text that is
        /// only a line break changes neither the image nor the flag.
        /// </summary>
        private void f_MessageRichTextBox_TextChanged(object sender, System.EventArgs e)
        {
            int iLen = f_MessageRichTextBox.Text.Length;
            if (iLen > 0)
            {
                if (f_MessageRichTextBox.Text != "\r\n" && f_MessageRichTextBox.Text != "\n")
                {
                    if (bSendMessageButton == false)
                    {
                        this.BackgroundImage = imgTyping;
                        bSendMessageButton = true;
                    }
                    SendMessageButtonTimer.Enabled = true;
                }
            }
            else
            {
                if (bSendMessageButton == true)
                {
                    this.BackgroundImage = imgNotTyping;
                    bSendMessageButton = false;
                }
            }
        }
        private void PreMessageTextBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        public void ShowOverlay()
        {
            TypingNoticeLabel.Visible = true;
        }
        /// <summary>
        /// The argument must be a string; any other type fails the cast before the try and throws
        /// to the caller, while null fails inside the try and is only traced. The user is alerted
        /// with a sound and window flashing only when the window is minimized, hidden, or neither
        /// the form nor either text box has focus; the text is appended in every non-empty case.
        /// </summary>
        public void ReceiveMessage(object oString)
        {
            string sRef = (string)oString;
            try
            {
                if (sRef.Length > 0)
                {
                    Boolean bNotify = false;
                    FormWindowState fws = this.WindowState;
                    if ((fws == FormWindowState.Minimized) || (this.Visible == false) ||
                      ((this.Focused == false && f_MessageRichTextBox.Focused == false && f_ChatWindowTextBox.Focused == false)))
                    {
                        bNotify = true;
                    }
                    if (bNotify == true)
                    {
                        try
                        {
                            // A fresh settings object is read on each alert, so a change to the
                            // sound setting takes effect on the next message.
                            UserSettings q = new UserSettings();
                            if (q.PlayIMSound > 0)
                            {
                                System.Resources.ResourceManager resBits = new System.Resources.ResourceManager(ResourceNames.GraphicContent,
                                  System.Reflection.Assembly.GetExecutingAssembly());
                                if (IMSOund == null)
                                {
                                    // kept and pinned: the asynchronous playback reads it after PlaySound returns
                                    IMSOund = (byte[])resBits.GetObject(ResourceNames.ImSound);
                                    System.Runtime.InteropServices.GCHandle.Alloc(IMSOund, System.Runtime.InteropServices.GCHandleType.Pinned);
                                }
                                // Plays from the in-memory buffer asynchronously, so the call
                                // returns without waiting for the sound to end.
                                NativeMethods.PlaySound(IMSOund, System.IntPtr.Zero,
                                  NativeMethods.SoundFlags.Memory | NativeMethods.SoundFlags.Async);
                            }
                        }
                        catch (System.Exception exc)
                        {
                            Trace.WriteLine("9075: Exception Trying to play a sound (on New IM Text): " + exc);
                        }
                        // Flashes every 300 ms until one of the activation, focus or click
                        // handlers disables the timer.
                        borderTimer.Interval = 300;
                        borderTimer.Enabled = true;
                    }
                    AppendMessage(sRef);
                }
            }
            catch (System.Exception ei)
            {
                Trace.WriteLine("0000: Exception in IncomingString(): " + ei);
            }
        }
        /// <summary>
        /// Splits the text at its first "\r\n": the header line is appended with no indent and the
        /// rest with a 10-pixel indent. For "A says:\r\nhi", a "\r\n" is first added to the end,
        /// then the first line break found is at index 7, so pos is 9, first is "A says:\r\n" and
        /// second is "hi\r\n".
        /// </summary>
        public void AppendMessage(object oString)
        {
            String SomeoneTypedString = (string)oString;
            try
            {
                if (SomeoneTypedString.Length > 0)
                {
                    if (!SomeoneTypedString.EndsWith("\r\n"))
                    {
                        SomeoneTypedString = SomeoneTypedString + "\r\n";
                    }
                    int pos = SomeoneTypedString.IndexOf("\r\n", 0, SomeoneTypedString.Length - 1);
                    pos = pos + 2;
                    // SelectionIndent set at the end of the box applies to the text appended next,
                    // which is why each indent is set before its AppendText call.
                    this.f_ChatWindowTextBox.SelectionIndent = 0;
                    string first = SomeoneTypedString.Substring(0, pos);
                    string second = SomeoneTypedString.Substring(pos, SomeoneTypedString.Length - pos);
                    // Only the header is rewritten, so a header written with the English, French
                    // or German separator is shown with this user's localized word, while the same
                    // words inside the body stay untouched.
                    first = first.Replace(" says:", this.language.GetImSays());
                    first = first.Replace(" dit:", this.language.GetImSays());
                    first = first.Replace(" sagt:", this.language.GetImSays());
                    this.f_ChatWindowTextBox.AppendText(first);
                    this.f_ChatWindowTextBox.SelectionIndent = 10;
                    this.f_ChatWindowTextBox.AppendText(second);
                }
            }
            catch (System.Exception ec)
            {
                this.LogMe(
                  "IM: Error adding new chat string: " + SomeoneTypedString +
                  " Exception: " + ec.ToString()
                  );
            }
        }
        /// <summary>
        /// Hides the inherited IsDisposed property with a method that reports the flag set in
        /// Dispose(true); a caller holding a Form reference still gets the base property.
        /// </summary>
        public new bool IsDisposed()
        {
            return this.bFormClosed;
        }
        /// <summary>
        /// Enter without Ctrl sends, and Ctrl+Enter leaves a line break in the box. On the way,
        /// each '\n' is removed, so "\nhi\nthere\n" is sent as "hithere"; '\r' characters are not
        /// removed. Here the message is sent before it is shown, the reverse order of
        /// button1_Click.
        /// </summary>
        private void MessageTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (((e.KeyCode == Keys.Enter)) && (e.Control == false))
            {
                try
                {
                    string MessageString = f_MessageRichTextBox.Text;
                    char[] d = new char[1];
                    d[0] = '\n';
                    MessageString = MessageString.TrimStart(d);
                    MessageString = MessageString.TrimEnd(d);
                    MessageString = MessageString.Replace("\n", "");
                    if (MessageString.Length > 0)
                    {
                        string myMessageFormat = AppState.Profiles.Title + " [" + AppState.Profiles.Subtitle + "]";
                        string FullMessage = myMessageFormat + _glsays + MessageString;
                        SendMyMessage(FullMessage);
                        AppendMessage(FullMessage);
                    }
                    // Flag is cleared before Clear, so the TextChanged raised by clearing finds it
                    // false and leaves the image alone.
                    this.BackgroundImage = imgNotTyping;
                    bSendMessageButton = false;
                    f_MessageRichTextBox.Clear();
                }
                catch (System.Exception)
                {
                    this.BackgroundImage = imgNotTyping;
                    bSendMessageButton = false;
                    f_MessageRichTextBox.Clear();
                }
            }
        }
        private void MenuItem_CopyConversation_Click(object sender, System.EventArgs e)
        {
            f_ChatWindowTextBox.Copy();
        }
        private void MenuItem_SelectAll_Click(object sender, System.EventArgs e)
        {
            f_ChatWindowTextBox.SelectAll();
        }
        /// <summary>
        /// Stops flashing and shows the conversation context menu items only when there is
        /// conversation text to act on.
        /// </summary>
        private void ToolBar1_ButtonClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            borderTimer.Enabled = false;
            bool MSV = false;
            if (this.f_ChatWindowTextBox.Text.Length > 0)
            {
                MSV = true;
            }
            else
            {
                MSV = false;
            }
            foreach (System.Windows.Forms.MenuItem mi in this.ContextMenu_ChatWindow.MenuItems)
            {
                mi.Visible = MSV;
            }
        }
        private void MenuItem10_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Opens a font dialog prefilled from the stored settings; a failure while prefilling is
        /// traced and the dialog opens with its defaults. The chosen font and colour go to both
        /// text boxes and are written back into CHATCONFIG, which SendMyMessage reads for later
        /// messages.
        /// </summary>
        private void MenuItem_Font_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FontDialog f = new FontDialog();
            f.ShowColor = true;
            try
            {
                f.Font = new System.Drawing.Font(CHATCONFIG.IMFontType, CHATCONFIG.IMFontSize, GetFontStyle());
                f.Color = System.Drawing.Color.FromName(CHATCONFIG.IMFontColour);
            }
            catch (System.Exception ec)
            {
                Trace.WriteLine("9068: " + ec.ToString());
            }
            f.ShowDialog();
            // A new Font is built from the dialog's name, size and style and shared by both boxes.
            System.Drawing.Font currentf = new System.Drawing.Font(f.Font.Name, f.Font.Size, f.Font.Style);
            f_ChatWindowTextBox.Font = currentf;
            f_MessageRichTextBox.Font = currentf;
            f_ChatWindowTextBox.ForeColor = f.Color;
            f_MessageRichTextBox.ForeColor = f.Color;
            CHATCONFIG.IMFontStyle = f.Font.Style.ToString();
            CHATCONFIG.IMFontType = f.Font.Name;
            // Color.Name gives a known colour's name, or a hex ARGB string for any other colour.
            CHATCONFIG.IMFontColour = f.Color.Name;
            CHATCONFIG.IMFontSize = f.Font.Size;
        }
        private void MenuItem_Clear_Click(object sender, System.EventArgs e)
        {
            this.f_ChatWindowTextBox.Clear();
        }
        private void MenuItem_M_Clear_Click(object sender, System.EventArgs e)
        {
            f_MessageRichTextBox.Clear();
        }
        private void MenuItem_M_Copy_Click(object sender, System.EventArgs e)
        {
            f_MessageRichTextBox.Copy();
        }
        private void MenuItem_M_SelectAll_Click(object sender, System.EventArgs e)
        {
            f_MessageRichTextBox.SelectAll();
        }
        private void MenuItem_M_Font_Click(object sender, System.EventArgs e)
        {
            // The message box menu shares the conversation box's font dialog and its effects on
            // both boxes.
            this.MenuItem_Font_Click(sender, e);
        }
        private void MenuItem_M_Paste_Click(object sender, System.EventArgs e)
        {
            f_MessageRichTextBox.Paste();
        }
        /// <summary>
        /// Turns the stored style text into flags by case-insensitive substring checks, so "Bold,
        /// Italic" gives Bold | Italic and an empty string gives Regular. Regular is zero, so it
        /// adds nothing when combined with the others.
        /// </summary>
        private System.Drawing.FontStyle GetFontStyle()
        {
            string sFStyle = CHATCONFIG.IMFontStyle;
            if (sFStyle.Length <= 0)
                sFStyle = "Regular";
            System.Drawing.FontStyle fontStyle = new System.Drawing.FontStyle();
            if (sFStyle.ToUpper().IndexOf("REGULAR", 0, sFStyle.Length) >= 0)
            {
                fontStyle = System.Drawing.FontStyle.Regular;
            }
            if (sFStyle.ToUpper().IndexOf("BOLD", 0, sFStyle.Length) >= 0)
            {
                fontStyle = fontStyle | System.Drawing.FontStyle.Bold;
            }
            if (sFStyle.ToUpper().IndexOf("ITALIC", 0, sFStyle.Length) >= 0)
            {
                fontStyle = fontStyle | System.Drawing.FontStyle.Italic;
            }
            if (sFStyle.ToUpper().IndexOf("STRIKEOUT", 0, sFStyle.Length) >= 0)
            {
                fontStyle = fontStyle | System.Drawing.FontStyle.Strikeout;
            }
            if (sFStyle.ToUpper().IndexOf("UNDERLINE", 0, sFStyle.Length) >= 0)
            {
                fontStyle = fontStyle | System.Drawing.FontStyle.Underline;
            }
            return fontStyle;
        }
        /// <summary>
        /// Starts the label timer and reloads settings, then applies the stored font only when a
        /// font name is stored; a stored size of zero or less makes the Font constructor throw,
        /// which is traced and leaves the designer fonts in place.
        /// </summary>
        private void ChatWindow_Load(object sender, System.EventArgs e)
        {
            try
            {
                tmrLabelColor.Start();
                CHATCONFIG = new UserSettings();
                string FontName = CHATCONFIG.IMFontType;
                string sColor = CHATCONFIG.IMFontColour;
                if (sColor.Length <= 0)
                    sColor = "Black";
                float FontSize = CHATCONFIG.IMFontSize;
                if (FontName.Length > 0)
                {
                    System.Drawing.Font myFont = new
                      System.Drawing.Font(FontName, FontSize, GetFontStyle());
                    f_ChatWindowTextBox.ForeColor = System.Drawing.Color.FromName(sColor);
                    f_MessageRichTextBox.ForeColor = System.Drawing.Color.FromName(sColor);
                    f_ChatWindowTextBox.Font = myFont;
                    f_MessageRichTextBox.Font = myFont;
                }
            }
            catch (System.Exception ec)
            {
                Trace.WriteLine("9069: " + ec.ToString());
            }
        }
        /// <summary>
        /// Moves the caret to the end, scrolls the conversation to it, then returns focus to the
        /// message box, so each appended message comes into view while typing continues in the
        /// input box.
        /// </summary>
        private void f_ChatWindowTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.f_ChatWindowTextBox.SelectionStart = f_ChatWindowTextBox.TextLength;
                this.f_ChatWindowTextBox.Focus();
                f_ChatWindowTextBox.ScrollToCaret();
                this.f_MessageRichTextBox.Focus();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Updates the offline label only when the connection state differs from bWaitingForAB; an
        /// alias table that is null or lacks this user leaves everything unchanged.
        /// </summary>
        private void tmrConnection_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (AppState.Profiles.Aliases != null)
                {
                    if (AppState.Profiles.Aliases.ContainsKey(this.f_ToUserID))
                    {
                        ChannelInfo myUser = (ChannelInfo)AppState.Profiles.Aliases[this.f_ToUserID];
                        if (!AppState.Network.IsConnected(myUser.Id))
                        {
                            if (bWaitingForAB == true)
                            {
                                bWaitingForAB = false;
                                WaitingForABLabel.Visible = true;
                                WaitingForABLabel.Visible = true;
                            }
                        }
                        else
                        {
                            if (bWaitingForAB == false)
                            {
                                bWaitingForAB = true;
                                WaitingForABLabel.Visible = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception errx)
            {
                Trace.WriteLine("0000: Error on Timer in Chat Window: " + errx.ToString());
            }
        }
        private void SettingsButton_Click(object sender, System.EventArgs e)
        {
        }
        private void UserProfileNameLabel_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Only while the button is enabled: inside the rectangle from x 445 to 495 and y 265 to
        /// 319 (client coordinates, exclusive bounds) the hover image is shown, elsewhere the
        /// enabled image. Errors are ignored.
        /// </summary>
        private void ChatWindow_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int cx = e.X;
                int cyabs = e.Y;
                if (this.bSendMessageButton == true)
                {
                    if (cx > 444 && cx < 444 + 52 &&
                      cyabs > 264 && cyabs < 264 + 56)
                    {
                        this.BackgroundImage = imgSendHover;
                    }
                    else
                    {
                        this.BackgroundImage = imgTyping;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// A press inside the same rectangle while the button is enabled shows the pressed image
        /// and sends at once, without waiting for the mouse button to be released.
        /// </summary>
        private void button1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int cx = e.X;
                int cyabs = e.Y;
                if (bSendMessageButton == true &&
                  cx > 444 && cx < 444 + 52 &&
                  cyabs > 264 && cyabs < 264 + 56)
                {
                    this.BackgroundImage = imgSendPressed;
                    this.button1_Click();
                }
            }
            catch { }
        }
        /// <summary>
        /// Restores the image that matches the flag: enabled while text is pending, otherwise
        /// disabled.
        /// </summary>
        private void button1_MouseLeave(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bSendMessageButton == true)
            {
                this.BackgroundImage = imgTyping;
                return;
            }
            this.BackgroundImage = imgNotTyping;
        }
        private void button1_MouseLeave2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bSendMessageButton == true)
            {
                this.BackgroundImage = imgTyping;
                return;
            }
            this.BackgroundImage = imgNotTyping;
        }
        /// <summary>
        /// Shows the disabled image but leaves the flag set, so the next MouseMove over the form
        /// brings back the enabled or hover image.
        /// </summary>
        private void f_MessageRichTextBox_MouseLeave(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (bSendMessageButton == true)
                {
                    this.BackgroundImage = imgNotTyping;
                }
            }
            catch { }
        }
        /// <summary>
        /// Each tick calls NativeMethods.FlashWindow with true and then false.
        /// </summary>
        private void borderTimer_Tick(object sender, System.EventArgs e)
        {
            NativeMethods.FlashWindow(this.Handle, true);
            NativeMethods.FlashWindow(this.Handle, false);
        }
        /// <summary>
        /// Activation stops flashing unless the window is still minimized.
        /// </summary>
        private void ChatWindow_Activated(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                borderTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Restoring from minimized counts as seeing the message and stops flashing.
        /// </summary>
        private void ChatWindow_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                borderTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Stores the link in sURL and opens it on a new thread, so launching the handler does not
        /// block the UI thread.
        /// </summary>
        private void f_ChatWindowTextBox_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            try
            {
                sURL = e.LinkText;
                sURL.Replace("%", "%25");
                sURL.Replace("&", "%26");
                Thread lt1 = new Thread(new System.Threading.ThreadStart(this.OpenWebBrowser));
                lt1.Start();
            }
            catch (System.Exception ec)
            {
                Trace.WriteLine("9076: Failed to Open Webbrowser: " + sURL + " Error: " + ec.ToString());
            }
        }
        private void OpenWebBrowser()
        {
            if (sURL.Length > 0)
            {
                try
                {
                    System.Uri uri;
                    if (!System.Uri.TryCreate(sURL, System.UriKind.Absolute, out uri) && !System.Uri.TryCreate("http://" + sURL, System.UriKind.Absolute, out uri) ||
                      uri.Scheme != System.Uri.UriSchemeHttp && uri.Scheme != System.Uri.UriSchemeHttps &&
                      uri.Scheme != System.Uri.UriSchemeFtp && uri.Scheme != System.Uri.UriSchemeMailto)
                    {
                        return;
                    }
                    System.Diagnostics.Process.Start(uri.OriginalString);
                }
                catch (System.Exception exc)
                {
                    Trace.WriteLine("9076: Failed to Open Webbrowser: " + sURL + " Error: " + exc.ToString());
                }
            }
            return;
        }
        private void OnFormsTimer(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                borderTimer.Enabled = false;
            }
        }
        /// <summary>
        /// Entering the form, or clicking either text box below, stops flashing even when
        /// minimized.
        /// </summary>
        private void ChatWindow_Enter(object sender, System.EventArgs e)
        {
            borderTimer.Enabled = false;
        }
        private void f_ChatWindowTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            borderTimer.Enabled = false;
        }
        private void f_MessageRichTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            borderTimer.Enabled = false;
        }
        /// <summary>
        /// Counterpart of ShowOverlay; hides the typing notice.
        /// </summary>
        private void HideTypingNotice(object sender, System.EventArgs e)
        {
            this.TypingNoticeLabel.Visible = false;
        }
        /// <summary>
        /// Sends one typing notice for the session and disables the timer until the next text
        /// change enables it again.
        /// </summary>
        private void SendMessageButtonTimer_Tick(object sender, System.EventArgs e)
        {
            ChatWindowManager manager = ChatWindowManager.GetInstance();
            manager.SendTypingMessage(f_SessionID);
            SendMessageButtonTimer.Enabled = false;
            return;
        }
        /// <summary>
        /// Has an empty body, so the messages passed from SendMyMessage and AppendMessage are
        /// dropped.
        /// </summary>
        private void LogMe(string msg)
        {
        }
    }
}
