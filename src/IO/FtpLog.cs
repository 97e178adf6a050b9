/*
 * Shows the command and reply traffic of SecureFTPConnection objects in an FTPCommandView and
 * moves every write onto the control's UI thread. A caller attaches a connection with
 * AddConnectionToMonitor. From then on, each command sent and reply received is prefixed and
 * printed until RemoveConnectionBeingMonitored detaches the same handlers. Writes from other
 * threads go through the delegate built in the constructor and Control.Invoke, so the handlers can
 * run on whatever thread raises the events.
 */
namespace Garvito.FTP.IO
{
    using System;
    using System.Reflection;
    using EnterpriseDT.Net.Ftp;
    using EnterpriseDT.Net.Ftp.Forms;
    using log4net;
    using Garvito.FTP.Client.Properties;

    public class FtpLog : FTPCommandView
    {
        private static readonly ILog _log =
          LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Class Members
        private delegate void SafePrintMessageDelegate(string message);

        /// <summary>
        /// Built once in the constructor and reused by every Invoke call that moves a print onto
        /// the UI thread.
        /// </summary>
        private SafePrintMessageDelegate _printMessage;
        #endregion

        #region Properties

        #endregion

        public FtpLog()
        {
            _printMessage = new SafePrintMessageDelegate(SafePrintMessage);
        }

        public void PrintToFTPCommandView(string textToPrint)
        {
            if (!this.InvokeRequired)
            {
                base.PrintMessage(textToPrint);
                return;
            }

            // Invoke blocks the caller until the UI thread has printed the text.
            this.Invoke(_printMessage, new object[] { textToPrint });
        }

        public void AddConnectionToMonitor(SecureFTPConnection conn)
        {
            conn.CommandSent += new FTPMessageHandler(conn_CommandSent);
            conn.ReplyReceived += new FTPMessageHandler(conn_ReplyReceived);
        }

        public void RemoveConnectionBeingMonitored(SecureFTPConnection conn)
        {
            try
            {
                // A fresh delegate still unsubscribes, because delegates compare equal by target
                // and method. Any exception here is swallowed.
                conn.CommandSent -= new FTPMessageHandler(conn_CommandSent);
                conn.ReplyReceived -= new FTPMessageHandler(conn_ReplyReceived);
            }
            catch { }
        }
        #region Private Methods
        private void SafePrintMessage(string message)
        {
            base.PrintMessage(message);
        }
        #endregion
        #region Event Handling
        void conn_ReplyReceived(object sender, FTPMessageEventArgs e)
        {
            try
            {
                string printMessage = "Reply: " + e.Message;
                if (!this.InvokeRequired)
                {
                    base.PrintMessage(printMessage);
                }
                else
                {
                    this.Invoke(_printMessage, new object[] { printMessage });
                }
            }
            catch (Exception exc)
            {
                // A failed print is only logged, so it never propagates back into the connection
                // raising the event.
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exc.Message, exc);
                }
            }
        }

        void conn_CommandSent(object sender, FTPMessageEventArgs e)
        {
            try
            {
                // A reply prints as "Reply: <message>" and a command as "Command <message>", with
                // no colon.
                string printMessage = "Command " + e.Message;
                if (!this.InvokeRequired)
                {
                    base.PrintMessage(printMessage);
                }
                else
                {
                    this.Invoke(_printMessage, new object[] { printMessage });
                }
            }
            catch (Exception exc)
            {
                if (_log.IsErrorEnabled)
                {
                    _log.Error(exc.Message, exc);
                }
            }
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            // 
            // FtpLog
            // 
            base.HorizontalScrollbar = false;
            this.Name = "FtpLog";
            base.ResumeLayout(false);
            base.PerformLayout();

        }
        #endregion
    }
}
