/*
 * Lets the user pick employees, a date and an event type, then records that event for every
 * checked employee through CommonFunctions.AddEvents. The constructor stores the start date and
 * preselected employee id. The Load handler uses them while it localizes captions, fills the
 * event-type list and builds the worker list behind a leading select-all entry. Checking that
 * entry sets all other entries to the same state, and Save validates the input, submits it, and
 * sets DialogResult to OK only when AddEvents reports success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Rennefen.Classes;

namespace Rennefen
{
    public partial class AddEvent : Form
    {
        /// <summary>
        /// Holds the table from GetWorkers; the list is built from a copy, so the select-all row
        /// never enters this table.
        /// </summary>
        private DataTable dtWorkers;
        private DateTime sd;
        /// <summary>
        /// Compared as text with each EmployeeIDNo in Load, and a match starts checked.
        /// </summary>
        private string pwid;
        public AddEvent(DateTime dtStart, string wid)
        {
            // Kept in a field because the picker gets this value only in Load.
            sd = dtStart;
            InitializeComponent();
            pwid = wid;
        }
        void AddEvent_Load(object sender, EventArgs e)
        {
            this.Text = Program.ResourceManager.GetString("AdeventStudent");
            lblEmployeeName.Text = Program.ResourceManager.GetString("LblEmployeeName");
            lblEventDate.Text = Program.ResourceManager.GetString("LblEventDate");
            lblEventType.Text = Program.ResourceManager.GetString("LblEventType");
            btnCancel.Text = Program.ResourceManager.GetString("BtnCancel");
            btnSave.Text = Program.ResourceManager.GetString("BtnSave");
            // The designer's items are replaced with localized text; their order matters because
            // Save maps SelectedIndex to a type.
            cbEventType.Items.Clear();
            cbEventType.Items.Add(Program.ResourceManager.GetString("ItemOnduty"));
            cbEventType.Items.Add(Program.ResourceManager.GetString("ItemOffduty"));
            cbEventType.Items.Add(Program.ResourceManager.GetString("ItemSick"));
            cbEventType.Items.Add(Program.ResourceManager.GetString("Itemleave"));
            if (CommonFunctions.gs.InOutMode == "BIO")
            {
                // Removing index 3 before index 2 keeps both indexes valid, leaving on duty and
                // off duty at 0 and 1.
                cbEventType.Items.RemoveAt(3);
                cbEventType.Items.RemoveAt(2);
            }
            dtWorkers = CommonFunctions.GetWorkers(true);
            cbWorkers.MaxDropDownItems = 10;
            cbWorkers.DisplayMember = "EmployeeName";
            // Working on a copy keeps the inserted select-all row (id -1) out of dtWorkers.
            DataTable dtb = dtWorkers.Copy();
            DataRow row = dtb.NewRow();
            row["EmployeeIDNo"] = -1;
            row["EmployeeName"] = Program.ResourceManager.GetString("Selectall");
            row["DeviceID"] = 1;
            dtb.Rows.InsertAt(row, 0);
            DataView dv = dtb.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                // Rows are added in the workers query's order after the select-all row at index 0,
                // so item index i matches dv[i] and SetItemChecked(i) ticks the matching employee.
                cbWorkers.Items.Add(new CCBoxItem(dv[i]["EmployeeName"].ToString(), int.Parse(dv[i]["EmployeeIDNo"].ToString())));
                if (dv[i]["EmployeeIDNo"].ToString() == pwid)
                    cbWorkers.SetItemChecked(i, true);
            }
            dtpEvent.Value = sd;
        }
        private void cbWorkers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // NewValue is used because the check state has not changed yet; toggling any other
            // entry leaves index 0 as it is.
            if (e.Index == 0)
            {
                for (int i = 1; i <= cbWorkers.Items.Count - 1; i++)
                {
                    cbWorkers.SetItemChecked(i, (e.NewValue == CheckState.Checked));
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbEventType.SelectedIndex == -1)
            {
                MessageBox.Show(Program.ResourceManager.GetString("AlertForNoEventType"));
                return;
            }
            // Also rejects the case where select-all is the only checked entry, so no employee id
            // would be sent.
            if ((cbWorkers.CheckedItems.Count == 0) || (cbWorkers.CheckedItems.Count == 1 && cbWorkers.GetItemCheckState(0) == CheckState.Checked))
            {
                MessageBox.Show(Program.ResourceManager.GetString("AlertForNoStudents"));
                return;
            }
            string studentIds = "";
            foreach (CCBoxItem item in cbWorkers.CheckedItems)
            {
                // Skips the select-all entry; ids 4 and 7 build "4,7," and the trim leaves "4,7".
                if (item.Value == -1)
                    continue;
                studentIds = studentIds + item.Value + ",";
            }
            studentIds = studentIds.TrimEnd(new char[] { ',' });
            // The event type is sent as the AddEvents type at its list index (on duty is "InOut"),
            // so the item order must match what AddEvents expects.
            if (CommonFunctions.AddEvents(studentIds, new[] { "InOut", "BlueCardIN", "BlueCardOUT", "Shift_Punching" }[cbEventType.SelectedIndex], this.dtpEvent.Value.ToString("yyyy-MM-dd HH:mm")))
            {
                MessageBox.Show(Program.ResourceManager.GetString("AddedScc"));
                this.DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(Program.ResourceManager.GetString("NotAdded"));
        }
    }
}
