using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
    partial class PaymentCutParams
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblLateDeducationUnit = new Label();
            nudLateUnit = new NumericUpDown();
            nudEarlyUnit = new NumericUpDown();
            lblEarlyDeducationUnit = new Label();
            grpUnits = new GroupBox();
            grpMultiples = new GroupBox();
            lblLateMultipleUnit = new Label();
            nudEarlyMultiply = new NumericUpDown();
            nudLateMultiply = new NumericUpDown();
            lblearlyMultipleUnit = new Label();
            btnClose = new Button();
            btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)nudLateUnit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudEarlyUnit).BeginInit();
            grpUnits.SuspendLayout();
            grpMultiples.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudEarlyMultiply).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudLateMultiply).BeginInit();
            SuspendLayout();
            // 
            // lblLateDeducationUnit
            // 
            lblLateDeducationUnit.AutoSize = true;
            lblLateDeducationUnit.Location = new Point(16, 33);
            lblLateDeducationUnit.Name = "lblLateDeducationUnit";
            lblLateDeducationUnit.Size = new Size(113, 19);
            lblLateDeducationUnit.TabIndex = 0;
            lblLateDeducationUnit.Text = "Deduction Line";
            // 
            // nudLateUnit
            // 
            nudLateUnit.Location = new Point(144, 31);
            nudLateUnit.Name = "nudLateUnit";
            nudLateUnit.Size = new Size(120, 27);
            nudLateUnit.TabIndex = 1;
            // 
            // nudEarlyUnit
            // 
            nudEarlyUnit.Location = new Point(461, 33);
            nudEarlyUnit.Name = "nudEarlyUnit";
            nudEarlyUnit.Size = new Size(120, 27);
            nudEarlyUnit.TabIndex = 3;
            // 
            // lblEarlyDeducationUnit
            // 
            lblEarlyDeducationUnit.AutoSize = true;
            lblEarlyDeducationUnit.Location = new Point(327, 31);
            lblEarlyDeducationUnit.Name = "lblEarlyDeducationUnit";
            lblEarlyDeducationUnit.Size = new Size(111, 19);
            lblEarlyDeducationUnit.TabIndex = 2;
            lblEarlyDeducationUnit.Text = "Deduction Line";
            // 
            // grpUnits
            // 
            grpUnits.Controls.Add(lblLateDeducationUnit);
            grpUnits.Controls.Add(nudEarlyUnit);
            grpUnits.Controls.Add(nudLateUnit);
            grpUnits.Controls.Add(lblEarlyDeducationUnit);
            grpUnits.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpUnits.Location = new Point(38, 12);
            grpUnits.Name = "grpUnits";
            grpUnits.Size = new Size(606, 89);
            grpUnits.TabIndex = 0;
            grpUnits.TabStop = false;
            grpUnits.Text = "Units";
            // 
            // grpMultiples
            // 
            grpMultiples.Controls.Add(lblLateMultipleUnit);
            grpMultiples.Controls.Add(nudEarlyMultiply);
            grpMultiples.Controls.Add(nudLateMultiply);
            grpMultiples.Controls.Add(lblearlyMultipleUnit);
            grpMultiples.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grpMultiples.Location = new Point(38, 125);
            grpMultiples.Name = "grpMultiples";
            grpMultiples.Size = new Size(606, 89);
            grpMultiples.TabIndex = 1;
            grpMultiples.TabStop = false;
            grpMultiples.Text = "Multiples";
            // 
            // lblLateMultipleUnit
            // 
            lblLateMultipleUnit.AutoSize = true;
            lblLateMultipleUnit.Location = new Point(16, 39);
            lblLateMultipleUnit.Name = "lblLateMultipleUnit";
            lblLateMultipleUnit.Size = new Size(113, 19);
            lblLateMultipleUnit.TabIndex = 0;
            lblLateMultipleUnit.Text = "Deduction Line";
            // 
            // nudLateMultiply
            // 
            nudLateMultiply.Location = new Point(144, 38);
            nudLateMultiply.Name = "nudLateMultiply";
            nudLateMultiply.Size = new Size(120, 27);
            nudLateMultiply.TabIndex = 1;
            // 
            // nudEarlyMultiply
            // 
            nudEarlyMultiply.Location = new Point(461, 38);
            nudEarlyMultiply.Name = "nudEarlyMultiply";
            nudEarlyMultiply.Size = new Size(120, 27);
            nudEarlyMultiply.TabIndex = 3;
            // 
            // lblearlyMultipleUnit
            // 
            lblearlyMultipleUnit.AutoSize = true;
            lblearlyMultipleUnit.Location = new Point(327, 39);
            lblearlyMultipleUnit.Name = "lblearlyMultipleUnit";
            lblearlyMultipleUnit.Size = new Size(111, 19);
            lblearlyMultipleUnit.TabIndex = 2;
            lblearlyMultipleUnit.Text = "Deduction Line";
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.FromArgb(234, 210, 172);
            btnClose.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.Location = new Point(440, 261);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 39);
            btnClose.TabIndex = 4;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.FromArgb(234, 210, 172);
            btnSave.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSave.Location = new Point(100, 261);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(136, 39);
            btnSave.TabIndex = 3;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // PaymentCutParams
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ActiveCaption;
            ClientSize = new Size(671, 312);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            Controls.Add(grpMultiples);
            Controls.Add(grpUnits);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PaymentCutParams";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Payroll Cut Deductions";
            Load += PaymentCutParams_Load;
            ((System.ComponentModel.ISupportInitialize)nudLateUnit).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudEarlyUnit).EndInit();
            grpUnits.ResumeLayout(false);
            grpUnits.PerformLayout();
            grpMultiples.ResumeLayout(false);
            grpMultiples.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudEarlyMultiply).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudLateMultiply).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Label lblLateDeducationUnit;
        private NumericUpDown nudLateUnit;
        private NumericUpDown nudEarlyUnit;
        private Label lblEarlyDeducationUnit;
        private GroupBox grpUnits;
        private GroupBox grpMultiples;
        private Label lblLateMultipleUnit;
        private NumericUpDown nudEarlyMultiply;
        private NumericUpDown nudLateMultiply;
        private Label lblearlyMultipleUnit;
        private Button btnClose;
        private Button btnSave;
    }
}
