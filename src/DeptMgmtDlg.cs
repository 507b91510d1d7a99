using System.Windows.Forms;

namespace Rennefen
{
    // PLACEHOLDER (issue "Departments and employees screen" writes it).
    public class DeptMgmtDlg : Form
    {
        public DeptMgmtDlg(string deptName) { }
    }
}
