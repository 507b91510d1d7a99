using System;
using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "The five report windows that are missing" writes it).
    public class EmpMovesReport : Form
    {
        public EmpMovesReport(string wids, DateTime sd, DateTime ed) { }
    }
}
