using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class DeptsEmpsTests
    {
        [Fact]
        public void Explore()
        {
            TestDb.Fresh();
            using (DeptsEmps form = new DeptsEmps())
            {
                List<string> shown = Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                Console.WriteLine("SHOWN " + string.Join("|", shown));
                Console.WriteLine("NODES " + tv.Nodes.Count + " top=" + (tv.TopNode == null ? "null" : tv.TopNode.Name + "/" + tv.TopNode.Text));
                DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
                foreach (DataGridViewColumn c in g.Columns) Console.WriteLine("COL " + c.Name + " " + c.Visible);
            }
        }
    }
}
