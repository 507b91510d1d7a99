/*
 * Lets the user pick workers, a date range and a report type, then opens the matching report
 * window as a maximized MDI child of the active form. On load, the worker table from
 * CommonFunctions.GetWorkers is copied, given an extra "all" row at index 0, and loaded into the
 * checked combo, and the date pickers are set to the whole month the start picker shows. Checking
 * or unchecking the first combo item sets every other item to match. On launch, the date order and
 * the selection are checked, the checked IDs are joined into a comma-separated string, and that
 * string goes to the report chosen by the radio buttons, with the start of the first day and the
 * last second of the end day.
 */
using Itenso.TimePeriod;
using Rennefen.Classes;
using Rennefen.Properties;
using Syncfusion.Licensing;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class Reports : Form
    {
        /// <summary>
        /// Caption of the extra row at combo index 0 that stands for every worker.
        /// </summary>
        readonly string strAll = Program.ResourceManager.GetString("ALLEmployees");
        /// <summary>
        /// Worker table as returned by GetWorkers; the combo is filled from a copy of it, so this
        /// table never gets the "all" row.
        /// </summary>
        DataTable dtWorkers;
        public Reports()
        {
            InitializeComponent();
        }

        private void Reports_Load(object sender, EventArgs e)
        {
            // Captions are replaced from resources whether the layout is left-to-right or
            // right-to-left.
            this.Text = Program.ResourceManager.GetString("Reports");
            this.lblEmployeeName.Text = Program.ResourceManager.GetString("EmployeeName");
            this.lblTo.Text = Program.ResourceManager.GetString("To");
            this.lblFrom.Text = Program.ResourceManager.GetString("From");
            this.rdoLateEarlyTotals.Text = Program.ResourceManager.GetString("LateEarlySummary");
            this.btnLaunchReport.Text = Program.ResourceManager.GetString("LaunchReport");
            this.rdoLateEarlyDailyTotals.Text = Program.ResourceManager.GetString("LateEarlyDailySummary");
            this.rdoEmpInOut.Text = Program.ResourceManager.GetString("rdoEmpInOut");
            this.rdoTOMINS.Text = Program.ResourceManager.GetString("TOMINS");
            this.rdoOverTime.Text = Program.ResourceManager.GetString("OverTime");
            this.rdoWages.Text = Program.ResourceManager.GetString("Wages");
            this.rdoIncorrectInputs.Text = Program.ResourceManager.GetString("IncorrectInputs");
            this.rdoEmployeeTimeoff.Text = Program.ResourceManager.GetString("EmployeeTimeoff");
            this.rdoMonthlyAttendance.Text = Program.ResourceManager.GetString("MonthlyAttendance");
            this.grbReportType.Text = Program.ResourceManager.GetString("SelectReport");

            dtWorkers = CommonFunctions.GetWorkers(true);
            cbWorkers.MaxDropDownItems = 10;
            cbWorkers.DisplayMember = "EmployeeName";
            // Working on a copy means inserting the "all" row leaves dtWorkers unchanged.
            DataTable dtAllWorkers = dtWorkers.Copy();
            DataRow dr = dtAllWorkers.NewRow();
            // ID -1 and DeptID -1 are outside the real worker IDs. The row still has to
            // satisfy the table's columns for Rows.Add to succeed.
            dr["EmployeeIDNo"] = -1;
            dr["EmployeeName"] = strAll;
            dr["DeviceID"] = 1;
            dr["DeptID"] = -1;
            // Putting the row first makes it combo item 0, which both cbWorkers_ItemCheck and
            // btnLaunchReport_Click treat as the "all" item.
            dtAllWorkers.Rows.InsertAt(dr, 0);
            DataView dvWorkers = dtAllWorkers.DefaultView;
            // The combo items are filled in the workers query's order after the "all" row at
            // index 0, so item indexes follow the table order.
            for (int ar = 0; ar < dvWorkers.Count; ar++)
            {
                cbWorkers.Items.Add(new CCBoxItem(dvWorkers[ar]["EmployeeName"].ToString(), int.Parse(dvWorkers[ar]["EmployeeIDNo"].ToString())));
                // An item starts checked unless its status (DeviceID) reads exactly "0". A null
                // value therefore starts checked.
                cbWorkers.SetItemChecked(ar, "0" != dvWorkers[ar]["DeviceID"].ToString());
            }

            // Keeps the year and month but moves to the 1st at midnight, e.g. 17 March 10:30
            // becomes 1 March 00:00.
            dtpStart.Value = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, 1);
            // One month on, less one second, gives the month's last second, e.g. 1 March 00:00
            // gives 31 March 23:59:59.
            dtpEnd.Value = dtpStart.Value.AddMonths(1).AddSeconds(-1);

        }

        /// <summary>
        /// ItemCheck fires before the state changes, so the new state is read from e.NewValue
        /// rather than from item 0. The SetItemChecked calls raise ItemCheck again for indexes
        /// above 0, which this handler ignores. Unchecking a single worker does not uncheck item 0.
        /// </summary>
        private void cbWorkers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int ar;
            if (e.Index == 0)
            {
                ar = 1;
                while (ar < cbWorkers.Items.Count)
                {
                    cbWorkers.SetItemChecked(ar, e.NewValue == CheckState.Checked);
                    ar += 1;
                }
            }

        }

        private void btnLaunchReport_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a range that starts and ends on the same day is
            // accepted.
            if (dtpStart.Value.Date.CompareTo(dtpEnd.Value.Date) > 0)
            {
                MessageBox.Show(Program.ResourceManager.GetString("InvalidDateRange"));
                return;
            }
            string wids = "";
            // If the "all" item is checked, its -1 is included too, e.g. all three checked with
            // workers 5 and 9 gives "-1,5,9".
            foreach (CCBoxItem item in cbWorkers.CheckedItems)
            {
                wids += item.Value + ",";
            }
            // Drops the trailing comma left by the loop; with nothing checked the string stays
            // empty.
            wids = wids.TrimEnd(new char[] { ',' });
            // Stops when no item is checked, or when the only checked item is the "all" row,
            // because then the list holds no real worker ID.
            if (cbWorkers.CheckedItems.Count == 0 || (cbWorkers.CheckedItems.Count == 1 && cbWorkers.GetItemCheckState(0) == CheckState.Checked))
            {
                MessageBox.Show(Program.ResourceManager.GetString("NoEmpIsChecked"));
                return;
            }

            if (rdoLateEarlyDailyTotals.Checked)
            {
                // The end date is moved to its last second, e.g. 31 March becomes 31 March
                // 23:59:59, so records from the whole last day fall inside the range; every report
                // below gets the same pair.
                LateEarlyDailyReport Report = new LateEarlyDailyReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoLateEarlyTotals.Checked)
            {
                LateEarlyReport Report = new LateEarlyReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoMonthlyAttendance.Checked)
            {
                MonthlyAttendanceInspect Report = new MonthlyAttendanceInspect(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoWages.Checked)
            {
                MonthlySalaryInspect Report = new MonthlySalaryInspect(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoOverTime.Checked)
            {
                OverTimeReport Report = new OverTimeReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoIncorrectInputs.Checked)
            {
                IncorrectInputsReport Report = new IncorrectInputsReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoEmpInOut.Checked)
            {
                EmpMovesReport Report = new EmpMovesReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
            else if (rdoTOMINS.Checked)
            {
                // This report also needs the types picked in SelectTOTMINS; if the dialog is
                // cancelled or returns empty types, no report opens and no message is shown.
                SelectTOTMINS dlg = new SelectTOTMINS();
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    if(dlg.types != "")
                    {
                        TOTMINSReport Report = new TOTMINSReport(wids, dlg.types, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                        {
                            MdiParent = Form.ActiveForm,
                            WindowState = FormWindowState.Maximized,
                        };
                        Report.Show();
                    }
                }
            }
            else if (rdoEmployeeTimeoff.Checked)
            {
                TimeoffReport Report = new TimeoffReport(wids, dtpStart.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1))
                {
                    MdiParent = Form.ActiveForm,
                    WindowState = FormWindowState.Maximized,
                };
                Report.Show();
            }
        }

        /// <summary>
        /// Both ValueChanged handlers do nothing, so the pickers do not limit each other; the order
        /// of the two dates is checked only when a report is launched.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
