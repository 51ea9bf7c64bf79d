using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using BRINENOR.Common.Utility;

namespace App.Engine.UI
{
	public class NotificationPopup : Form
	{
		public enum PopupState
		{
			Hidden    = 3,
			FadingOut = 2,
			FadingIn  = 1,
			Showing   = 0
		}

		private EventHandler balloonClick;
		
		private static Queue _popups;		// messages waiting to be shown
		private static NotificationPopup _popup;		// current popup

		private PopupState _state  = PopupState.Hidden;		// current state of this popup

		private Label   labelMessage;
		private System.Windows.Forms.Timer   timerTick;

		private int     _waitTimeoutTickSize  = 0;       // number of ms between animation steps
		private double  _fadeStepSize	      = 0.1;	// amount to change the opacity at each interation of the animation
		private int     _waitTimeoutMax       = 5000;    // total time to show
		private double  _opacityMax           = 0.9;    // Maximum opacity to fade in
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBoxGraphic;
		private Bitmap                          backgroundBmp;

		/// <summary>
		/// Static constructor for popup class
		/// </summary>
		static NotificationPopup()
		{
			_popups = new Queue( 5 );
		}
	
		/// <summary>
		/// Popup window class private constructor - this class cannot be directly instantiated
		/// </summary>
		private NotificationPopup()
		{
			balloonClick = null;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Show();
			Opacity = 0;

			ResourceManager skinImages   = new ResourceManager("sdapp.skinsImages", Assembly.GetExecutingAssembly());
			backgroundBmp = (Bitmap)skinImages.GetObject( "aboutBack.bmp" );

			Rectangle r = Screen.PrimaryScreen.WorkingArea;
			int popup_x = r.Right - backgroundBmp.Width - 17;
			int popup_y = r.Bottom - backgroundBmp.Height;

			SetBounds(popup_x, popup_y, backgroundBmp.Width, backgroundBmp.Height );

			_waitTimeoutTickSize  = timerTick.Interval;
			_fadeStepSize         = 0.1;
			_opacityMax           = 0.9;
			_waitTimeoutMax       = 5000;

			_state = PopupState.Hidden;
		}
	
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		/// <remarks>
		/// The contents of this method may not be modified by the 
		/// code editor.  The only way to modify the contents of this
		/// method is with the Forms Designer.
		/// </remarks>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelMessage = new System.Windows.Forms.Label();
			this.timerTick = new System.Windows.Forms.Timer(this.components);
			this.pictureBoxGraphic = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.labelMessage.Location = new System.Drawing.Point(17, 36);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(146, 48);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerTick
			// 
			this.timerTick.Interval = 200;
			this.timerTick.Tick += new System.EventHandler(this.timerTick_Tick);
			// 
			// pictureBoxGraphic
			// 
			this.pictureBoxGraphic.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxGraphic.Location = new System.Drawing.Point(166, 4);
			this.pictureBoxGraphic.Name = "pictureBoxGraphic";
			this.pictureBoxGraphic.Size = new System.Drawing.Size(12, 11);
			this.pictureBoxGraphic.TabIndex = 1;
			this.pictureBoxGraphic.TabStop = false;
			this.pictureBoxGraphic.Click += new System.EventHandler(this.pictureBoxGraphic_Click);
			// 
			// Popup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(180, 120);
			this.Controls.Add(this.pictureBoxGraphic);
			this.Controls.Add(this.labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Popup";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.TransparencyKey = System.Drawing.SystemColors.Control;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Popup_Paint);
			this.DoubleClick += new System.EventHandler(this.HandleBalloonClick);
			this.labelMessage.DoubleClick += new System.EventHandler(this.HandleBalloonClick);
			this.ResumeLayout(false);

		}
		#endregion

		private void HandleBalloonClick(object sender, EventArgs e)
		{
			if (balloonClick != null)
				balloonClick(sender, e);
		}

		private void timerTick_Tick(object sender, EventArgs e)
		{
			this.timerTick.Stop();		// stop the timer, the subsequent functions will restart it as needed

			switch ( _state )
			{
				case PopupState.FadingOut:		// fade out state - when done the popup is hidden again
					this.timerTick.Interval = this._waitTimeoutTickSize;
					Opacity	-= _fadeStepSize;

					if ( Opacity <= 0 )				// cannot be less then zero
						this._state = PopupState.Hidden;

					this.timerTick.Start();			// start the tick again
					break;
				case PopupState.FadingIn:		// fade in state
					this.timerTick.Interval = this._waitTimeoutTickSize;
					Opacity += this._fadeStepSize;

					// check for complete of fade in
					if ( Opacity >= _opacityMax )
						_state = PopupState.Showing;

					this.timerTick.Start();			// start the tick again
					break;
				case PopupState.Showing:					// wait state
					// go to the fade out state
					this._state = PopupState.FadingOut;
					this.timerTick.Interval = this._waitTimeoutMax;

					this.timerTick.Start();			// start the tick again
					break;
				case PopupState.Hidden:					// not showing state
					Opacity = 0;
					Hide();

					Object syncLockPopups = NotificationPopup._popups.SyncRoot;

					Monitor.Enter( syncLockPopups );
					try
					{
						if ( NotificationPopup._popups.Count > 0 )		// more popups in queue?
						{
							QueuedMessage Setting = (QueuedMessage)NotificationPopup._popups.Dequeue();

							// set up the timer
							this._state = PopupState.FadingIn;
							Show();

							this.labelMessage.Text = Setting.Text;

							if (Setting.Callback != null)
							{
								this.balloonClick = Setting.Callback;
							}
							else
							{
								balloonClick = null;
							}

							this.timerTick.Start();
						}
					}          
					finally
					{
						Monitor.Exit(syncLockPopups);
					}
					break;
				default:	// undefined state - this should never happen

					break;
			}
		}

