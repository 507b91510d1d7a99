using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    /// <summary>
    /// Shows the program's name and version. At the start its Timer closes it; opened from the
    /// menu (showClose) it stays until the user closes it.
    /// </summary>
    public class SplashScreen : Form
    {
        private System.ComponentModel.IContainer components;
        public Timer Timer;
        private Label lblName;
        private Label lblVersion;
        private Button btnClose;

        /// <summary>
        /// The Timer is created disabled with a 2000 ms interval, and nothing here starts it.
        /// Whoever shows the timed splash must enable it.
        /// </summary>
        public SplashScreen(bool showClose)
        {
            InitializeComponent();
            btnClose.Visible = showClose;
            lblName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stops the Timer first so no further Tick arrives while the form closes.
            Timer.Enabled = false;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the Timer, so disposing it also disposes the Timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Timer = new Timer(this.components);
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.Timer.Interval = 2000;
            this.Timer.Tick += new EventHandler(this.Timer_Tick);
            this.lblName.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold);
            this.lblName.Location = new Point(20, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(360, 50);
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVersion.Location = new Point(20, 100);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(360, 23);
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.Location = new Point(162, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.BackColor = Color.LightSkyBlue;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
