using System.ComponentModel;

namespace Rennefen
{
    public partial class MainForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnspDeptsEmps;
        private System.Windows.Forms.Button btnspSettings;
        private System.Windows.Forms.Button btnspSch;
        private System.Windows.Forms.Button btnspDeviceComm;
        private System.Windows.Forms.Button btnspHolidaysandTimeOff;
        private System.Windows.Forms.Button btnspReporting;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem tsmMain;
        private System.Windows.Forms.ToolStripMenuItem tsShowLicenseCode;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateLicenseFile;
        private System.Windows.Forms.OpenFileDialog ofdLicenseFile;
        private System.Windows.Forms.ToolStripMenuItem tsmUserManual;
        private System.Windows.Forms.ToolStripMenuItem tsmRenewLicense;
        #endregion
    }
}
