using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rennefen.Tests
{
    /// <summary>
    /// Each test starts from TestDb.Fresh(), so tables are empty and worker ids begin anew; the id
    /// "2" used in the drag test relies on that.
    /// </summary>
    public class DeptsEmpsTests
    {
        private static DeptsEmps Open()
        {
            DeptsEmps form = new DeptsEmps();
            // DoEvents lets the load handlers fill the tree and grid before any control is read,
            // and opening must raise no message box at all.
            Assert.Empty(Ui.Dialogs(() => { form.Show(); Application.DoEvents(); }));
            return form;
        }

        /// <summary>
        /// Every row must carry a name, since a null cell makes ToString throw.
        /// </summary>
        private static string[] Names(DeptsEmps form) =>
            Ui.Field<DataGridView>(form, "dgvEmps").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvcEmpName"].Value.ToString()).ToArray();

        private static void Select(DeptsEmps form, string name)
        {
            DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
            // First throws when no row has the name, and with duplicates the topmost row is
            // picked. Entering the name cell starts editing it, which the rename test relies on.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["dgvcEmpName"].Value.ToString() == name).Cells["dgvcEmpName"];
        }

        /// <summary>
        /// Sales gets code 1 with Ann in it. Bob has no department, which the drag test changes.
        /// </summary>
        private static void AddWorkers()
        {
            TestDb.Exec("INSERT INTO Departments (Code, Name) VALUES (1, 'Sales')");
            TestDb.Exec("INSERT INTO Workers (NAME, DEPT_ID) VALUES ('Ann', 1), ('Bob', NULL)");
        }

        [Fact]
        public void TreeShowsDepartmentsAndSelectingOneShowsOnlyItsEmployees()
        {
            TestDb.Fresh();
            AddWorkers();
            // Cid is terminated, with status 2 and a last day. He still shows under the root but
            // not in GetWorkers(false).
            TestDb.Exec("INSERT INTO Workers (NAME, STATUS, TERMINATION_DATE) VALUES ('Cid', 2, '2026-01-31')");
            // A second department, code 2, is left without employees.
            TestDb.Exec("INSERT INTO Departments (Code, Name) VALUES (2, 'Empty')");
            using (DeptsEmps form = Open())
            {
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                // Departments hang under a single root in insertion order, not by name, since
                // "Empty" would sort first.
                Assert.Equal("ALL-DEPTS", tv.Nodes[0].Name);
                Assert.Equal(new[] { "Sales", "Empty" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The root lists everyone, including those with no department and the terminated.
                Assert.Equal(new[] { "Ann", "Bob", "Cid" }, Names(form));
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Assert.Equal(new[] { "Ann" }, Names(form));
                tv.SelectedNode = tv.Nodes[0];
                Assert.Equal(3, Names(form).Length);
                // A new employee joins the selected department, though it had no one yet.
                tv.SelectedNode = tv.Nodes[0].Nodes[1];
                Ui.Click(form, "btnAddEmp_Click");
                // The added row comes first because the department had no rows, and its department
                // id is the selected node's code, 2.
                Assert.Equal(2, Ui.Field<DataGridView>(form, "dgvEmps").Rows[0].Cells["DeptID"].Value);
            }
            // Terminated employees are left out of the active list the other screens read.
            Assert.Equal(new[] { "Ann", "Bob" }, CommonFunctions.GetWorkers(false).Rows.Cast<DataRow>().Select(r => r["EmployeeName"].ToString()));
        }

        [Fact]
        public void ReloadWithTheTreeScrolledRebuildsItUnderItsRoot()
        {
            TestDb.Fresh();
            // Thirty departments overflow the tree so it can be scrolled.
            for (int i = 1; i <= 30; i++)
                TestDb.Exec("INSERT INTO Departments (Code, Name) VALUES (@p0, @p1)", i, "Dept " + i);
            using (DeptsEmps form = Open())
            {
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                // Scrolled so that a department is the first node shown.
                tv.TopNode = tv.Nodes[0].Nodes[20];
                Assert.Equal(new[] { "SavedSuccessfully" }, Ui.Dialogs(() => Ui.Click(form, "btnSave_Click")));
                // After the save reloads, the tree again has one top-level node, and no department
                // nests under the one that was shown first.
                Assert.Single(tv.Nodes);
                Assert.Equal(Enumerable.Range(1, 30).Select(i => "Dept " + i), tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(tv.Nodes[0].Nodes.Cast<TreeNode>(), n => Assert.Empty(n.Nodes));
            }
        }

        [Fact]
        public void DepartmentDialogAddsRenamesAndDeletesAndTheTreeReloads()
        {
            TestDb.Fresh();
            using (DeptsEmps form = Open())
            {
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                // Builds a handler for the department dialog that fills or checks the name as the
                // button needs, clicks the button, then closes. Returning true marks the dialog as
                // answered.
                Func<string, Func<Form, bool>> answer = button => f =>
                {
                    if (button == "btnAdd_Click")
                        Ui.Field<TextBox>(f, "txtDeptName").Text = "Sales";
                    else if (button == "btnRename_Click")
                    {
                        Assert.Equal("Sales", Ui.Field<ListBox>(f, "lstDepts").Text);
                        Ui.Field<TextBox>(f, "txtDeptName").Text = "Marketing";
                    }
                    Ui.Click(f, button);
                    Ui.Click(f, "btnClose_Click");
                    return true;
                };
                Ui.Dialogs(() => Ui.Click(form, "btnAddChild_Click"), answer("btnAdd_Click"));
                Assert.Equal("Sales", tv.Nodes[0].Nodes[0].Text);
                // Each dialog reloads the tree, so the node is picked again before the next one.
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                // The same dialog opens from btnDelSelected_Click with the selected department
                // already picked in its list.
                Ui.Dialogs(() => Ui.Click(form, "btnDelSelected_Click"), answer("btnRename_Click"));
                Assert.Equal("Marketing", tv.Nodes[0].Nodes[0].Text);
                tv.SelectedNode = tv.Nodes[0].Nodes[0];
                Ui.Dialogs(() => Ui.Click(form, "btnDelSelected_Click"), answer("btnDelete_Click"));
                Assert.Empty(tv.Nodes[0].Nodes);
            }
            Assert.Equal(1L, TestDb.Scalar("SELECT count(*) FROM Departments"));
        }

        [Fact]
        public void EmployeesAreAddedEditedDeletedAndSaved()
        {
            TestDb.Fresh();
            using (DeptsEmps form = Open())
            {
                DataGridView g = Ui.Field<DataGridView>(form, "dgvEmps");
                Ui.Click(form, "btnAddEmp_Click");
                Ui.Click(form, "btnAddEmp_Click");
                g.Rows[0].Cells["dgvcEmpName"].Value = "Ann";
                g.Rows[1].Cells["dgvcEmpName"].Value = "Bob";
                // Salary is typed as text, and the stored value is compared through ToString so
                // its column type doesn't matter.
                g.Rows[1].Cells["MonthlySalary"].Value = "1500";
                Assert.Equal(new[] { "SavedSuccessfully" }, Ui.Dialogs(() => Ui.Click(form, "btnSave_Click")));
                Assert.Equal("1500", TestDb.Scalar("SELECT SALARY FROM Workers WHERE NAME='Bob'").ToString());

                Select(form, "Ann");
                // Moving to Bob ends the edit, so the rename is in the row before the delete and
                // the save.
                g.EditingControl.Text = "Anne";
                Select(form, "Bob");
                Ui.Click(form, "btnDelEmp_Click");
                Assert.Equal(new[] { "SavedSuccessfully" }, Ui.Dialogs(() => Ui.Click(form, "btnSave_Click")));
                Assert.Equal(new[] { "Anne" }, Names(form));

                // A row that was never saved has no id to delete by.
                Ui.Click(form, "btnAddEmp_Click");
                // The new row lands after Anne, at index 1.
                g.Rows[1].Cells["dgvcEmpName"].Value = "Cid";
                Select(form, "Cid");
                Assert.Equal(new[] { "PleaseSelectEmployeeToDelete" }, Ui.Dialogs(() => Ui.Click(form, "btnDelEmp_Click")));
            }
            // Cid was never saved, so only Anne remains; if both were stored, group_concat would
            // join the two names with a comma.
            Assert.Equal("Anne", TestDb.Scalar("SELECT group_concat(NAME) FROM Workers"));
        }

        [Fact]
        public void DroppingARowOnADepartmentMovesTheEmployeeThere()
        {
            TestDb.Fresh();
            AddWorkers();
            using (DeptsEmps form = Open())
            {
                TreeView tv = Ui.Field<TreeView>(form, "tvDepts");
                Func<TreeNode, DragEventArgs> dropOn = n =>
                {
                    // DragEventArgs carries screen coordinates, so a point 5 pixels in and halfway
                    // down the node is mapped to the screen.
                    Point p = tv.PointToScreen(new Point(n.Bounds.X + 5, n.Bounds.Y + n.Bounds.Height / 2));
                    // No data object is passed, because the dropped employee is read from
                    // dragedItemID, which is set below.
                    return new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy);
                };
                // "2" is Bob's id, as the second worker AddWorkers inserts into a fresh table.
                typeof(DeptsEmps).GetField("dragedItemID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, "2");
                // The root is not a department, so a drop there is refused, while a drop on Sales
                // saves at once.
                Assert.Equal(new[] { "CantAssignEmpToAllDeptsHesNotRecognized" }, Ui.Dialogs(() => Ui.Call(form, "tvDepts_DragDrop", tv, dropOn(tv.Nodes[0]))));
                Assert.Equal(new[] { "SavedSuccessfully" }, Ui.Dialogs(() => Ui.Call(form, "tvDepts_DragDrop", tv, dropOn(tv.Nodes[0].Nodes[0]))));
                Assert.Equal(new[] { "Ann", "Bob" }, Names(form));
            }
            // The department id is read back as a 64-bit integer, hence 1L.
            Assert.Equal(1L, TestDb.Scalar("SELECT DEPT_ID FROM Workers WHERE NAME='Bob'"));
        }

        [Fact]
        public void TerminationStoresDateAndStateButUnsavedRowsMustBeSavedFirst()
        {
            TestDb.Fresh();
            AddWorkers();
            using (DeptsEmps form = Open())
            {
                string shownName = null;
                Select(form, "Bob");
                // Only the termination form is answered here. Returning false for any other form
                // lets the message box be recorded in shown.
                List<string> shown = Ui.Dialogs(() => Ui.Click(form, "btnQuit_Click"), f =>
                {
                    if (!(f is TermEmp))
                        return false;
                    shownName = Ui.Field<TextBox>(f, "txtEmpName").Text;
                    Ui.Field<DateTimePicker>(f, "dtpLastDay").Value = new DateTime(2026, 3, 5);
                    Ui.Click(f, "btnSave_Click");
                    return true;
                });
                Assert.Equal("Bob", shownName);
                Assert.Equal(new[] { "SavedSuccessfully" }, shown);
                Select(form, "Bob");
                // The grid holds the last day as yyyy-MM-dd text.
                Assert.Equal("2026-03-05", Ui.Field<DataGridView>(form, "dgvEmps").CurrentRow.Cells["TerminationDate"].Value);

                Ui.Click(form, "btnAddEmp_Click");
                Ui.Field<DataGridView>(form, "dgvEmps").Rows[2].Cells["dgvcEmpName"].Value = "Cid";
                Select(form, "Cid");
                // Cid has no database row yet, so termination is refused until a save.
                Assert.Equal(new[] { "PleaseSaveFirstThenTerm" }, Ui.Dialogs(() => Ui.Click(form, "btnQuit_Click")));
            }
            // Termination stores both the day and status 2, and Ann's row is left alone.
            Assert.Equal("2026-03-05|2", TestDb.Scalar("SELECT TERMINATION_DATE || '|' || STATUS FROM Workers WHERE NAME='Bob'"));
            Assert.Equal(DBNull.Value, TestDb.Scalar("SELECT TERMINATION_DATE FROM Workers WHERE NAME='Ann'"));
        }

        [Fact]
        public void ExportWritesTheEmployeesToTheChosenFile()
        {
            TestDb.Fresh();
            AddWorkers();
            // A fresh name in the temp folder keeps runs from reading each other's file.
            string file = Path.Combine(Path.GetTempPath(), "rennefen-workers-" + Guid.NewGuid().ToString("N") + ".xml");
            using (DeptsEmps form = Open())
            {
                FileDialog sfd = Ui.Field<SaveFileDialog>(form, "sfdExport");
                List<string> shown = Ui.Dialogs(() => Ui.Click(form, "btnExport_Click"), Ui.ChooseFile(sfd, file));
                Assert.Equal(new[] { "Exported" }, shown);
            }
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            // The export's table is named workers and holds the EmployeeName column.
            Assert.Equal(new[] { "Ann", "Bob" }, ds.Tables["workers"].Rows.Cast<DataRow>().Select(r => r["EmployeeName"].ToString()));
            File.Delete(file);
        }
    }
}
