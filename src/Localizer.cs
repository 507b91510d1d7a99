using System.Windows.Forms;

namespace Rennefen
{
    internal static class Localizer
    {
        // Lays a form out right to left when the program runs in a right-to-left language; called
        // before InitializeComponent so the controls are built mirrored.
        internal static void RightToLeftForm(Form form)
        {
            if (!Program.IsRTL)
                return;
            form.RightToLeft = RightToLeft.Yes;
            form.RightToLeftLayout = true;
        }
    }
}
