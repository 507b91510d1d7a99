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
            Console.WriteLine("CULTURE " + System.Globalization.CultureInfo.CurrentCulture.Name);
            using (DeptsEmps form = new DeptsEmps())
            {
                List<string> shown = Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                Console.WriteLine("SHOWN " + string.Join("|", shown));
                Console.WriteLine("NODES " + tv.Nodes.Count + " top=" + tv.TopNode.Name + "/" + tv.TopNode.Text + " sel=" + (tv.SelectedNode == null ? "null" : tv.SelectedNode.Name));
                shown = Ui.Dialogs(() => Ui.Click(form, "btnAddChild_Click"), f =>
                {
                    Ui.Field<TextBox>(f, "txtDeptName").Text = "Sales";
                    Ui.Click(f, "btnAdd_Click");
                    Ui.Click(f, "btnClose_Click");
                    return true;
                });
                Console.WriteLine("SHOWN " + string.Join("|", shown) + " children=" + tv.Nodes[0].Nodes.Count);
                DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
                tv.SelectedNode = tv.Nodes[0];
                Ui.Click(form, "btnAddEmp_Click");
                Ui.Click(form, "btnAddEmp_Click");
                g.Rows[0].Cells["dgvcEmpName"].Value = "Ann";
                g.Rows[1].Cells["dgvcEmpName"].Value = "Bob";
                Console.WriteLine("IDNO " + g.Rows[0].Cells["IDNo"].Value + "," + g.Rows[1].Cells["IDNo"].Value);
                shown = Ui.Dialogs(() => Ui.Click(form, "btnSave_Click"));
                Console.WriteLine("SAVE " + string.Join("|", shown) + " rows=" + g.Rows.Count);
                foreach (DataGridViewColumn c in g.Columns) Console.WriteLine("COL " + c.Name + " " + c.Visible);
                foreach (DataGridViewRow r in g.Rows) Console.WriteLine("ROW " + r.Cells["IDNo"].Value + " " + r.Cells["dgvcEmpName"].Value);
            }
        }
    }
}
