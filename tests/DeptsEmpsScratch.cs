using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    public class DeptsEmpsScratch
    {
        static void P(string tag, DeptsEmps form)
        {
            DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
            DataTable t = Ui.Field<DataTable>(form, "dtEmpsLocal");
            var bm = form.BindingContext[g.DataSource];
            Console.WriteLine("DBG " + tag + " grid=" + g.Rows.Count + " [" + string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvcEmpName"].Value)) + "] view=" + t.DefaultView.Count + " filter=" + t.DefaultView.RowFilter + " bm=" + bm.Count + "/" + bm.Position + " cur=" + g.CurrentCellAddress + " db=" + TestDb.Scalar("SELECT group_concat(NAME || ':' || IFNULL(DEPT_ID,'-')) FROM Workers"));
        }

        [Fact]
        public void Drop()
        {
            TestDb.Fresh();
            TestDb.Exec("INSERT INTO Departments (Code, Name) VALUES (1, 'Sales')");
            TestDb.Exec("INSERT INTO Workers (NAME, DEPT_ID) VALUES ('Ann', 1), ('Bob', NULL)");
            DeptsEmps form = new DeptsEmps();
            Ui.Dialogs(() => { form.Show(); Application.DoEvents(); });
            TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
            P("open", form);
            DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
            DataTable t = Ui.Field<DataTable>(form, "dtEmpsLocal");
            g.RowsAdded += (o, e) => Console.WriteLine("DBG   grid added " + e.RowIndex + "+" + e.RowCount + " -> " + g.Rows.Count);
            g.RowsRemoved += (o, e) => Console.WriteLine("DBG   grid removed " + e.RowIndex + "+" + e.RowCount + " -> " + g.Rows.Count);
            t.DefaultView.ListChanged += (o, e) => Console.WriteLine("DBG   view " + e.ListChangedType + " " + e.NewIndex + " count=" + t.DefaultView.Count);
            var bm = (CurrencyManager)form.BindingContext[g.DataSource];
            bm.ListChanged += (o, e) => Console.WriteLine("DBG   cm " + e.ListChangedType + " " + e.NewIndex + " count=" + bm.Count);
            tv.AfterSelect += (o, e) => Console.WriteLine("DBG   afterselect " + e.Node.Name);
            Node(form, tv, tv.Nodes[0].Nodes[0], "2");
            P("after drop", form);
            Application.DoEvents();
            P("after events", form);
            Ui.Dialogs(() => Ui.Click(form, "btnSave_Click"));
            P("after resave", form);
        }

        static void Node(DeptsEmps form, TreeView tv, TreeNode n, string id)
        {
            Point p = tv.PointToScreen(new Point(n.Bounds.X + 5, n.Bounds.Y + n.Bounds.Height / 2));
            typeof(DeptsEmps).GetField("dragedItemID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, id);
            Ui.Dialogs(() => Ui.Call(form, "tvDepts_DragDrop", tv, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy)));
        }
    }
}
