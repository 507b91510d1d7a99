using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "Monthly attendance" writes it).
    public class EditEvent : Form
    {
        public EditEvent(string id, string inTime, string outTime, string dayVac, string notes, string vacYear, string mode) { }
    }
}
