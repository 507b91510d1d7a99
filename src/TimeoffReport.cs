using System;
using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "The five report windows that are missing" writes it).
    public class TimeoffReport : Form
    {
        public TimeoffReport(string wids, DateTime sd, DateTime ed) { }
    }
}
