/*
 * Shows a department tree beside an employee grid, lets the user edit employees in a local table,
 * and sends the result to storage through CommonFunctions. Loading calls RefreshAll, which builds
 * the tree from GetDepts and copies GetWorkers rows into dtEmpsLocal, whose DefaultView backs the
 * grid. Selecting a node filters that view by DeptID. Add, delete, drag-to-department and
 * termination all edit dtEmpsLocal. btnSave_Click copies its rows into a table with storage column
 * names, calls UpdateWorkers, and reloads. The constructor must create dtEmpsLocal's columns
 * first, because RefreshAll fills rows by column position.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class DeptsEmps : Form
    {
        #region Constructor

        /// <summary>
        /// Builds the grid's backing table once. Instance field initializers run before this body,
        /// so the resource-based column names below are already set. RefreshAll writes rows by
        /// index, so this column order is a contract: for example, RowNo is index 11 and DeptID is
        /// index 12.
        /// </summary>
        public DeptsEmps()
        {
            InitializeComponent();

            //setup grid's columns
            dtEmpsLocal = new DataTable();
            dtEmpsLocal.Columns.Add(IDOnDevice);
            dtEmpsLocal.Columns.Add(NameOnDevice);
            dtEmpsLocal.Columns.Add(OrderInReport, Type.GetType("System.Int32"));
            dtEmpsLocal.Columns.Add(EmployeeName);
            dtEmpsLocal.Columns.Add(Role);
            dtEmpsLocal.Columns.Add(IDNo);
            dtEmpsLocal.Columns.Add("State");
            dtEmpsLocal.Columns.Add("TerminationDate");
            dtEmpsLocal.Columns.Add("DeviceID");
            dtEmpsLocal.Columns.Add(MonthlySalary);
            dtEmpsLocal.Columns.Add(HourlySalary, typeof(decimal));
            dtEmpsLocal.Columns.Add("RowNo", Type.GetType("System.Int32"));
            dtEmpsLocal.Columns.Add("DeptID", Type.GetType("System.Int32"));
            dtEmpsLocal.Columns["RowNo"].AutoIncrement = true;
            dtEmpsLocal.Columns["RowNo"].AutoIncrementSeed = 1;
            // RowNo numbers rows 1, 2, 3 and so on as they are added, so every row added here gets
            // a positive number.
            dtEmpsLocal.Columns["RowNo"].AutoIncrementStep = 1;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// dtDepts holds the department rows from the last reload, and dtEmpsLocal is the edited
        /// copy bound to the grid.
        /// </summary>
        private DataTable dtEmps, dtDepts, dtEmpsLocal;

        /// <summary>
        /// Holds the IDNo text of the row pressed in the grid; tvDepts_DragDrop reads it and then
        /// sets it to empty.
        /// </summary>
        private string dragedItemID;

        /// <summary>
        /// These translated strings serve as dtEmpsLocal column names, so the grid headers show
        /// them and row lookups must use these fields.
        /// </summary>
        private readonly string OrderInReport = Program.ResourceManager.GetString("OrderInReport");
        private readonly string IDNo = Program.ResourceManager.GetString("IDNo");
        private readonly string Role = Program.ResourceManager.GetString("dgvcRole");
        private readonly string EmployeeName = Program.ResourceManager.GetString("dgvcEmpName");
        private readonly string IDOnDevice = Program.ResourceManager.GetString("dgvcDeviceID");
        private readonly string NameOnDevice = Program.ResourceManager.GetString("dgvcDeviceName");
        private readonly string MonthlySalary = Program.ResourceManager.GetString("MonthlySalary");
        private readonly string HourlySalary = Program.ResourceManager.GetString("HourlySalary");

        #endregion

        #region Events handlers

        private void tvDepts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // An empty filter shows every row when the root node is selected. Any other node
            // filters by its Name. No cell stays current in a row the filter takes away.
            dgvEmps.CurrentCell = null;
            // A node named 4 gives the filter DeptID=4. Child node names are department IDs set in
            // RefreshAll.
            dtEmpsLocal.DefaultView.RowFilter = e.Node.Name == "ALL-DEPTS"? "" : 
                "DeptID=" + e.Node.Name;
        }

        private void btnAddChild_Click(object sender, EventArgs e)
        {
            DeptMgmtDlg deptMgmtDlg = new DeptMgmtDlg("");
            // On OK, RefreshAll clears dtEmpsLocal and reloads from storage, so grid edits not yet
            // saved are lost.
            if (deptMgmtDlg.ShowDialog() == DialogResult.OK)
            {
                RefreshAll();
            }
        }

        private void tvDepts_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }

        private void btnAddEmp_Click(object sender, EventArgs e)
        {
            DataRow drNewEmp = dtEmpsLocal.NewRow();
            // A new row starts with report order 1 and zero salaries, and its IDNo is empty. RowNo
            // is filled automatically when the row is added.
            drNewEmp[OrderInReport] = 1;
            // The new row gets a fixed default role. Unless the root is selected, it joins the
            // selected node's department.
            drNewEmp[Role] = "StandardAttendance";
            if (tvDepts.SelectedNode.Name != "ALL-DEPTS") drNewEmp["DeptID"] = tvDepts.SelectedNode.Name;
            drNewEmp[MonthlySalary] = 0;
            drNewEmp[HourlySalary] = 0;
            dtEmpsLocal.Rows.Add(drNewEmp);
        }

        private void btnDelSelected_Click(object sender, EventArgs e)
        {
            DeptMgmtDlg deptMgmtDlg = new DeptMgmtDlg(tvDepts.SelectedNode.Text);
            if (deptMgmtDlg.ShowDialog() == DialogResult.OK)
            {
                RefreshAll();
            }
        }

        private void dgvEmps_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Marks a row with an empty IDNo as NotSaved. The assignment raises this event again,
            // but the value is no longer empty, so it stops there. btnQuit_Click refuses rows
            // marked this way.
            if (dgvEmps.Rows[e.RowIndex].Cells["IDNo"].Value.ToString() == "")
            {
                dgvEmps.Rows[e.RowIndex].Cells["IDNo"].Value = "NotSaved";
            }
        }

        private void btnDelEmp_Click(object sender, EventArgs e)
        {
            if (dgvEmps.CurrentCell == null)
            {
                return;
            }

            int idNo;
            // A NotSaved or empty IDNo fails to parse, so the user is asked to pick an employee.
            if (!int.TryParse(dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["IDNo"].Value.ToString(), out idNo))
            {
                MessageBox.Show(Program.ResourceManager.GetString("PleaseSelectEmployeeToDelete"));
                return;
            }

            if (idNo == 0)
            {
                MessageBox.Show(Program.ResourceManager.GetString("PleaseSelectEmployeeToDelete"));
                return;
            }

            // Only the first row with this IDNo is deleted. This class never calls AcceptChanges,
            // so Delete removes the row outright and the next save leaves it out of the table
            // passed to UpdateWorkers.
            DataView dvEmps = new DataView(dtEmpsLocal);
            dvEmps.RowFilter = "IDNO='" + idNo.ToString() + "'";
            // The current cell is let go before its row goes, so none is left past the last row.
            dgvEmps.CurrentCell = null;
            foreach (DataRowView drV in dvEmps)
            {
                drV.Delete();
                break;
            }

            return;
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            TermEmp te;
            int idNo;
            DataView dvEmps;

            if (dgvEmps.CurrentCell == null)
            {
                return;
            }

            if (dgvEmps.CurrentCell.RowIndex < 0)
            {
                return;
            }

            // Termination needs a stored employee, so rows added since the last save are turned
            // away here.
            if (dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["IDNo"].Value.ToString() == "NotSaved")
            {
                MessageBox.Show(Program.ResourceManager.GetString("PleaseSaveFirstThenTerm"));
                return;
            }

            te = new TermEmp(dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["IDNo"].Value.ToString(), dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells[EmployeeName].Value.ToString());

            // Cancelling the termination dialog leaves the row unchanged.
            if (DialogResult.OK != te.ShowDialog())
            {
                return;
            }

            // The visible cells are set first. The matching table row is then found by IDNo and
            // marked with DeviceID 2 and State 2 before an immediate save.
            dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["DeviceID"].Value = 2;
            dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["TerminationDate"].Value = te.TerminationDate.terminationdate;
            idNo = int.Parse(dgvEmps.Rows[dgvEmps.CurrentCell.RowIndex].Cells["IDNo"].Value.ToString());

            dvEmps = new DataView(dtEmpsLocal);
            dvEmps.RowFilter = "IDNO='" + idNo.ToString() + "'";
            if (dvEmps.Count == 0)
            {
                return;
            }

            dvEmps[0]["DeviceID"] = 2;
            dvEmps[0]["State"] = 2;
            btnSave_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The columns are in the same order as the object array below and use storage names
            // instead of the translated names in dtEmpsLocal.
            DataTable dtEmps = new DataTable();
            dtEmps.Columns.Add("IDOnDevice");
            dtEmps.Columns.Add("EmployeeNameOnDevice");
            dtEmps.Columns.Add("OrderInReport");
            dtEmps.Columns.Add("EmployeeName");
            dtEmps.Columns.Add("Role");
            dtEmps.Columns.Add("EmployeeIDNo");
            dtEmps.Columns.Add("State");
            dtEmps.Columns.Add("TerminationDate");
            dtEmps.Columns.Add("DeviceID");
            dtEmps.Columns.Add("MonthlySalary");
            dtEmps.Columns.Add("HourlySalary");
            dtEmps.Columns.Add("DeptID");
            dtEmps.Columns.Add("RowNo");

            System.Collections.IEnumerator ienum = dtEmpsLocal.Rows.GetEnumerator();
            while (ienum.MoveNext())
            {
                DataRow dr = (DataRow)ienum.Current;
                // Only rows with a positive RowNo are sent.
                if (int.Parse(dr["RowNo"].ToString())<=0)continue;
                string strOrderInReport;
                // A report order that is not an integer is sent as 1. For example, "abc" becomes
                // "1" and "3" stays "3".
                if (!int.TryParse(dr[OrderInReport].ToString(), out var i)) strOrderInReport = "1";
                else strOrderInReport = i.ToString();
                dtEmps.Rows.Add(new object[]{
                    dr[IDOnDevice],
                    dr[NameOnDevice],
                    strOrderInReport,
                    dr[EmployeeName],
                    dr[Role],
                    dr[IDNo],
                    dr["State"],
                    dr["TerminationDate"],
                    dr["DeviceID"],
                    dr[MonthlySalary].ToString()==""?"":dr[MonthlySalary],
                    dr[HourlySalary].ToString()==""?"":dr[HourlySalary],
                    dr["DeptID"],
                    dr["RowNo"],
                });
            }

            // On failure the method returns without reloading, so the user's edits stay in the
            // grid. On success RefreshAll replaces them with stored data.
            if (!CommonFunctions.UpdateWorkers(dtEmps))
            {
                MessageBox.Show(Program.ResourceManager.GetString("Failed"));
                return;
            }
            MessageBox.Show(Program.ResourceManager.GetString("SavedSuccessfully"));
            RefreshAll();

        }

        private void tvDepts_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node.Name == "ALL-DEPTS")
            {
                e.CancelEdit = true;
            }
        }

        private void dgvEmps_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit;
            if (e.Button == MouseButtons.Left)
            {
                // Only a left press on a data row starts a drag, and the drag carries that row's
                // IDNo text.
                hit = dgvEmps.HitTest(e.X, e.Y);
                if (hit.RowIndex < 0)
                {
                    return;
                }
                dragedItemID = dgvEmps.Rows[hit.RowIndex].Cells["IDNo"].Value.ToString();
                dgvEmps.DoDragDrop(dragedItemID, DragDropEffects.Copy);
            }
        }

        private void tvDepts_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the tree is accepted. tvDepts_DragDrop decides whether the drop
            // applies.
            e.Effect = DragDropEffects.Copy;
        }

        private void tvDepts_DragDrop(object sender, DragEventArgs e)
        {
            System.Drawing.Point point;
            TreeNode treeNode;

            // Drag coordinates are in screen space and must be converted before the node under the
            // cursor can be found.
            point = tvDepts.PointToClient(new System.Drawing.Point(e.X, e.Y));
            treeNode = tvDepts.GetNodeAt(point);

            if (dragedItemID == "")
            {
                return;
            }

            if (treeNode == null)
            {
                return;
            }

            if (treeNode.Name == "ALL-DEPTS")
            {
                MessageBox.Show(Program.ResourceManager.GetString("CantAssignEmpToAllDeptsHesNotRecognized"));
                return;
            }

            DataView dvEmps = new DataView(dtEmpsLocal);
            dvEmps.RowFilter = "IDNO='" + dragedItemID + "'";
            DataRowView drV = dvEmps[0];
            // The node's Name is the department ID. A State of 0, the value set on load, becomes
            // 1, and any other State is kept.
            drV["DeptID"] = int.Parse(treeNode.Name);
            drV["State"] = drV["State"].ToString() == "0" ? "1" : drV["State"];

            dragedItemID = "";
            // The save reloads the tree, so the department's new node is selected afterwards to
            // restore the filter.
            btnSave_Click(sender, e);
            tvDepts.SelectedNode = tvDepts.Nodes[0].Nodes[treeNode.Name];
            ActiveControl = tvDepts;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != sfdExport.ShowDialog())
            {
                return;
            }

            // Exports the workers as stored now, not the grid, so unsaved edits are not included.
            DataTable dtWorkers = CommonFunctions.GetWorkers(true);
            // DataTable.WriteXml needs a table name, which also becomes the element name of each
            // row in the file.
            dtWorkers.TableName = "workers";
            dtWorkers.WriteXml(sfdExport.FileName, System.Data.XmlWriteMode.WriteSchema);
            MessageBox.Show(Program.ResourceManager.GetString("Exported"));
        }

        private void DeptsEmps_Load(object sender, EventArgs e)
        {
            // Translated captions are applied for left-to-right and right-to-left layouts alike.
            Text = Program.ResourceManager.GetString("tbDeptsEmps");
            btnExport.Text = Program.ResourceManager.GetString("btnExportGridViewText");
            btnSave.Text = Program.ResourceManager.GetString("btnApplyText");
            btnDelEmp.Text = Program.ResourceManager.GetString("btnDelEmpGridView");
            btnAddEmp.Text = Program.ResourceManager.GetString("btnNewEmployeeGridView");
            btnDelSelected.Text = Program.ResourceManager.GetString("btnDelFromDeptGridView");
            btnAddChild.Text = Program.ResourceManager.GetString("btnDeptsDlg");
            btnQuit.Text = Program.ResourceManager.GetString("btnQuitGridView");
            // Data is loaded only after the captions are set.
            RefreshAll();
        }

        #endregion

        #region Private Methods

        private void RefreshAll()
        {
            // Only the root's children are rebuilt, so the root node itself and its ALL-DEPTS name
            // stay.
            tvDepts.Nodes[0].Nodes.Clear();
            tvDepts.TopNode = tvDepts.Nodes[0];
            // No cell stays current while the rows are rebuilt, so the grid takes every reloaded
            // row.
            dgvEmps.CurrentCell = null;
            dtEmpsLocal.Clear();
            dtDepts = CommonFunctions.GetDepts();
            // The first department row names the root node, so GetDepts must return at least one
            // row.
            tvDepts.Nodes[0].Text = dtDepts.Rows[0][1].ToString();
            for (int i = 1; i < dtDepts.Rows.Count; ++i)
            {
                // Each child uses the department ID (column 0) as its key and Name and the name
                // (column 1) as its text. AfterSelect, btnAddEmp and DragDrop rely on this key.
                tvDepts.Nodes[0].Nodes.Add(dtDepts.Rows[i][0].ToString(), dtDepts.Rows[i][1].ToString());
            }
            tvDepts.ExpandAll();

            // Each worker is copied by position into the columns created in the constructor.
            dtEmps = CommonFunctions.GetWorkers(true);
            foreach (DataRow dr in dtEmps.Rows)
            {
                DataRow drLocal = dtEmpsLocal.NewRow();
                int col = 0;
                drLocal[col++] = dr["IDOnDevice"];
                drLocal[col++] = dr["EmployeeNameOnDevice"];
                drLocal[col++] = dr["OrderInReport"];
                drLocal[col++] = dr["EmployeeName"];
                drLocal[col++] = dr["Role"];
                drLocal[col++] = dr["EmployeeIDNo"];
                // Every loaded row starts with State 0. Dropping a row on a department changes it
                // to 1, and termination sets it to 2.
                drLocal[col++] = 0;
                drLocal[col++] = dr["TerminationDate"];
                drLocal[col++] = dr["DeviceID"];
                drLocal[col++] = dr["MonthlySalary"];
                drLocal[col++] = dr["HourlySalary"];
                // Index 11, RowNo, is skipped so its auto-increment gives the row a positive
                // number.
                col++;
                drLocal[col++] = dr["DeptID"];
                dtEmpsLocal.Rows.Add(drLocal);
            }

            // The grid is bound to the DefaultView object, so a RowFilter set by
            // tvDepts_AfterSelect still applies after a reload.
            dgvEmps.DataSource = dtEmpsLocal.DefaultView;
            // The key, role, state, row number, department and device columns stay in the table
            // for saving, but the grid hides them.
            dgvEmps.Columns["IDNo"].Visible = dgvEmps.Columns[Role].Visible = dgvEmps.Columns["State"].Visible = dgvEmps.Columns["RowNo"].Visible = dgvEmps.Columns["DeptID"].Visible = false;
            dgvEmps.Columns[IDOnDevice].Visible = dgvEmps.Columns[NameOnDevice].Visible = dgvEmps.Columns["DeviceID"].Visible = false;
            ActiveControl = tvDepts;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container, when present, before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
