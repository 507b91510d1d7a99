using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Sends one file by email while a progress bar runs, then closes with OK when the mail went
    /// and with Abort when it did not. The recipient (ToAddress) and the copy and reply-to address
    /// (CCandReplyTo) are those of the e-mail settings; the SMTP server and the sender come from
    /// the program's config file (system.net/mailSettings), read by new SmtpClient().
    /// </summary>
    public class SendingEmailProgress : Form
    {
        private readonly string subject, attachmentPath, body;
        private SmtpClient client;
        private MailMessage message;
        private Label lblSending;
        private ProgressBar pbSending;

        public SendingEmailProgress(string subject, string attachmentPath, string body)
        {
            InitializeComponent();
            this.subject = subject;
            this.attachmentPath = attachmentPath;
            this.body = body;
        }

        private void SendingEmailProgress_Shown(object sender, EventArgs e)
        {
            try
            {
                message = new MailMessage();
                message.To.Add(AppConfigJsonManager.GetSetting("ToAddress"));
                // The copy address is optional; when set it also gets the replies.
                string cc = AppConfigJsonManager.GetSetting("CCandReplyTo");
                if (cc != "")
                {
                    message.CC.Add(cc);
                    message.ReplyToList.Add(cc);
                }
                message.Subject = subject;
                message.Body = body;
                message.Attachments.Add(new Attachment(attachmentPath));
                client = new SmtpClient();
                client.SendCompleted += Client_SendCompleted;
                client.SendAsync(message, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Finish(DialogResult.Abort);
            }
        }

        private void Client_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
                Console.WriteLine(e.Error.Message);
            Finish(e.Error == null && !e.Cancelled ? DialogResult.OK : DialogResult.Abort);
        }

        private void Finish(DialogResult result)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<DialogResult>(Finish), result);
                return;
            }
            // Disposing the attachments releases the file (Mono's message does not dispose them).
            message?.Attachments.Dispose();
            message?.Dispose();
            client?.Dispose();
            DialogResult = result;
        }

        private void InitializeComponent()
        {
            this.lblSending = new Label();
            this.pbSending = new ProgressBar();
            this.SuspendLayout();
            // 
            // lblSending
            // 
            this.lblSending.AutoSize = true;
            this.lblSending.Location = new System.Drawing.Point(12, 12);
            this.lblSending.Name = "lblSending";
            this.lblSending.Text = "Sending email...";
            // 
            // pbSending
            // 
            this.pbSending.Location = new System.Drawing.Point(12, 36);
            this.pbSending.Name = "pbSending";
            this.pbSending.Size = new System.Drawing.Size(300, 20);
            this.pbSending.Style = ProgressBarStyle.Marquee;
            // 
            // SendingEmailProgress
            // 
            this.ClientSize = new System.Drawing.Size(324, 70);
            this.Controls.Add(this.lblSending);
            this.Controls.Add(this.pbSending);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SendingEmailProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sending email";
            this.Shown += new EventHandler(this.SendingEmailProgress_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
