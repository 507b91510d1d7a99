using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "Monthly attendance" writes it).
    public class RecordTimeOff : Form
    {
        public RecordTimeOff(string id, string wid, string date) { }
    }
}
