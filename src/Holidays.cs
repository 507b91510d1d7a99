/*
 * Edits public holidays and employee time off in one form, using tables that CommonFunctions
 * returns. On load it can translate captions, fills the time-off type column and the employee
 * combo box, adds date and hour columns, sets both date ranges to six months either side of today,
 * and then fills both grids. The holiday grid is rebuilt from the database whenever its date range
 * changes. Each row keeps a status cell that records whether it was added, edited or marked for
 * deletion. The refresh code and the range pickers share bDoneLoading, so picker changes made
 * during loading do not start another query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class Holidays : Form
    {
        /// <summary>
        /// While this is false, the range pickers' change handlers skip reloading; it stays false
        /// from the start of a reload until RefreshAll finishes.
        /// </summary>
        private bool bDoneLoading; // Added to cover the issue for Index out of Range exception.
        private DataTable dtHolidays;
        private DataTable dtWorkers;
        private DataTable dtTOTypes;
        private bool bDoneLoadingTOs = false;
        private IContainer components;
        
        public Holidays()
        {
            InitializeComponent();
        }

        private void mcHolidays_DateChanged(object sender, DateRangeEventArgs e)
        {
            // We don't need one calendar and we don't need executing RefreshHolidays twice however we don't need to remove this event.
        }

        private void RefreshHolidays()
        {
            int iRowIndex;
            // Clearing the flag first stops picker events raised during the rebuild from starting
            // a nested reload.
            bDoneLoading = false;
            dgvHolidays.Rows.Clear();
            dtHolidays = CommonFunctions.GetHolidays(dtpHolidayRangeStart.Value, dtpHolidayRangeEnd.Value);

            // A null or empty result leaves the grid cleared and bDoneLoading false; RefreshAll
            // sets it back to true afterwards.
            if (dtHolidays == null)
                return;
            else if (dtHolidays.Rows.Count == 0)
                return;

            foreach (DataRow dr in dtHolidays.Rows)
            {
                iRowIndex = dgvHolidays.Rows.Add();
                dgvHolidays[clHolidayID.Index, iRowIndex].Value = dr["ID"];
                // Each database row holds a single HolidayDate, so the start and end cells both
                // show that same day.
                dgvHolidays["clHolidayStart", iRowIndex].Value = dr["HolidayDate"];
                dgvHolidays["clHolidayEnd", iRowIndex].Value = dr["HolidayDate"];
                dgvHolidays[clHolidayName.Index, iRowIndex].Value = dr["HolidayType"];
                // Rows loaded from the database get an empty status and are marked "E" when
                // edited; new rows get "A" and deleted rows get "D".
                dgvHolidays[clHolidayStatus.Index, iRowIndex].Value = "";
                dgvHolidays.AutoResizeRow(iRowIndex);
            }
            // The first cell went into edit mode empty when its row was added; its editor is
            // refilled, or leaving the cell would write the empty text over the holiday name.
            dgvHolidays.RefreshEdit();
            bDoneLoading = true;
        }

        private void Holidays_Load(object sender, EventArgs e)
        {
            // When DesignMod is set, each caption's current text is used as the lookup key and
            // replaced by the translated string; the chained assignments give the paired holiday
            // and time-off controls the same translation.
            if (Global.DesignMod)
            {
                this.Text = Program.ResourceManager.GetString(this.Text);
                grpTimeOff.Text = Program.ResourceManager.GetString(grpTimeOff.Text);
                lblEmployeeName.Text = Program.ResourceManager.GetString(lblEmployeeName.Text);
                btnAddTO.Text = btnHolidayAddNew.Text = Program.ResourceManager.GetString(btnHolidayAddNew.Text);
                btnSaveTO.Text = btnSaveHoliday.Text = Program.ResourceManager.GetString(btnSaveHoliday.Text);
                lblFromDateTO.Text = lblFromDateHoliday.Text = Program.ResourceManager.GetString(lblFromDateHoliday.Text);
                lblToDateTO.Text = lblToDateHoliday.Text = Program.ResourceManager.GetString(lblToDateHoliday.Text);
                clTOType.HeaderText = Program.ResourceManager.GetString(clTOType.HeaderText);
                clTOReason.HeaderText = Program.ResourceManager.GetString(clTOReason.HeaderText);
                clAbsent.HeaderText = Program.ResourceManager.GetString(clAbsent.HeaderText);
                clTODelRow.HeaderText = clHolidayDelRow.HeaderText = Program.ResourceManager.GetString(clHolidayDelRow.HeaderText);
                grpPublicHolidays.Text = Program.ResourceManager.GetString(grpPublicHolidays.Text);
                clHolidayName.HeaderText = Program.ResourceManager.GetString(clHolidayName.HeaderText);
                clHolidayDelRow.HeaderText = clHolidayDelRow.Text = clTODelRow.HeaderText = clTODelRow.Text = Program.ResourceManager.GetString(clTODelRow.Text);
            }

            try
            {
                dtTOTypes = CommonFunctions.GetTOTypes();
                List<Item> lstTOTypes = new List<Item>();
                foreach (DataRow dr in dtTOTypes.Rows)
                {
                    // ID is read through its string form and parsed, so a non-numeric ID throws
                    // FormatException, which the catch below reports.
                    lstTOTypes.Add(new Item() { Name = dr["TOType"].ToString(), Value = int.Parse(dr["ID"].ToString()) });
                }
                // Cells in the type column show each type's Name but hold its integer ID as their
                // value.
                clTOType.CellTemplate = new ItemComboBoxCell();
                clTOType.DataSource = lstTOTypes;
                clTOType.ValueMember = "Value";
                clTOType.DisplayMember = "Name";

                dtWorkers = CommonFunctions.GetWorkers(false);
                cbEmp.DataSource = dtWorkers;
                cbEmp.ValueMember = "EmployeeIDNo";
                cbEmp.DisplayMember = "EmployeeName";
                // The date columns must exist before RefreshHolidays runs, because it writes to
                // the "clHolidayStart" and "clHolidayEnd" cells by name.
                CalendarColumn objDateCol1 = new CalendarColumn("clHolidayStart", Program.ResourceManager.GetString("Date"), 1);
                dgvHolidays.Columns.Add(objDateCol1);
                CalendarColumn objDateCol2 = new CalendarColumn("clHolidayEnd", Program.ResourceManager.GetString("Date"), 2);
                dgvHolidays.Columns.Add(objDateCol2);

                // bDoneLoading is still false here, so the ValueChanged events raised by these
                // assignments do not query. If the new start is not before the current end, the
                // handler moves end to one month after start, and the next line then sets the
                // intended end, giving a window one year wide.
                dtpHolidayRangeStart.Value = dtpTOStart.Value = DateTime.Now.AddMonths(-6);
                dtpHolidayRangeEnd.Value = dtpTOEnd.Value = DateTime.Now.AddMonths(6);

                CalendarColumnTime objClm1 = new CalendarColumnTime("clStartHour", Program.ResourceManager.GetString("Start Hour"), 1);
                dgvTO.Columns.Add(objClm1);

                CalendarColumnTime objClm2 = new CalendarColumnTime("clEndHour", Program.ResourceManager.GetString("End Hour"), 2);
                dgvTO.Columns.Add(objClm2);
            }
            catch (Exception ex)
            {
                // Only the message is shown and loading goes on, so the refresh calls below still
                // run with whatever columns and sources were set before the failure.
                MessageBox.Show(ex.Message);
            }
            
            RefreshAll();
            RefreshTOs();
        }

        private void RefreshTOs()
        {
            // The employee selection handler is called directly with a placeholder sender and
            // empty arguments, so it must not depend on either of them.
            cbEmp_SelectedIndexChanged(new object(), new EventArgs());
        }

        private void RefreshAll()
        {
            // RefreshHolidays manages the flag itself, but setting it true here also covers its
            // early returns on a null or empty result.
            bDoneLoading = false;
            RefreshHolidays();
            bDoneLoading = true;
        }

        private void btnHolidayAddNew_Click(object sender, EventArgs e)
        {
            int iRowIndex = dgvHolidays.Rows.Add();
            // The ID -1 and status "A" mark the row as new; both dates are today with the time
            // part cleared.
            dgvHolidays[clHolidayID.Index, iRowIndex].Value = "-1";
            dgvHolidays[clHolidayStatus.Index, iRowIndex].Value = "A";
            dgvHolidays["clHolidayStart", iRowIndex].Value = DateTime.Now.Date;
            dgvHolidays["clHolidayEnd", iRowIndex].Value = DateTime.Now.Date;
            dgvHolidays.AutoResizeRow(iRowIndex);
        }

        private void dtpHolidayRangeStart_ValueChanged(object sender, EventArgs e)
        {
            // Equal values also count as invalid, so start and end can never match. End is pushed
            // to exactly one month after start, and that assignment also raises the end handler.
            if (dtpHolidayRangeStart.Value.CompareTo(dtpHolidayRangeEnd.Value) >= 0)
                dtpHolidayRangeEnd.Value = dtpHolidayRangeStart.Value.AddMonths(1);
            if (bDoneLoading)
                RefreshAll();
        }

        private void dtpHolidayRangeEnd_ValueChanged(object sender, EventArgs e)
        {
            // An end set on or before start is not kept: it becomes start plus one month, just as
            // in the start handler.
            if (dtpHolidayRangeStart.Value.CompareTo(dtpHolidayRangeEnd.Value) >= 0)
                dtpHolidayRangeEnd.Value = dtpHolidayRangeStart.Value.AddMonths(1);
            if (bDoneLoading)
                RefreshAll();
        }

        private void dgvHolidays_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header was clicked, which is ignored.
            if (e.ColumnIndex == clHolidayDelRow.Index && e.RowIndex >= 0)
            {
                // A row already marked "D" is dropped from the grid without asking. Otherwise the
                // user confirms, and the row is marked "D" and hidden, staying in the grid as a
                // pending deletion.
                if (dgvHolidays[clHolidayStatus.Index, e.RowIndex].Value.ToString() == "D")
                {
                    dgvHolidays.Rows.RemoveAt(e.RowIndex);
                    return;
                }

                // Cancel or closing the box leaves the row unchanged.
                if (DialogResult.OK != MessageBox.Show(Program.ResourceManager.GetString("Are you sure you want to delete this holiday?"), "", MessageBoxButtons.OKCancel)) return;

                dgvHolidays[clHolidayStatus.Index, e.RowIndex].Value = "D";
                dgvHolidays.Rows[e.RowIndex].Visible = false;
                MessageBox.Show(Program.ResourceManager.GetString("You can not delete this time off it is already deleted."));
            }
        }
    }
}
