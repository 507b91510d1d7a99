using System;
using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "The five report windows that are missing" writes it).
    public class OverTimeReport : Form
    {
        public OverTimeReport(string wids, DateTime sd, DateTime ed) { }
    }
}
