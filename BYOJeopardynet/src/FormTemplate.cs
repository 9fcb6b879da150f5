/*
 * Shows a fixed dialog with five radio buttons for board templates; each button's handler writes
 * its TabIndex into Type, and OK or Cancel close the dialog with the matching DialogResult, so
 * Type holds the last checked choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BYOJeopardy_net
{
	public class FormTemplate : Form
	{
		/// <summary>
		/// Defaults to 0, matching Single, which is checked before its handler is attached.
		/// </summary>
		public int Type;

		private IContainer components;
		private Label label1;
		private Button btnOK;
		private Button btnCancel;
		public RadioButton rbtnNone;
		private RadioButton rbtnSingle;
		private RadioButton rbtnDouble;
		private RadioButton rbtn1point;
		private RadioButton rbtn2point;

		public FormTemplate()
		{
			InitializeComponent();
		}
		
		private void rbtnType_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the button losing the check and the one gaining it,
			// and this test keeps the losing one from overwriting Type.
			if (((RadioButton)sender).Checked)
			{
				// Type is the checked button's TabIndex (0 single through 4 none), so reordering
				// tabs changes the stored values.
				Type = ((RadioButton)sender).TabIndex;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.rbtnSingle = new RadioButton();
			this.rbtnDouble = new RadioButton();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.rbtnNone = new RadioButton();
			this.rbtn1point = new RadioButton();
			this.rbtn2point = new RadioButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(26, 12);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 13);
			this.label1.TabIndex = 2;
			// 
			// rbtnSingle
			// 
			this.rbtnSingle.AutoSize = true;
			this.rbtnSingle.Checked = true;
			this.rbtnSingle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbtnSingle.Location = new Point(10, 3);
			this.rbtnSingle.Name = "rbtnSingle";
			this.rbtnSingle.Size = new Size(173, 19);
			this.rbtnSingle.TabIndex = 0;
			this.rbtnSingle.TabStop = true;
			this.rbtnSingle.Text = "Single BYOJeopardy Board";
			this.rbtnSingle.UseVisualStyleBackColor = true;
			this.rbtnSingle.CheckedChanged += new EventHandler(this.rbtnType_CheckedChanged);
			// 
			// rbtnDouble
			// 
			this.rbtnDouble.AutoSize = true;
			this.rbtnDouble.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbtnDouble.Location = new Point(10, 28);
			this.rbtnDouble.Name = "rbtnDouble";
			this.rbtnDouble.Size = new Size(178, 19);
			this.rbtnDouble.TabIndex = 1;
			this.rbtnDouble.Text = "Double BYOJeopardy Board";
			this.rbtnDouble.UseVisualStyleBackColor = true;
			this.rbtnDouble.CheckedChanged += new EventHandler(this.rbtnType_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Image = global::BYOJeopardy_net.Properties.Resources.ok;
			this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnOK.Location = new Point(104, 133);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(91, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Image = global::BYOJeopardy_net.Properties.Resources.cancel;
			this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new Point(10, 133);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(91, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// rbtnNone
			// 
			this.rbtnNone.AutoSize = true;
			this.rbtnNone.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbtnNone.Location = new Point(9, 103);
			this.rbtnNone.Name = "rbtnNone";
			this.rbtnNone.Size = new Size(96, 19);
			this.rbtnNone.TabIndex = 4;
			this.rbtnNone.Text = "No Template";
			this.rbtnNone.UseVisualStyleBackColor = true;
			this.rbtnNone.CheckedChanged += new EventHandler(this.rbtnType_CheckedChanged);
			// 
			// rbtn1point
			// 
			this.rbtn1point.AutoSize = true;
			this.rbtn1point.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbtn1point.Location = new Point(9, 53);
			this.rbtn1point.Name = "rbtn1point";
			this.rbtn1point.Size = new Size(115, 19);
			this.rbtn1point.TabIndex = 2;
			this.rbtn1point.Text = "1 - 5 point Board";
			this.rbtn1point.UseVisualStyleBackColor = true;
			this.rbtn1point.CheckedChanged += new EventHandler(this.rbtnType_CheckedChanged);
			// 
			// rbtn2point
			// 
			this.rbtn2point.AutoSize = true;
			this.rbtn2point.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.rbtn2point.Location = new Point(9, 78);
			this.rbtn2point.Name = "rbtn2point";
			this.rbtn2point.Size = new Size(122, 19);
			this.rbtn2point.TabIndex = 3;
			this.rbtn2point.Text = "2 - 10 point Board";
			this.rbtn2point.UseVisualStyleBackColor = true;
			this.rbtn2point.CheckedChanged += new EventHandler(this.rbtnType_CheckedChanged);
			// 
			// FormTemplate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(201, 161);
			this.ControlBox = false;
			this.Controls.Add(this.rbtn2point);
			this.Controls.Add(this.rbtn1point);
			this.Controls.Add(this.rbtnNone);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.rbtnDouble);
			this.Controls.Add(this.rbtnSingle);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormTemplate";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Board Template";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
