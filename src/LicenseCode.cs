using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Shows this machine's code (CommonFunctions.GetHID) in a read-only box to copy from, for
    /// requesting a licence.
    /// </summary>
    public class LicenseCode : Form
    {
        private TextBox txtCode;
        private Button btnClose;

        public LicenseCode()
        {
            InitializeComponent();
            // The box is read-only, so the code can be selected and copied but not edited.
            txtCode.Text = CommonFunctions.GetHID();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.txtCode = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.txtCode.Location = new Point(12, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(360, 20);
            this.btnClose.Location = new Point(297, 55);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(384, 92);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseCode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
