using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    // Adds, renames and deletes departments; closes with OK when any of them changed, so the
    // caller reloads its tree.
    public class DeptMgmtDlg : Form
    {
        private string pdeptName;
        private bool changed;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lstDepts;
        private System.Windows.Forms.Label lblDeptName;
        private System.Windows.Forms.TextBox txtDeptName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;

        public DeptMgmtDlg(string deptName)
        {
            Localizer.RightToLeftForm(this);
            InitializeComponent();
            pdeptName = deptName;
        }

        // Lists the departments below the root (the first row of GetDepts) and selects the one
        // the caller named.
        private void RefreshDepts()
        {
            DataTable dtDepts = CommonFunctions.GetDepts();
            lstDepts.Items.Clear();
            // Field 0 must parse as an int id; field 1 is the display name.
            for (int i = 1; i < dtDepts.Rows.Count; ++i)
            {
                lstDepts.Items.Add(new Item() { Name = dtDepts.Rows[i][1].ToString(), Value = int.Parse(dtDepts.Rows[i][0].ToString()) });
            }
        }

        private void DeptMgmtDlg_Load(object sender, EventArgs e)
        {
            // Captions from resources replace the designer's texts.
            Text = Program.ResourceManager.GetString("btnDeptsDlg");
            lblDeptName.Text = Program.ResourceManager.GetString("DepartmentName");
            btnAdd.Text = Program.ResourceManager.GetString("Add");
            btnRename.Text = Program.ResourceManager.GetString("Rename");
            btnDelete.Text = Program.ResourceManager.GetString("Delete");
            btnClose.Text = Program.ResourceManager.GetString("Close");
            RefreshDepts();
            // FindStringExact returns -1 for an unknown name, which leaves nothing selected. The
            // text box still shows the given name.
            lstDepts.SelectedIndex = lstDepts.FindStringExact(pdeptName);
            txtDeptName.Text = pdeptName;
        }

        private void lstDepts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDepts.SelectedItem != null)
            {
                txtDeptName.Text = ((Item)lstDepts.SelectedItem).Name;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only names are ignored, and names are saved trimmed.
            if (txtDeptName.Text.Trim() == "")
            {
                return;
            }
            CommonFunctions.AddDept(txtDeptName.Text.Trim());
            changed = true;
            // The refresh clears the list, so nothing stays selected afterwards.
            RefreshDepts();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (lstDepts.SelectedItem == null || txtDeptName.Text.Trim() == "")
            {
                return;
            }
            // The rename goes by the stored id, not by the shown name.
            CommonFunctions.UpdateDept(((Item)lstDepts.SelectedItem).Value, txtDeptName.Text.Trim());
            changed = true;
            RefreshDepts();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstDepts.SelectedItem == null)
            {
                return;
            }
            CommonFunctions.DeleteDept(((Item)lstDepts.SelectedItem).Value);
            changed = true;
            RefreshDepts();
            // The deleted name is cleared so that Add does not re-create it by accident.
            txtDeptName.Text = "";
        }

        // OK tells the caller to reload when a department was added, renamed or deleted.
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
            Close();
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
            lstDepts = new System.Windows.Forms.ListBox();
            lblDeptName = new System.Windows.Forms.Label();
            txtDeptName = new System.Windows.Forms.TextBox();
            btnAdd = new System.Windows.Forms.Button();
            btnRename = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lstDepts
            // 
            lstDepts.DisplayMember = "Name";
            lstDepts.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lstDepts.Location = new Point(12, 12);
            lstDepts.Name = "lstDepts";
            lstDepts.Size = new Size(229, 244);
            lstDepts.TabIndex = 0;
            lstDepts.SelectedIndexChanged += lstDepts_SelectedIndexChanged;
            // 
            // lblDeptName
            // 
            lblDeptName.AutoSize = true;
            lblDeptName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblDeptName.ForeColor = Color.Black;
            lblDeptName.Location = new Point(257, 12);
            lblDeptName.Name = "lblDeptName";
            lblDeptName.TabIndex = 1;
            lblDeptName.Text = "Department:";
            // 
            // txtDeptName
            // 
            txtDeptName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDeptName.Location = new Point(257, 40);
            txtDeptName.Name = "txtDeptName";
            txtDeptName.Size = new Size(213, 27);
            txtDeptName.TabIndex = 2;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.PapayaWhip;
            btnAdd.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnAdd.Location = new Point(257, 80);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(213, 37);
            btnAdd.TabIndex = 3;
            btnAdd.Text = "&Add";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;
            // 
            // btnRename
            // 
            btnRename.BackColor = Color.PapayaWhip;
            btnRename.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnRename.Location = new Point(257, 124);
            btnRename.Name = "btnRename";
            btnRename.Size = new Size(213, 37);
            btnRename.TabIndex = 4;
            btnRename.Text = "&Rename";
            btnRename.UseVisualStyleBackColor = false;
            btnRename.Click += btnRename_Click;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.PapayaWhip;
            btnDelete.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnDelete.Location = new Point(257, 168);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(213, 37);
            btnDelete.TabIndex = 5;
            btnDelete.Text = "&Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.PapayaWhip;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnClose.Location = new Point(257, 219);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(213, 37);
            btnClose.TabIndex = 6;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // DeptMgmtDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightSkyBlue;
            ClientSize = new Size(482, 270);
            Controls.Add(btnClose);
            Controls.Add(btnDelete);
            Controls.Add(btnRename);
            Controls.Add(btnAdd);
            Controls.Add(txtDeptName);
            Controls.Add(lblDeptName);
            Controls.Add(lstDepts);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeptMgmtDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Departments";
            Load += DeptMgmtDlg_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
