using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Modal dialog that changes one day's in and out times and notes of an employee. The old
    /// punches are removed and the new ones stored as punches with the notes; OK means the
    /// records changed.
    /// </summary>
    public class EditEvent : Form
    {
        private readonly string wid, orgIn, orgOut;

        /// <summary>
        /// At least one of inTime and outTime must parse as a time, since an empty one falls back
        /// to the other and two empty ones make DateTime.Parse throw.
        /// </summary>
        public EditEvent(string id, string inTime, string outTime, string dayVac, string notes, string vacYear, string mode)
        {
            InitializeComponent();
            wid = id;
            orgIn = inTime;
            orgOut = outTime;
            // A missing time starts on the other one, unticked, so only the times the user keeps
            // ticked are stored.
            dtpIn.Value = DateTime.Parse(inTime != "" ? inTime : outTime);
            dtpOut.Value = DateTime.Parse(outTime != "" ? outTime : inTime);
            dtpIn.Checked = inTime != "";
            dtpOut.Checked = outTime != "";
            txtNotes.Text = notes;
        }

        private void EditEvent_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString("ModifyVacRecord");
            lblIn.Text = Program.ResourceManager.GetString("InstTime");
            lblOut.Text = Program.ResourceManager.GetString("OutstTime");
            lblNotes.Text = Program.ResourceManager.GetString("Notes");
            btnSave.Text = Program.ResourceManager.GetString("BtnSave");
            btnCancel.Text = Program.ResourceManager.GetString("BtnCancel");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The day's old in and out punches give way to the new times.
            if (orgIn != "")
                CommonFunctions.RemoveRecFromDB(wid, orgIn);
            // Removal comes before the adds, so a time kept unchanged is stored again after its
            // old row has gone.
            if (orgOut != "")
                CommonFunctions.RemoveRecFromDB(wid, orgOut);
            bool saved = true;
            if (dtpIn.Checked)
                saved = CommonFunctions.AddEvents(wid, "InOut", dtpIn.Value.ToString("yyyy-MM-dd HH:mm"));
            if (dtpOut.Checked)
                saved = CommonFunctions.AddEvents(wid, "InOut", dtpOut.Value.ToString("yyyy-MM-dd HH:mm")) && saved;
            // The notes go on the rows whose RTS equals a ticked time with seconds set to zero,
            // and this update runs even when an add failed.
            using (SQLiteCommand cmd = new SQLiteCommand("UPDATE tblINOUT SET Notes=@Notes WHERE Wid=@Wid AND RTS IN (@In, @Out)", CommonFunctions.conn))
            {
                cmd.Parameters.AddWithValue("@Notes", txtNotes.Text);
                cmd.Parameters.AddWithValue("@Wid", wid);
                cmd.Parameters.AddWithValue("@In", dtpIn.Checked ? dtpIn.Value.ToString("yyyy-MM-dd HH:mm:00") : "");
                cmd.Parameters.AddWithValue("@Out", dtpOut.Checked ? dtpOut.Value.ToString("yyyy-MM-dd HH:mm:00") : "");
                cmd.ExecuteNonQuery();
            }
            // On failure the dialog stays open, and by then the old punches have already been
            // removed.
            if (saved)
            {
                MessageBox.Show(Program.ResourceManager.GetString("AddedScc"));
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(Program.ResourceManager.GetString("NotAdded"));
        }

        private Label lblIn, lblOut, lblNotes;
        private DateTimePicker dtpIn, dtpOut;
        private TextBox txtNotes;
        private Button btnSave, btnCancel;

        private void InitializeComponent()
        {
            lblIn = new Label { Text = "In:", Location = new Point(20, 15), AutoSize = true };
            lblOut = new Label { Text = "Out:", Location = new Point(20, 50), AutoSize = true };
            lblNotes = new Label { Text = "Notes:", Location = new Point(20, 85), AutoSize = true };
            dtpIn = new DateTimePicker { Name = "dtpIn", Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", ShowCheckBox = true, Location = new Point(120, 12), Size = new Size(200, 27) };
            dtpOut = new DateTimePicker { Name = "dtpOut", Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", ShowCheckBox = true, Location = new Point(120, 47), Size = new Size(200, 27) };
            txtNotes = new TextBox { Name = "txtNotes", Location = new Point(120, 82), Size = new Size(200, 27) };
            btnSave = new Button { Name = "btnSave", Text = "Save", BackColor = Color.PapayaWhip, Location = new Point(120, 125), Size = new Size(95, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", BackColor = Color.PapayaWhip, Location = new Point(225, 125), Size = new Size(95, 30) };
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(345, 170);
            Controls.AddRange(new Control[] { lblIn, lblOut, lblNotes, dtpIn, dtpOut, txtNotes, btnSave, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Modify Event";
            Load += new EventHandler(EditEvent_Load);
        }
    }
}
