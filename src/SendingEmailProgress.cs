using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "Monthly attendance report and its email" writes it).
    public class SendingEmailProgress : Form
    {
        public SendingEmailProgress(string subject, string attachmentPath, string body) { }
    }
}
