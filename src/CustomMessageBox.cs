/*
 * Shows a fixed-size, topmost, right-to-left dialog whose label receives the constructor's text on
 * Load, replacing the designer placeholder, and whose OK button closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rennefen
{
	public class CustomMessageBox : Form
	{
		private string _text;

		private IContainer components;

		private Label lblText;

		private Button btnOk;

		public CustomMessageBox(string text)
		{
			InitializeComponent();
			this._text = text;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// When the form is shown with ShowDialog, setting DialogResult closes it and returns
			// OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		private void CustomMessageBox_Load(object sender, EventArgs e)
		{
			this.lblText.Text = this._text;
			this.btnOk.Text = Program.ResourceManager.GetString("OK");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblText = new Label();
			this.btnOk = new Button();
			this.SuspendLayout();
			this.lblText.AutoSize = true;
			this.lblText.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblText.Location = new Point(32, 19);
			this.lblText.Name = "lblText";
			this.lblText.RightToLeft = RightToLeft.Yes;
			this.lblText.Size = new Size(51, 20);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "label1";
			this.lblText.TextAlign = ContentAlignment.MiddleCenter;
			this.btnOk.BackColor = Color.PapayaWhip;
			this.btnOk.BackgroundImageLayout = ImageLayout.Center;
			this.btnOk.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnOk.Location = new Point(256, 188);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += this.btnOk_Click;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightSkyBlue;
			this.ClientSize = new Size(629, 236);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblText);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomMessageBox";
			this.RightToLeft = RightToLeft.Yes;
			this.RightToLeftLayout = true;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Load += this.CustomMessageBox_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
