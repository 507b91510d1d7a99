using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "Late/early and time-off minutes reports" writes it).
    public class SelectTOTMINS : Form
    {
        public string types = "";
    }
}
