/*
 * Lets the user edit four decimal deduction settings (late and early cut units, late and early
 * multiples), persisting them as a four-line text file. On Load the file fills both the spin boxes
 * and the public properties; Save writes the file, copies the spin-box values into the properties
 * and closes with OK, so callers should read the properties after the dialog returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Rennefen
{
    public partial class PaymentCutParams : Form
    {
        private readonly string FileName;
        public PaymentCutParams()
        {
            InitializeComponent();
            // A relative path, so it resolves against the process's current working directory.
            FileName = "PayCutParams.txt";
        }

        private void PaymentCutParams_Load(object sender, EventArgs e)
        {
            // Translated captions are loaded for left-to-right and right-to-left languages alike.
            this.Text = Program.ResourceManager.GetString("PaymentCutParams");
            grpUnits.Text = Program.ResourceManager.GetString("Units");
            lblEarlyDeducationUnit.Text = lblearlyMultipleUnit.Text = Program.ResourceManager.GetString("DeductionLine");
            lblLateDeducationUnit.Text = lblLateMultipleUnit.Text = Program.ResourceManager.GetString("DeductionLine");
            btnSave.Text = Program.ResourceManager.GetString("Save");
            grpMultiples.Text = Program.ResourceManager.GetString("Multiples");
            btnClose.Text = Program.ResourceManager.GetString("Close");
            if (File.Exists(FileName))
            {
                string[] values = File.ReadAllLines(FileName);
                // A file with any other line count is ignored, leaving the spin boxes at their
                // designer values and the properties at 0.
                if(values.Length == 4)
                {
                    // decimal.Parse throws on non-numeric text, and Value throws if the number
                    // falls outside the control's Minimum–Maximum (0–100 by default).
                    nudLateUnit.Value = LateCutUnit = decimal.Parse(values[0]);
                    nudEarlyUnit.Value = EarlyCutUnit = decimal.Parse(values[1]);
                    nudLateMultiply.Value = LateMultiplyUnit = decimal.Parse(values[2]);
                    nudEarlyMultiply.Value = EarlyMultiplyUnit = decimal.Parse(values[3]);
                }
            }
            else
            {
                // Chained assignment runs right to left, so all four targets end up 15; these
                // defaults are written to the file only once Save is clicked.
                LateCutUnit = EarlyCutUnit = nudEarlyUnit.Value = nudLateUnit.Value = 15;
                LateMultiplyUnit = EarlyMultiplyUnit = nudLateMultiply.Value = nudEarlyMultiply.Value = 30;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it without touching the properties.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writing first means an I/O exception leaves the properties unchanged and the dialog
            // open.
            SaveToFile();
            LateCutUnit = nudLateUnit.Value;
            EarlyCutUnit = nudEarlyUnit.Value;
            LateMultiplyUnit = nudLateMultiply.Value;
            EarlyMultiplyUnit = nudEarlyMultiply.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void SaveToFile()
        {
            // ToString here and decimal.Parse on load both use the current culture.
            string[] values = new string[]
                    {
                        nudLateUnit.Value.ToString(),
                        nudEarlyUnit.Value.ToString(),
                        nudLateMultiply.Value.ToString(),
                        nudEarlyMultiply.Value.ToString()
                    };
            File.WriteAllLines(FileName, values);

        }

        public decimal LateCutUnit { get; set; }
        public decimal EarlyCutUnit { get; set; }
        public decimal LateMultiplyUnit { get; set; }
        public decimal EarlyMultiplyUnit { get; set; }
    }
}
