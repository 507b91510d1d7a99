using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Modal dialog that records a time off for one employee on one day, stored where the
    /// Holidays screen stores time off (DBMethods.SaveTripOrders); OK means it was saved.
    /// </summary>
    public class RecordTimeOff : Form
    {
        private readonly string wid;

        /// <summary>
        /// date must parse as a date; its time of day is dropped.
        /// </summary>
        public RecordTimeOff(string id, string wid, string date)
        {
            InitializeComponent();
            this.wid = wid;
            // The time off starts as the whole day; the user narrows it.
            dtpFrom.Value = DateTime.Parse(date).Date;
            // A day D gives D 00:00 to D 23:59, so the whole day is covered to the minute.
            dtpTo.Value = DateTime.Parse(date).Date.AddDays(1).AddMinutes(-1);
        }

        private void RecordTimeOff_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString("AddTimeOff");
            btnSave.Text = Program.ResourceManager.GetString("BtnSave");
            btnCancel.Text = Program.ResourceManager.GetString("BtnCancel");
            cbType.DataSource = CommonFunctions.GetTOTypes();
            cbType.DisplayMember = "TOType";
            cbType.ValueMember = "ID";
        }

        // Picking a type copies its Absent setting, as the Holidays screen does.
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bound to a table, each item is a DataRowView; with nothing selected the check box is
            // left as it is.
            if (cbType.SelectedItem is DataRowView type)
                chkAbsent.Checked = "1" == type["Absent"].ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // No type is picked, for example when there are no time-off types at all.
            if (cbType.SelectedValue == null)
            {
                MessageBox.Show(Program.ResourceManager.GetString("AlertForNoEventType"));
                return;
            }
            DataTable dt = new DataTable();
            foreach (string c in new[] { "idTrip", "TOStatus", "Employee", "StartDate", "EndDate", "Reason", "Absent", "TripType" })
                dt.Columns.Add(c);
            // The times are stored to the minute, and Absent is stored as 1 or 0.
            dt.Rows.Add("", "1", wid, dtpFrom.Value.ToString("yyyy-MM-dd HH:mm"), dtpTo.Value.ToString("yyyy-MM-dd HH:mm"), txtReason.Text, chkAbsent.Checked ? 1 : 0, cbType.SelectedValue);
            if (DBMethods.SaveTripOrders(dt))
            {
                MessageBox.Show(Program.ResourceManager.GetString("AddedScc"));
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(Program.ResourceManager.GetString("NotAdded"));
        }

        private ComboBox cbType;
        private DateTimePicker dtpFrom, dtpTo;
        private TextBox txtReason;
        private CheckBox chkAbsent;
        private Button btnSave, btnCancel;

        private void InitializeComponent()
        {
            cbType = new ComboBox { Name = "cbType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(20, 12), Size = new Size(300, 27) };
            dtpFrom = new DateTimePicker { Name = "dtpFrom", Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", Location = new Point(20, 47), Size = new Size(145, 27) };
            dtpTo = new DateTimePicker { Name = "dtpTo", Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", Location = new Point(175, 47), Size = new Size(145, 27) };
            txtReason = new TextBox { Name = "txtReason", Location = new Point(20, 82), Size = new Size(300, 27) };
            chkAbsent = new CheckBox { Name = "chkAbsent", Text = "Absent", Location = new Point(20, 115), AutoSize = true };
            btnSave = new Button { Name = "btnSave", Text = "Save", BackColor = Color.PapayaWhip, Location = new Point(120, 145), Size = new Size(95, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", BackColor = Color.PapayaWhip, Location = new Point(225, 145), Size = new Size(95, 30) };
            cbType.SelectedIndexChanged += new EventHandler(cbType_SelectedIndexChanged);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(345, 190);
            Controls.AddRange(new Control[] { cbType, dtpFrom, dtpTo, txtReason, chkAbsent, btnSave, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Time Off";
            Load += new EventHandler(RecordTimeOff_Load);
        }
    }
}
