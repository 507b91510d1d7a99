using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Rennefen
{
    partial class DeptsEmps
    {

        #region Controls

        private System.Windows.Forms.Button btnDelSelected;
        private System.Windows.Forms.Button btnAddChild;
        private System.Windows.Forms.TreeView tvDepts;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnDelEmp;
        private System.Windows.Forms.Button btnAddEmp;
        private System.Windows.Forms.DataGridView dgvEmps;
        private System.Windows.Forms.Button btnSave;

        #endregion

        #region Fields

        private IContainer components = null;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        #endregion

        #region Componnet Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("جميع القطاعات / الورشات");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelSelected = new System.Windows.Forms.Button();
            this.btnAddChild = new System.Windows.Forms.Button();
            this.tvDepts = new System.Windows.Forms.TreeView();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnDelEmp = new System.Windows.Forms.Button();
            this.btnAddEmp = new System.Windows.Forms.Button();
            this.dgvEmps = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmps)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelSelected
            // 
            this.btnDelSelected.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnDelSelected.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelSelected.Location = new System.Drawing.Point(177, 10);
            this.btnDelSelected.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelSelected.Name = "btnDelSelected";
            this.btnDelSelected.Size = new System.Drawing.Size(122, 59);
            this.btnDelSelected.TabIndex = 20;
            this.btnDelSelected.Text = "Delete selected\r\nfrom dept.";
            this.btnDelSelected.UseVisualStyleBackColor = false;
            this.btnDelSelected.Click += new System.EventHandler(this.btnDelSelected_Click);
            // 
            // btnAddChild
            // 
            this.btnAddChild.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnAddChild.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddChild.ForeColor = System.Drawing.Color.Black;
            this.btnAddChild.Location = new System.Drawing.Point(10, 10);
            this.btnAddChild.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddChild.Name = "btnAddChild";
            this.btnAddChild.Size = new System.Drawing.Size(140, 59);
            this.btnAddChild.TabIndex = 19;
            this.btnAddChild.Text = "Add child branch";
            this.btnAddChild.UseVisualStyleBackColor = false;
            this.btnAddChild.Click += new System.EventHandler(this.btnAddChild_Click);
            // 
            // tvDepts
            // 
            this.tvDepts.AllowDrop = true;
            this.tvDepts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvDepts.BackColor = System.Drawing.Color.White;
            this.tvDepts.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepts.LabelEdit = true;
            this.tvDepts.Location = new System.Drawing.Point(10, 73);
            this.tvDepts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tvDepts.Name = "tvDepts";
            treeNode1.Name = "ALL-DEPTS";
            treeNode1.Text = "جميع القطاعات / الورشات";
            this.tvDepts.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvDepts.RightToLeftLayout = true;
            this.tvDepts.Size = new System.Drawing.Size(289, 410);
            this.tvDepts.TabIndex = 18;
            this.tvDepts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDepts_AfterSelect);
            this.tvDepts.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvDepts_BeforeLabelEdit);
            this.tvDepts.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvDepts_DragDrop);
            this.tvDepts.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvDepts_DragEnter);
            // 
            // btnQuit
            // 
            this.btnQuit.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnQuit.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuit.Location = new System.Drawing.Point(718, 11);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(180, 58);
            this.btnQuit.TabIndex = 25;
            this.btnQuit.Text = "Leave/Ret. \r\ninto/from work";
            this.btnQuit.UseVisualStyleBackColor = false;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnDelEmp
            // 
            this.btnDelEmp.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnDelEmp.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelEmp.Location = new System.Drawing.Point(533, 10);
            this.btnDelEmp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelEmp.Name = "btnDelEmp";
            this.btnDelEmp.Size = new System.Drawing.Size(179, 58);
            this.btnDelEmp.TabIndex = 23;
            this.btnDelEmp.Text = "Delete employee \r\nfrom company";
            this.btnDelEmp.UseVisualStyleBackColor = false;
            this.btnDelEmp.Click += new System.EventHandler(this.btnDelEmp_Click);
            // 
            // btnAddEmp
            // 
            this.btnAddEmp.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnAddEmp.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddEmp.Location = new System.Drawing.Point(326, 10);
            this.btnAddEmp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddEmp.Name = "btnAddEmp";
            this.btnAddEmp.Size = new System.Drawing.Size(198, 58);
            this.btnAddEmp.TabIndex = 22;
            this.btnAddEmp.Text = "New Employee \r\ninto Company";
            this.btnAddEmp.UseVisualStyleBackColor = false;
            this.btnAddEmp.Click += new System.EventHandler(this.btnAddEmp_Click);
            // 
            // dgvEmps
            // 
            this.dgvEmps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEmps.BackgroundColor = System.Drawing.Color.White;
            this.dgvEmps.Location = new System.Drawing.Point(326, 73);
            this.dgvEmps.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvEmps.Name = "dgvEmps";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEmps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmps.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEmps.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmps.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvEmps.RowHeadersVisible = false;
            this.dgvEmps.RowTemplate.Height = 26;
            this.dgvEmps.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEmps.AllowUserToAddRows = false;
            this.dgvEmps.AllowUserToDeleteRows = false;
            this.dgvEmps.AllowUserToResizeRows = false;
            this.dgvEmps.Size = new System.Drawing.Size(602, 410);
            this.dgvEmps.TabIndex = 21;
            this.dgvEmps.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmps_CellValueChanged);
            this.dgvEmps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvEmps_MouseDown);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnSave.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(10, 498);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(187, 38);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnExport.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(709, 498);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(210, 38);
            this.btnExport.TabIndex = 27;
            this.btnExport.Text = "Export to Excel";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // sfdExport
            // 
            this.sfdExport.FileName = "اصدار_اكسل_الموظفين";
            this.sfdExport.Filter = "Excel files|*.XML";
            // 
            // DeptsEmps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(931, 557);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnDelEmp);
            this.Controls.Add(this.btnAddEmp);
            this.Controls.Add(this.dgvEmps);
            this.Controls.Add(this.btnDelSelected);
            this.Controls.Add(this.btnAddChild);
            this.Controls.Add(this.tvDepts);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DeptsEmps";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Departments / Employees";
            this.Load += new System.EventHandler(this.DeptsEmps_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmps)).EndInit();
            this.ResumeLayout(false);

        #endregion

        }
    }
}
