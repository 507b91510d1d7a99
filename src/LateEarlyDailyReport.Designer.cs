namespace Rennefen
{
    partial class LateEarlyDailyReport
    {
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.Button btnCutSettings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnExport = new System.Windows.Forms.Button();
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            this.btnCutSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "Rennefen.Core.FenteRelAttendance.LateEarlyWorkReport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new System.Drawing.Size(837, 543);
            this.reportViewer1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(210)))), ((int)(((byte)(172)))));
            this.btnExport.Enabled = false;
            this.btnExport.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(12, 547);
            this.btnExport.Size = new System.Drawing.Size(183, 43);
            this.btnExport.TabIndex = 8;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Text = "مشاهدة كتقرير Excel";
            this.btnExport.Name = "btnExport";
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            //
            // btnCutSettings
            //
            this.btnCutSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(210)))), ((int)(((byte)(172)))));
            this.btnCutSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCutSettings.Location = new System.Drawing.Point(621, 547);
            this.btnCutSettings.Name = "btnCutSettings";
            this.btnCutSettings.Size = new System.Drawing.Size(183, 43);
            this.btnCutSettings.TabIndex = 9;
            this.btnCutSettings.UseVisualStyleBackColor = false;
            this.btnCutSettings.Text = "Cut settings";
            this.btnCutSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCutSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCutSettings.Click += new System.EventHandler(this.btnCutSettings_Click);


            // 
            // sfdExport
            // 
            this.sfdExport.FileName = "Excel";
            this.sfdExport.Filter = "*.xlsx|*.xlsx|*.xlx|*.xlx";
            // 
            // LateEarlyDailyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(837, 601);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCutSettings);
            this.ShowInTaskbar = false;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "LateEarlyDailyReport";
            this.Text = "تقرير التأخر والإنصراف";
            this.Load += new System.EventHandler(this.LateEarlyDailyReport_Load);
            this.ResumeLayout(false);
        }



        #endregion
    }
}
