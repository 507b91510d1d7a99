/*
 * Runs the main window of the program as an MDI container. A side panel holds six navigation
 * buttons, and each one highlights itself and opens its screen through LaunchOrShow as a maximized
 * child form. Menu items open modal dialogs, replace the licence file, open the manual and query a
 * remote licence status. Two of these actions restart the application. Load replaces the control
 * texts with localized strings and calls CommonFunctions.CreateNewColumns. Closing the form
 * disconnects the database through CommonFunctions.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Win32;
using Rennefen.Properties;
using Rennefen.Classes;
using System.ComponentModel;
using System.Net.Http;

namespace Rennefen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The flag only gates pnlMain, so when it is false the navigation buttons are disabled
        /// while the menu strip stays usable.
        /// </summary>
        public MainForm(bool enabled)
        {
            InitializeComponent();
            // This has to come after InitializeComponent, because pnlMain is created there.
            pnlMain.Enabled = enabled;
        }


        private void btnspSettings_Click(object sender, EventArgs e)
        {
            HighlightPressedButton(sender);
            LaunchOrShow(new SystemConfig());
        }

        private void btnspReporting_Click(object sender, EventArgs e)
        {
            // The form is constructed inside the try, so an exception thrown while building
            // Reports is caught and its message is shown.
            try
            {
                HighlightPressedButton(sender);
                LaunchOrShow(new Reports());
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }
        /// <summary>
        /// Buttons are matched by Name rather than by reference, and only controls whose names
        /// start with "btnsp" are recoloured. For example, pressing btnspSch turns it LightSkyBlue
        /// and resets the other five panel buttons to Transparent.
        /// </summary>
        private void HighlightPressedButton(object sender)
        {
            Control ctrl;
            foreach (var c in pnlMain.Controls)
            {
                ctrl = (Control)c;
                if (ctrl.Name.StartsWith("btnsp"))
                {
                    if (ctrl.Name == ((Control)sender).Name)
                        ctrl.BackColor = Color.LightSkyBlue;
                    else
                        ctrl.BackColor = Color.Transparent;
                }
            }
        }

        private void btnspDeviceComm_Click(object sender, EventArgs e)
        {
            HighlightPressedButton(sender);
            LaunchOrShow(new DeviceComm());
        }

        private void btnspDeptsEmps_Click(object sender, EventArgs e)
        {
            HighlightPressedButton(sender);
            LaunchOrShow(new DeptsEmps());

        }
        
        /// <summary>
        /// Forms are matched by Name, so the form passed in is disposed unshown when one with the
        /// same name is already open; otherwise every MDI child is closed first, so only one child
        /// window exists at a time.
        /// </summary>
        private void LaunchOrShow(Form frmx)
        {
            bool exist = false;
            // The search covers every open form of the application, not only this form's MDI
            // children.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == frmx.Name)
                {
                    // The fresh instance was never shown, so it is discarded and the existing form
                    // keeps its state.
                    frmx.Dispose();
                    f.Focus();
                    exist = true;
                    break;
                }
            }

            if (exist == false)
            {
                // The existing children are closed before the new form is attached, so the new
                // form is never among those closed.
                Form[] child = this.MdiChildren;
                for (int i = 0; i < child.Length; i++)
                {
                    child[i].Close();
                }
                frmx.MdiParent = this;
                // Maximized makes the child fill the container's client area.
                frmx.WindowState = FormWindowState.Maximized;
                frmx.Show();
            }
        }

        private void btnspSch_Click(object sender, EventArgs e)
        {
            try
            {
                HighlightPressedButton(sender);
                LaunchOrShow(new AssignShifts());
            }
            catch (Exception E)
            {
                // This handler reports the stack trace, while the Reports handler reports only the
                // message.
                MessageBox.Show(E.StackTrace);
            }
        }
        
        private void btnspHolidaysandTimeOff_Click(object sender, EventArgs e)
        {
            HighlightPressedButton(sender);
            LaunchOrShow(new Holidays());
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If any lookup throws, the remaining text assignments and CreateNewColumns are
                // skipped and only the error message is shown.
                Text = Program.ResourceManager.GetString("Msc021");
                btnspSettings.Text = Program.ResourceManager.GetString("Msc001");
                tsShowLicenseCode.Text = Program.ResourceManager.GetString("Msc043");
                btnspSch.Text = Program.ResourceManager.GetString("Msc011");
                btnspHolidaysandTimeOff.Text = Program.ResourceManager.GetString("Msc012");
                tsmMain.Text = Program.ResourceManager.GetString("Msc040");
                btnspDeviceComm.Text = Program.ResourceManager.GetString("Msc014");
                btnspDeptsEmps.Text = Program.ResourceManager.GetString("Msc081");
                tsmUserManual.Text = Program.ResourceManager.GetString("Msc051");
                tsmRenewLicense.Text = Program.ResourceManager.GetString("Msc052");
                btnspReporting.Text = Program.ResourceManager.GetString("Msc017");
                tsmUpdateLicenseFile.Text = Program.ResourceManager.GetString("Msc045");
                CommonFunctions.CreateNewColumns();
            }
            catch (Exception E)
            {

                MessageBox.Show(E.Message);
            }
        }
        
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The database connection is released whenever this form begins to close.
            CommonFunctions.DisconnectDB();
        }
        private void tsmMain_Click(object sender, EventArgs e)
        {
            new SplashScreen(true).ShowDialog();
        }
        private void tsShowLicenseCode_Click(object sender, EventArgs e)
        {
            new LicenseCode().ShowDialog();
        }

        private void tsmUpdateLicenseFile_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current licence file untouched.
            if (DialogResult.Cancel == ofdLicenseFile.ShowDialog())
                return;
            // The chosen file overwrites "1.OGH", the licence the start reads, in the working
            // directory, and the app restarts so the new license is read at startup; a failed
            // copy throws before the restart.
            File.Copy(ofdLicenseFile.FileName, "1.OGH", true);
            // Restart launches a new instance, and Exit then ends this process at once.
            Application.Restart();
            Environment.Exit(0);
        }

        private void tsmUserManual_Click(object sender, EventArgs e)
        {
            // The relative name is resolved against the current working directory.
            Process.Start(new ProcessStartInfo("Rennefen_V1.1.0_User_Manual(3099_en)-alt.pdf"));
        }

        private void tsmRenewLicense_Click(object sender, EventArgs e)
        {
            // The same base address is used both for the reachability probe and for the status
            // request.
            const string url = "https://licensing.example";

            if (CommonFunctions.IsWebsiteReachable(url + "/api/license-status"))
            {
                // The hardware id is escaped so that it can travel as a query-string value.
                var hardwareID = Uri.EscapeDataString(CommonFunctions.GetHID());
                var message = "";

                try
                {
                    using (var client = new HttpClient())
                    {
                        // Call the endpoint with GET request and hardware id as a parameter
                        var response = client.GetAsync(url + "/api/license-status?hardwareid=" + hardwareID).GetAwaiter().GetResult();

                        // The request above waits synchronously, so the UI thread is blocked until
                        // the response arrives.
                        if (response.IsSuccessStatusCode)
                        {
                            var statusMessage = response.Content.ReadAsStringAsync().Result;

                            // Check if "statusMessage.txt" file exists and read it, otherwise keep an empty value
                            if (File.Exists("statusMessage.txt"))
                            {
                                // The file holds the status from the previous run, and when the
                                // file is missing the comparison uses an empty string.
                                message = File.ReadAllText("statusMessage.txt");
                            }

                            // This notice is shown for every successful response, whether or not
                            // the status changed.
                            MessageBox.Show(Program.ResourceManager.GetString("License Value needs to be changed"));

                            // For example, if "A" is stored and the server returns "B", then "B"
                            // is saved and the app restarts. If the server returns "A", the run
                            // continues without a restart.
                            if (message != statusMessage)
                            {
                                // Save the statusMessage value into "statusMessage.txt" file, overwrite if any data exists in it
                                File.WriteAllText("statusMessage.txt", statusMessage);
                                Application.Restart();
                                Environment.Exit(0);
                            }
                        }
                        else
                        {
                            // Non-success responses only show the dialog, and the stored status is
                            // left as it was.
                            new CustomMessageBox(Program.ResourceManager.GetString("License renewal failed with status code: ")).ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Network, file and response-reading errors all end here with the exception
                    // message appended.
                    MessageBox.Show(Program.ResourceManager.GetString("License renewal failed") + ": " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show(Program.ResourceManager.GetString("Website not reachable"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies the designer resources while layout is suspended. Every
        /// "btnsp" button is placed in pnlMain, which is where HighlightPressedButton looks for
        /// them. The texts set here are later replaced in MainForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            pnlMain = new System.Windows.Forms.Panel();
            btnspDeptsEmps = new System.Windows.Forms.Button();
            btnspHolidaysandTimeOff = new System.Windows.Forms.Button();
            btnspSch = new System.Windows.Forms.Button();
            btnspDeviceComm = new System.Windows.Forms.Button();
            btnspReporting = new System.Windows.Forms.Button();
            btnspSettings = new System.Windows.Forms.Button();
            mnuMain = new System.Windows.Forms.MenuStrip();
            tsmMain = new System.Windows.Forms.ToolStripMenuItem();
            tsShowLicenseCode = new System.Windows.Forms.ToolStripMenuItem();
            tsmUpdateLicenseFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmRenewLicense = new System.Windows.Forms.ToolStripMenuItem();
            tsmUserManual = new System.Windows.Forms.ToolStripMenuItem();
            ofdLicenseFile = new System.Windows.Forms.OpenFileDialog();
            pnlMain.SuspendLayout();
            mnuMain.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMain.BackColor = System.Drawing.Color.PapayaWhip;
            pnlMain.Controls.Add(btnspDeptsEmps);
            pnlMain.Controls.Add(btnspHolidaysandTimeOff);
            pnlMain.Controls.Add(btnspSch);
            pnlMain.Controls.Add(btnspDeviceComm);
            pnlMain.Controls.Add(btnspReporting);
            pnlMain.Controls.Add(btnspSettings);
            resources.ApplyResources(pnlMain, "pnlMain");
            pnlMain.Name = "pnlMain";
            // 
            // btnspDeptsEmps
            // 
            btnspDeptsEmps.BackColor = System.Drawing.Color.PapayaWhip;
            btnspDeptsEmps.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspDeptsEmps, "btnspDeptsEmps");
            btnspDeptsEmps.FlatAppearance.BorderSize = 0;
            btnspDeptsEmps.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspDeptsEmps.Image = Properties.Resources.icons8_people_40px_1;
            btnspDeptsEmps.Name = "btnspDeptsEmps";
            btnspDeptsEmps.UseVisualStyleBackColor = false;
            btnspDeptsEmps.Click += new System.EventHandler(btnspDeptsEmps_Click);
            // 
            // btnspHolidaysandTimeOff
            // 
            btnspHolidaysandTimeOff.BackColor = System.Drawing.Color.PapayaWhip;
            btnspHolidaysandTimeOff.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspHolidaysandTimeOff, "btnspHolidaysandTimeOff");
            btnspHolidaysandTimeOff.FlatAppearance.BorderSize = 0;
            btnspHolidaysandTimeOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspHolidaysandTimeOff.Image = Properties.Resources.icons8_traveler_40px;
            btnspHolidaysandTimeOff.Name = "btnspHolidaysandTimeOff";
            btnspHolidaysandTimeOff.UseVisualStyleBackColor = false;
            btnspHolidaysandTimeOff.Click += new System.EventHandler(btnspHolidaysandTimeOff_Click);
            // 
            // btnspSch
            // 
            btnspSch.BackColor = System.Drawing.Color.PapayaWhip;
            btnspSch.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspSch, "btnspSch");
            btnspSch.FlatAppearance.BorderSize = 0;
            btnspSch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspSch.Image = Properties.Resources.icons8_notification_40px;
            btnspSch.Name = "btnspSch";
            btnspSch.UseVisualStyleBackColor = false;
            btnspSch.Click += new System.EventHandler(btnspSch_Click);
            // 
            // btnspDeviceComm
            // 
            btnspDeviceComm.BackColor = System.Drawing.Color.PapayaWhip;
            btnspDeviceComm.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspDeviceComm, "btnspDeviceComm");
            btnspDeviceComm.FlatAppearance.BorderSize = 0;
            btnspDeviceComm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspDeviceComm.Image = Properties.Resources.icons8_fingerprint_40px_1;
            btnspDeviceComm.Name = "btnspDeviceComm";
            btnspDeviceComm.UseVisualStyleBackColor = false;
            btnspDeviceComm.Click += new System.EventHandler(btnspDeviceComm_Click);
            // 
            // btnspReporting
            // 
            btnspReporting.BackColor = System.Drawing.Color.PapayaWhip;
            btnspReporting.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspReporting, "btnspReporting");
            btnspReporting.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnspReporting.FlatAppearance.BorderSize = 0;
            btnspReporting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspReporting.Image = Properties.Resources.icons8_page_setup_40px;
            btnspReporting.Name = "btnspReporting";
            btnspReporting.UseVisualStyleBackColor = false;
            btnspReporting.Click += new System.EventHandler(btnspReporting_Click);
            // 
            // btnspSettings
            // 
            btnspSettings.BackColor = System.Drawing.Color.PapayaWhip;
            btnspSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnspSettings, "btnspSettings");
            btnspSettings.FlatAppearance.BorderSize = 0;
            btnspSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            btnspSettings.Image = Properties.Resources.icons8_gears_80px;
            btnspSettings.Name = "btnspSettings";
            btnspSettings.UseVisualStyleBackColor = false;
            btnspSettings.Click += new System.EventHandler(btnspSettings_Click);
            // 
            // mnuMain
            // 
            mnuMain.BackColor = System.Drawing.Color.LightSkyBlue;
            mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmMain, tsShowLicenseCode, tsmUpdateLicenseFile, tsmRenewLicense, tsmUserManual });
            resources.ApplyResources(mnuMain, "mnuMain");
            mnuMain.Name = "mnuMain";
            // 
            // tsmMain
            // 
            resources.ApplyResources(tsmMain, "tsmMain");
            tsmMain.Name = "tsmMain";
            tsmMain.Click += new System.EventHandler(tsmMain_Click);
            // 
            // tsShowLicenseCode
            // 
            resources.ApplyResources(tsShowLicenseCode, "tsShowLicenseCode");
            tsShowLicenseCode.Name = "tsShowLicenseCode";
            tsShowLicenseCode.Click += new System.EventHandler(tsShowLicenseCode_Click);
            // 
            // tsmUpdateLicenseFile
            // 
            resources.ApplyResources(tsmUpdateLicenseFile, "tsmUpdateLicenseFile");
            tsmUpdateLicenseFile.Name = "tsmUpdateLicenseFile";
            tsmUpdateLicenseFile.Click += new System.EventHandler(tsmUpdateLicenseFile_Click);
            // 
            // tsmRenewLicense
            // 
            resources.ApplyResources(tsmRenewLicense, "tsmRenewLicense");
            tsmRenewLicense.Name = "tsmRenewLicense";
            tsmRenewLicense.Click += new System.EventHandler(tsmRenewLicense_Click);
            // 
            // tsmUserManual
            // 
            resources.ApplyResources(tsmUserManual, "tsmUserManual");
            tsmUserManual.Name = "tsmUserManual";
            tsmUserManual.Click += new System.EventHandler(tsmUserManual_Click);
            // 
            // ofdLicenseFile
            // 
            ofdLicenseFile.FileName = "openFileDialog1";
            resources.ApplyResources(ofdLicenseFile, "ofdLicenseFile");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.PapayaWhip;
            Controls.Add(pnlMain);
            Controls.Add(mnuMain);
            IsMdiContainer = true;
            MainMenuStrip = mnuMain;
            Name = "MainForm";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
            Load += new System.EventHandler(MainForm_Load);
            pnlMain.ResumeLayout(false);
            mnuMain.ResumeLayout(false);
            mnuMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
