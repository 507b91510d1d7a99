/*
 * Shows a borderless marquee progress dialog while a background worker saves the supplied
 * DataTable through CommonFunctions.UpdateAttRecsToDB, then closes itself. Loading the form starts
 * the worker, DoWork calls SaveRecords, and the completion handler maps the saved flag to the
 * dialog result. If the save throws, its message is shown and the result stays Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Rennefen
{
    public class RetrieveRecordsProgress : Form
    {
        BackgroundWorker bgw;
        DataTable dt;
        /// <summary>
        /// Stays false unless UpdateAttRecsToDB returns true, so any failure or exception ends as
        /// Cancel.
        /// </summary>
        bool bRetrievingResult = false;

        private IContainer components = null;
        private ProgressBar pbRetrieving;
        private Label lblDownloading;


        public RetrieveRecordsProgress(DataTable records)
        {
            InitializeComponent();
            dt = records;
        }

        private void RetrieveRecordsProgress_Load(object sender, EventArgs e)
        {
            // The caption comes from the resources whether Program.IsRTL is true or not.
            lblDownloading.Text = Program.ResourceManager.GetString("RetrievingData");

            bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
            bgw.WorkerSupportsCancellation = true;
            // The save begins when the form first loads, not when it is constructed.
            bgw.RunWorkerAsync();
        }

        private void CloseWhenCompleted()
        {
            // For example, a true result gives OK; false gives Cancel.
            this.DialogResult = (bRetrievingResult) ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void SaveRecords(int times)
        {
            try
            {
                bRetrievingResult = CommonFunctions.UpdateAttRecsToDB(dt);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbRetrieving = new ProgressBar();
            this.lblDownloading = new Label();
            this.SuspendLayout();
            // 
            // pbRetrieving
            // 
            this.pbRetrieving.Location = new Point(58, 75);
            this.pbRetrieving.Name = "pbRetrieving";
            this.pbRetrieving.RightToLeftLayout = true;
            this.pbRetrieving.Size = new Size(284, 23);
            this.pbRetrieving.Style = ProgressBarStyle.Marquee;
            this.pbRetrieving.TabIndex = 3;
            // 
            // lblDownloading
            // 
            this.lblDownloading.AutoSize = true;
            this.lblDownloading.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading.Location = new Point(53, 33);
            this.lblDownloading.Name = "lblDownloading";
            this.lblDownloading.Size = new Size(193, 19);
            this.lblDownloading.TabIndex = 2;
            this.lblDownloading.Text = "Retrieving data...";
            // 
            // RetrieveRecordsProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PapayaWhip;
            this.ClientSize = new Size(387, 134);
            this.Controls.Add(this.pbRetrieving);
            this.Controls.Add(this.lblDownloading);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "RetrieveRecordsProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RetrieveRecordsProgress";
            this.Load += new EventHandler(this.RetrieveRecordsProgress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bgw_DoWork(object obj, DoWorkEventArgs ea)
        {
            SaveRecords(1);
        }

        void bgw_RunWorkerCompleted(object obj, RunWorkerCompletedEventArgs ea)
        {
            // BackgroundWorker raises this on the thread that started it, so the form can be
            // closed here.
            CloseWhenCompleted();
        }
    }
}