		#region Popup thread

		private static void PopupThread()
		{
			try
			{
				bool create_window = false;
				Object syncLockPopup = NotificationPopup._popups.SyncRoot;

				Monitor.Enter( syncLockPopup );
				try
				{
					if ( NotificationPopup._popup == null )
					{
						NotificationPopup._popup = new NotificationPopup();

						// start the tick
						NotificationPopup._popup.timerTick.Start();
						create_window = true;
					}
				}          
				finally
				{
					Monitor.Exit(syncLockPopup);
				}

				if ( create_window )
					Application.Run();
			}
			catch (Exception ex)
			{
				Trace.WriteLine( "9048: " + ex.ToString() );
			}
		}

		#endregion

		/// <summary>
		/// General interface to use this popup.  queues the message for show.  If necessary,
		/// creates the new popup window and thread.
		/// </summary>
		/// <param name="message"></param>
		public static void ShowMessage( string message )
		{
			// if the popup message thread has not been started, start it
			if ( NotificationPopup._popup == null )
			{
				Thread t = new Thread( new ThreadStart( PopupThread ) );
				t.IsBackground = true;
				t.Start();
			}

			// queue up this message
			QueuedMessage x;
			Object syncLock  = NotificationPopup._popups.SyncRoot;		// lock the popup queue

			Monitor.Enter( syncLock );

			try
			{
				x = new QueuedMessage();

				x.Text = message;
				x.Callback = null;

				NotificationPopup._popups.Enqueue( x );

				// start this popup if necessary
				if ( NotificationPopup._popup != null && 
					 NotificationPopup._popup._state == PopupState.Hidden && 
					 !NotificationPopup._popup.timerTick.Enabled )
				{
					// get ready for the message, have an asynchronous invoke since this can happen on any thread
					NotificationPopup._popup.BeginInvoke(new SimpleCallback(NotificationPopup._popup.timerTick.Start));
				}
			}
			finally
			{
				Monitor.Exit(syncLock);
			}

			return;
		}

		public static void ShowMessage( string message, EventHandler clicked )
		{
			// if the popup message thread has not been started, start it
			if ( NotificationPopup._popup == null )
			{
				Thread t = new Thread( new ThreadStart( PopupThread ) );
				t.IsBackground = true;
				t.Start();
			}

			// queue up this message
			QueuedMessage x;
			Object syncLock  = NotificationPopup._popups.SyncRoot;		// lock the popup queue

			Monitor.Enter( syncLock );
			try
			{

				x = new QueuedMessage();

				x.Text = message;
				x.Callback = clicked;
				NotificationPopup._popups.Enqueue( x );

				// start this popup if necessary
				if ( NotificationPopup._popup != null && 
					 NotificationPopup._popup._state == PopupState.Hidden && 
					 !NotificationPopup._popup.timerTick.Enabled )
				{
					// get ready for the message, have an asynchronous invoke since this can happen on any thread
					NotificationPopup._popup.BeginInvoke(new SimpleCallback(NotificationPopup._popup.timerTick.Start));
				}
			}
			finally
			{
				Monitor.Exit( syncLock );
			}

			return;
		}

		/// <summary>
		/// Add the background image on the paint event.  Yes, it would be nearly as easy to do this
		/// as a PictureBox, but this is just plain fun, und macht mehr spass, aber nicht viel mehr!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Popup_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if ( backgroundBmp != null )
			{
				TopMost = true;		// force the top most on every paint :(

				backgroundBmp.MakeTransparent( backgroundBmp.GetPixel( 0,0 ));

				e.Graphics.DrawImage( backgroundBmp, 0,0 );
			}
		}

		private void pictureBoxGraphic_Click(object sender, System.EventArgs e)
		{
			// interrupt any current display
			this._state = PopupState.Hidden;
			Opacity = 0;
			Hide();
		}

		private class QueuedMessage
		{
			public string Text;
			public EventHandler Callback;
		}
	}
}
