using System.Windows.Forms;
using SolneTro;
using Rennefen.Classes;
using SolneTro.Dialogs;
using Syncfusion.XlsIO;

namespace Rennefen
{//AssignShifts
    public partial class AssignShifts : Form
    {
        
    }
}
