/*
 * Saves the shift-setup grid. The save handler reads each grid row, turns its six time cells from
 * 24-hour into 12-hour text with GetTimeValue, joins the ticked weekday boxes into one
 * comma-separated string, and hands the rows as a new DataTable to CommonFunctions.SaveShifts. If
 * the save reports success, RefreshAll clears bDoneLoading and then reloads workers, shifts and
 * daily breaks, in that order. If any time cell on a row being saved does not parse, nothing is
 * sent. The constructor builds the controls before it reads the localized "strAll" text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Data;

namespace Rennefen
{
    public partial class AssignShifts : Form
    {
        /// <summary>
        /// Localized text from the "strAll" resource, read once in the constructor; being readonly,
        /// it cannot be set anywhere else.
        /// </summary>
        readonly string strAll;
        /// <summary>
        /// Loading flag; RefreshAll sets it to false before it reloads the data, and the code here
        /// never sets it back to true.
        /// </summary>
        bool bDoneLoading;
        DataTable dtWorkers;
        DataTable dtShifts;
        DataTable dtUpdateUserShifts;
        DataTable dtDailyBreaks;
        IContainer components;
        TabControl tcUserShifts;
        TabPage tpAssignNew;
        Button btnSave;
        Label lblShiftEndDate;
        Label lblShiftStartDate;
        Label lblShift;
        Label lblWorkerName;
        ComboBox cbShifts;
        CheckedListBox chklstWorkers;
        DateTimePicker dtpEnd;
        DateTimePicker dtpStart;
        TabPage tpEditUserAssignment;
        ComboBox cbUser;
        DataGridView dgvUserShifts;
        TabPage tpShiftsSetup;
        Label lblShifts;
        Button btnAddShift;
        Button btnSaveShifts;
        ColorDialog cdShifts;
        Label lblEmployeeShifts;
        Label lblWorkerName2;
        BindingSource bsData;
        DataGridView dgvShifts;
        DataGridViewTextBoxColumn clShiftID;
        DataGridViewTextBoxColumn clShiftName;
        DataGridViewTextBoxColumn clInTime;
        DataGridViewTextBoxColumn clOutTime;
        DataGridViewTextBoxColumn clStartIn;
        DataGridViewTextBoxColumn clEndIn;
        DataGridViewTextBoxColumn clStartOut;
        DataGridViewTextBoxColumn clEndOut;
        DataGridViewTextBoxColumn clInLateLimit;
        DataGridViewTextBoxColumn clOutEarlyLimit;
        DataGridViewCheckBoxColumn clSunday;
        DataGridViewCheckBoxColumn clMonday;
        DataGridViewCheckBoxColumn clTuesday;
        DataGridViewCheckBoxColumn clWednesday;
        DataGridViewCheckBoxColumn clThursday;
        DataGridViewCheckBoxColumn clFriday;
        DataGridViewCheckBoxColumn clSaturday;
        DataGridViewButtonColumn clDelRow;
        DataGridViewTextBoxColumn clStatus;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        DataGridViewTextBoxColumn clUserShiftName;
        DataGridViewButtonColumn clDelUserShift;
        DataGridViewTextBoxColumn clUserShiftID;
        DataGridViewTextBoxColumn clUserShiftStatus;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        TabPage tpReccuringBreaks;
        GroupBox grpDailyBreaks;
        Button btnAddDB;
        Label lblEmployeeName;
        Label lblDisplayTo;
        Label lblDisplayFrom;
        ComboBox cbDBEmp;
        DateTimePicker dtpDBEnd;
        DataGridView dgvDB;
        Button btnSaveDB;
        DateTimePicker dtpDBStart;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        DataGridViewTextBoxColumn clDBDESCR;
        DataGridViewTextBoxColumn clDBStartTime;
        DataGridViewTextBoxColumn clDBEndTime;
        DataGridViewCheckBoxColumn clDBAbsent;
        DataGridViewButtonColumn clDBDelRow;
        DataGridViewTextBoxColumn clDBID;
        DataGridViewTextBoxColumn clDBStatus;
        public AssignShifts()
        {
            // Creates the controls, so it must run before anything touches a control.
            InitializeComponent();
            strAll = Program.ResourceManager.GetString("strAll");
        }
        /// <summary>
        /// Converts a 24-hour "HH:mm:ss" cell value to 12-hour "hh:mm tt" text, for example
        /// "17:30:00" becomes "05:30 PM". It returns null for a null value or for any text that
        /// does not match the format exactly, so "17:30" also gives null. The AM/PM marker comes
        /// from the current culture.
        /// </summary>
        string GetTimeValue(object time)
        {
            if (time == null)
                return null;
            string strTime = time.ToString();//12:00:00
            string strFmt = "HH:mm:ss";
            // The culture also supplies the time separator that ':' stands for in the format, so
            // the separator in the cell text must match the current culture's separator.
            CultureInfo provider = CultureInfo.CurrentCulture;
            string strTimeVal;
            try
            {
                DateTime t = DateTime.ParseExact(strTime, strFmt, provider);
                // "hh" gives a 12-hour hour with a leading zero, so "00:15:00" becomes "12:15 AM"
                // and "09:05:00" becomes "09:05 AM".
                strTimeVal = t.ToString("hh:mm tt");
            }
            catch (FormatException)
            {
                strTimeVal = null;
            }
            return strTimeVal;
        }
        /// <summary>
        /// Builds a table of shifts from the grid rows whose status cell reads "1", checks their
        /// times, and sends the table to CommonFunctions.SaveShifts; it shows one message for a bad
        /// time, for a successful save, or for a failed save.
        /// </summary>
        private void btnSaveShifts_Click(object sender, EventArgs e)
        {
            // Column names come from the ToString text of the GlobalData members, and each row
            // below is filled by those same names, so the two lists must stay in step.
            DataTable dtEdited = new DataTable();
            dtEdited.Columns.Add(GlobalData.clShiftID.ToString());
            dtEdited.Columns.Add(GlobalData.clShiftName.ToString());
            dtEdited.Columns.Add(GlobalData.clInTime.ToString());
            dtEdited.Columns.Add(GlobalData.clOutTime.ToString());
            dtEdited.Columns.Add(GlobalData.clStartIn.ToString());
            dtEdited.Columns.Add(GlobalData.clEndIn.ToString());
            dtEdited.Columns.Add(GlobalData.clStartOut.ToString());
            dtEdited.Columns.Add(GlobalData.clEndOut.ToString());
            dtEdited.Columns.Add(GlobalData.clInLateLimit.ToString());
            dtEdited.Columns.Add(GlobalData.clOutEarlyLimit.ToString());
            // One text column replaces the seven day checkboxes; it holds the joined day names
            // built further down.
            dtEdited.Columns.Add(GlobalData.clWeekDays.ToString());
            dtEdited.Columns.Add(GlobalData.clStatus.ToString());
            // SaveShifts also writes these shift flags, which this screen leaves empty.
            dtEdited.Columns.Add("LunchTime");
            dtEdited.Columns.Add("RestNextDay");
            dtEdited.Columns.Add("OverTime");
            foreach (DataGridViewRow dr in dgvShifts.Rows)
            {
                // Rows whose status cell is not "1" are skipped and not sent at all.
                if (dr.Cells[clStatus.Name].Value.ToString() != "1")
                    continue;
                string strInTime = GetTimeValue(dr.Cells[clInTime.Name].Value);
                string strOutTime = GetTimeValue(dr.Cells[clOutTime.Name].Value);
                string strStartIn = GetTimeValue(dr.Cells[clStartIn.Name].Value);
                string strEndIn = GetTimeValue(dr.Cells[clEndIn.Name].Value);
                string strStartOut = GetTimeValue(dr.Cells[clStartOut.Name].Value);
                string strEndOut = GetTimeValue(dr.Cells[clEndOut.Name].Value);
                // A single bad time on any row stops the whole save: rows already collected are
                // dropped, and SaveShifts is not called.
                if (strInTime == null || strOutTime == null || strStartIn == null || strEndIn == null || strStartOut == null || strEndOut == null)
                {
                    MessageBox.Show(Program.ResourceManager.GetString("MsgTime"));
                    return;
                }
                DataRow newRow = dtEdited.NewRow();
                // The shift ID and name are copied exactly as the cells hold them, without the
                // conversion that the times go through.
                newRow[GlobalData.clShiftID.ToString()] = dr.Cells[clShiftID.Name].Value;
                newRow[GlobalData.clShiftName.ToString()] = dr.Cells[clShiftName.Name].Value;
                newRow[GlobalData.clInTime.ToString()] = strInTime;
                newRow[GlobalData.clOutTime.ToString()] = strOutTime;
                newRow[GlobalData.clStartIn.ToString()] = strStartIn;
                newRow[GlobalData.clEndIn.ToString()] = strEndIn;
                newRow[GlobalData.clStartOut.ToString()] = strStartOut;
                newRow[GlobalData.clEndOut.ToString()] = strEndOut;
                // The late and early limits are also copied as raw cell values, with no check.
                newRow[GlobalData.clInLateLimit.ToString()] = dr.Cells[clInLateLimit.Name].Value;
                newRow[GlobalData.clOutEarlyLimit.ToString()] = dr.Cells[clOutEarlyLimit.Name].Value;
                // Because of the filter above, this value is always the "1" that let the row
                // through.
                newRow[GlobalData.clStatus.ToString()] = dr.Cells[clStatus.Name].Value;
                // Appends the English name of each ticked day, Sunday through Saturday, as the
                // computation reads them ("Monday,Tuesday"). A null or unticked cell adds nothing.
                string strDays = "";
                if (dr.Cells[clSunday.Name].Value != null && dr.Cells[clSunday.Name].Value.ToString() == "True")
                    strDays += "Sunday,";
                if (dr.Cells[clMonday.Name].Value != null && dr.Cells[clMonday.Name].Value.ToString() == "True")
                    strDays += "Monday,";
                if (dr.Cells[clTuesday.Name].Value != null && dr.Cells[clTuesday.Name].Value.ToString() == "True")
                    strDays += "Tuesday,";
                if (dr.Cells[clWednesday.Name].Value != null && dr.Cells[clWednesday.Name].Value.ToString() == "True")
                    strDays += "Wednesday,";
                if (dr.Cells[clThursday.Name].Value != null && dr.Cells[clThursday.Name].Value.ToString() == "True")
                    strDays += "Thursday,";
                if (dr.Cells[clFriday.Name].Value != null && dr.Cells[clFriday.Name].Value.ToString() == "True")
                    strDays += "Friday,";
                if (dr.Cells[clSaturday.Name].Value != null && dr.Cells[clSaturday.Name].Value.ToString() == "True")
                    strDays += "Saturday,";
                // For example, ticking Monday and Friday builds "Monday,Friday," and trimming
                // gives "Monday,Friday"; a row with no ticked day stores an empty string.
                newRow[GlobalData.clWeekDays.ToString()] = strDays.TrimEnd(',');
                dtEdited.Rows.Add(newRow);
            }
            // The table is passed even when no row had status "1", in which case it has columns
            // but no rows.
            if (CommonFunctions.SaveShifts(dtEdited))
            {
                MessageBox.Show(Program.ResourceManager.GetString("strSaved"));
                // The views are reloaded only after a successful save; on failure the grid keeps
                // its current edits.
                RefreshAll();
            }
            else
            {
                MessageBox.Show(Program.ResourceManager.GetString("strNoData"));
            }
        }
        /// <summary>
        /// Clears bDoneLoading first, so any code that checks it sees the form as still loading
        /// while the three reloads run, then reloads workers, shifts and daily breaks in that
        /// order.
        /// </summary>
        private void RefreshAll()
        {
            bDoneLoading = false;
            RefreshWorkers();
            RefreshShifts();
            RefreshDailyBreaks();
        }
    }
}
