using System;
using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "The five report windows that are missing" writes it).
    public class MonthlySalaryInspect : Form
    {
        public MonthlySalaryInspect(string wids, DateTime sd, DateTime ed) { }
    }
}
