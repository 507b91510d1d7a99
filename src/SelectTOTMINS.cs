using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Asks which time-off types the time-off minutes report counts; on OK, types holds the
    /// checked types' ids as a comma list ("1,3"), empty when none is checked.
    /// </summary>
    public class SelectTOTMINS : Form
    {
        public string types = "";

        public SelectTOTMINS()
        {
            InitializeComponent();
        }

        private void SelectTOTMINS_Load(object sender, EventArgs e)
        {
            Text = Program.ResourceManager.GetString("TOMINS");
            btnOK.Text = Program.ResourceManager.GetString("OK");
            btnCancel.Text = Program.ResourceManager.GetString("BtnCancel");
            foreach (DataRow dr in CommonFunctions.GetTOTypes().Rows)
                clbTypes.Items.Add(new Item() { Name = dr["TOType"].ToString(), Value = int.Parse(dr["ID"].ToString()) });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starting from empty means pressing OK again rebuilds the list rather than appending
            // to it.
            types = "";
            foreach (Item item in clbTypes.CheckedItems)
                types += (types == "" ? "" : ",") + item.Value;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private CheckedListBox clbTypes;
        private Button btnOK, btnCancel;

        private void InitializeComponent()
        {
            clbTypes = new CheckedListBox { Name = "clbTypes", CheckOnClick = true, DisplayMember = "Name", Location = new Point(20, 12), Size = new Size(300, 150) };
            btnOK = new Button { Name = "btnOK", Text = "OK", BackColor = Color.PapayaWhip, Location = new Point(120, 172), Size = new Size(95, 30) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", BackColor = Color.PapayaWhip, Location = new Point(225, 172), Size = new Size(95, 30) };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(345, 215);
            Controls.AddRange(new Control[] { clbTypes, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Time off minutes";
            Load += new EventHandler(SelectTOTMINS_Load);
        }
    }
}
