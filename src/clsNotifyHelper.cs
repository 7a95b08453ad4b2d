/*
 * Runs a system tray icon with a Show, Hide and Exit menu and shows balloon messages. The timed
 * DisplayBalloon overload clears the shared click flag and shows the balloon. It then raises a
 * private event whose single handler polls that flag, so the call does not return until the icon
 * or balloon is clicked. Exit hides and disposes the icon, shuts down the objects held by Program
 * and DataAccess, and ends the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace AlertEngine
{
    public class clsNotifyHelper
    {
        #region "Notification Icon" related variables
        private NotifyIcon notificationIcon;
        /// <summary>
        /// Written by both click handlers and polled by NotifyOnClickHandler.
        /// </summary>
        private bool isBalloonTipClicked;
        public delegate void NotifyOnClick();
        /// <summary>
        /// Its one subscriber, added in the constructor, is the wait loop; raising the event runs
        /// that loop on the caller's thread.
        /// </summary>
        private event NotifyOnClick notifyOnClickEvent;
        /// <summary>
        /// Relative path, resolved against the working directory whenever an Icon is created from
        /// it.
        /// </summary>
        private string ServiceAgentIconFileName = "AlertEngine.ico";
        private string NotificaitonBalloonTitle = "Nesper Alert Engine";
        #endregion

        #region "Context menu" related variables
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuShow;
        private ToolStripMenuItem mnuHide;
        #endregion

        public clsNotifyHelper()
        {
            //Initialize "notificationIcon" object
            notificationIcon = new System.Windows.Forms.NotifyIcon();
            notificationIcon.Text = NotificaitonBalloonTitle;
            // Throws if the icon file cannot be opened, so construction fails without it.
            notificationIcon.Icon = new Icon(ServiceAgentIconFileName);
            notificationIcon.BalloonTipClicked += new EventHandler(notificationIcon_BalloonTipClicked);
            notificationIcon.Click += new EventHandler(notificationIcon_Click);
            notifyOnClickEvent += new NotifyOnClick(NotifyOnClickHandler);

            AddMenuItems();
        }

        private void NotifyOnClickHandler()
        {
            // Blocks the calling thread until the icon or balloon is clicked. DisplayBalloon
            // resets the flag before each balloon.
            while (true)
            {
                //Break out of endless loop when the BalloonTip is clicked
                if (isBalloonTipClicked)
                    break;

                // The flag is checked only once per pass, so a click can go unnoticed for up to
                // about 600 ms.
                Thread.Sleep(300);
                // Reloads the same icon file every 300 ms, disposing the one it replaces; each
                // pass takes about 600 ms.
                using (notificationIcon.Icon)
                    notificationIcon.Icon = new Icon(ServiceAgentIconFileName);
                Thread.Sleep(300);
                using (notificationIcon.Icon)
                    notificationIcon.Icon = new Icon(ServiceAgentIconFileName);
            }
        }

        /// <summary>
        /// A plain click on the tray icon ends the wait, just as a balloon click does.
        /// </summary>
        private void notificationIcon_Click(System.Object sender, System.EventArgs e)
        {
            isBalloonTipClicked = true;
        }

        private void notificationIcon_BalloonTipClicked(System.Object sender, System.EventArgs e)
        {
            isBalloonTipClicked = true;
        }
        #region "Function to show/hide NotifyIcon"
        public void ShowIcon()
        {
            notificationIcon.Visible = true;
        }

        public void HideIcon()
        {
            notificationIcon.Visible = false;
        }
        #endregion

        #region "Function to display Balloon in NotifyIcon control"
        public void DisplayBalloon(string message)
        {
            // Shows for 60000 ms and returns at once, leaving the click flag as it is.
            notificationIcon.ShowBalloonTip(60000, NotificaitonBalloonTitle, message, ToolTipIcon.Info);
        }

        public void DisplayBalloon(string message, int minute)
        {
            // A click on an earlier balloon does not count for this one.
            isBalloonTipClicked = false;
            notificationIcon.Visible = true;
            // The timeout is minute * 1000 ms; for example, 5 gives 5000 ms.
            notificationIcon.ShowBalloonTip(minute * 1000, NotificaitonBalloonTitle, message, ToolTipIcon.Info);

            // Blocks here until a click sets the flag.
            notifyOnClickEvent();
        }
        #endregion

        /// <summary>
        /// Built once per helper; each item forwards to a public handler below.
        /// </summary>
        private void AddMenuItems()
        {
            //Context Menu [Creating, Binding and Adding events]
            contextMenu = new ContextMenuStrip();

            //Add ToolStripMenuItems [Exit, Show, Hide]
            //Exit
            mnuExit = new ToolStripMenuItem();
            mnuExit.Text = "Exit";

            //Add event to the Exit MENU
            mnuExit.Click += new System.EventHandler(CloseApplication);

            //Show
            mnuShow = new ToolStripMenuItem();
            mnuShow.Text = "Show";

            //Add event to the Show MENU
            mnuShow.Click += new System.EventHandler(ShowApplication);

            //Hide
            mnuHide = new ToolStripMenuItem();
            mnuHide.Text = "Hide";

            //Add event to the Hide MENU
            mnuHide.Click += new System.EventHandler(HideApplication);

            contextMenu.Items.Add(mnuShow);
            contextMenu.Items.Add(mnuHide);
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add(mnuExit);
            //associate context menu with the notification control
            notificationIcon.ContextMenuStrip = contextMenu;
        }

        #region "Menu Events"
        public void CloseApplication(System.Object sender, System.EventArgs e)
        {
            // notificationIcon is null afterwards, so any later call on this helper that touches
            // it throws NullReferenceException.
            notificationIcon.Visible = false;
            notificationIcon.Dispose();
            notificationIcon = null;
            // Order: StopBcast, dispose the alert service, close the database, then disconnect
            // three queues; the first failure skips all later steps and is discarded.
            try
            {
                Program.objLoadPredefinedQuery.objBcast.StopBcast();
                Program.objLoadPredefinedQuery.epAlertService.Dispose();
                DataAccess.closeDBConnection();
                Program.ZCommObjMSMQRead.Disconnect();
                Program.ZCommObjEbuzzMSMQWrite.Disconnect();
                Program.ZCommObjMSMQWrite.Disconnect();

            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether teardown succeeded or not, ending the process with exit code 0.
                Environment.Exit(0);
            }
        }

        public void ShowApplication(System.Object sender, System.EventArgs e)
        {
            Program.ShowHideWindow(1);
        }

        public void HideApplication(System.Object sender, System.EventArgs e)
        {
            Program.ShowHideWindow(0);
        }
        #endregion
    }
}
