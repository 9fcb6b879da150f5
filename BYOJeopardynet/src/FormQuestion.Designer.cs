namespace BYOJeopardy_net
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    public class FormQuestion : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuestion));
            this.Value = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.topic = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnQues = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Value
            // 
            this.Value.AutoSize = true;
            this.Value.Dock = System.Windows.Forms.DockStyle.Left;
            this.Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value.Location = new System.Drawing.Point(0, 0);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(74, 29);
            this.Value.TabIndex = 0;
            this.Value.Text = "Value";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Value);
            this.panel1.Controls.Add(this.topic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 62);
            this.panel1.TabIndex = 1;
            // 
            // topic
            // 
            this.topic.AutoSize = true;
            this.topic.Dock = System.Windows.Forms.DockStyle.Right;
            this.topic.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topic.Location = new System.Drawing.Point(328, 0);
            this.topic.Name = "topic";
            this.topic.Size = new System.Drawing.Size(124, 29);
            this.topic.TabIndex = 1;
            this.topic.Text = "The Topic";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnHome, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnQues, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 294);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(452, 51);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // btnHome
            // 
            this.btnHome.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHome.Image = global::BYOJeopardy_net.Properties.Resources.gohome;
            this.btnHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHome.Location = new System.Drawing.Point(3, 3);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(220, 45);
            this.btnHome.TabIndex = 0;
            this.btnHome.Text = "Back to Board";
            this.btnHome.UseVisualStyleBackColor = true;
            // 
            // btnQues
            // 
            this.btnQues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQues.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQues.Image = global::BYOJeopardy_net.Properties.Resources.exec;
            this.btnQues.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQues.Location = new System.Drawing.Point(229, 3);
            this.btnQues.Name = "btnQues";
            this.btnQues.Size = new System.Drawing.Size(220, 45);
            this.btnQues.TabIndex = 1;
            this.btnQues.Text = "Question/Answer";
            this.btnQues.UseVisualStyleBackColor = true;
            this.btnQues.Click += new System.EventHandler(this.btnQues_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 62);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(452, 232);
            this.webBrowser1.TabIndex = 4;
            // 
            // FormQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 345);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuestion";
            this.ShowInTaskbar = false;
            this.Text = "Value - Topic";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public string Question = "";
        public string Answer = "";
        public bool Answer_as_Question = true;

        public FormQuestion()
        {
            InitializeComponent();
            webBrowser1.Navigate(new Uri(FormMain.tempIndex));
        }

        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnHome;
        public Label Value;
        public Label topic;
        public Button btnQues;
        private WebBrowser webBrowser1;

        private void btnQues_Click(object sender, EventArgs e)
        {
            if (btnQues.Text == "Start Daily Double")
            {
                if (this.Answer_as_Question)
                {
                    SetText(Answer);
                    btnQues.Text = "Question";
                }
                else
                {
                    SetText(Question);
                    btnQues.Text = "Answer";
                }
            }
            else if (btnQues.Text == "Answer")
            {
                SetText(Answer);
                btnQues.Text = "Question";
            }
            else
            {
                SetText(Question);
                btnQues.Text = "Answer";
            }
        }

        public bool Daily_Double = false;

        public void SetText(string strText)
        {
            if (webBrowser1.DocumentText.Length > 0)
            {
                webBrowser1.DocumentText.Remove(0);
            }
            string strHTML = "<div style='font-size: 125px; text-align: center'>" + strText + "</div>";
            StreamWriter sw = new StreamWriter(FormMain.tempIndex, false, System.Text.Encoding.UTF8);
            sw.Write(strHTML);
            sw.Close();
            sw.Dispose();
            webBrowser1.Navigate(FormMain.tempIndex);
        }
        private string transparentPng(string XHTML)
        {
            System.Xml.XmlDataDocument oXMLDoc = new System.Xml.XmlDataDocument();
            System.Xml.XmlDocumentFragment oFrag = oXMLDoc.CreateDocumentFragment();
            oFrag.InnerXml = XHTML;
            for (int nNodeLoop = 0; nNodeLoop < oFrag.ChildNodes.Count; nNodeLoop++)
            {
                if (oFrag.ChildNodes[nNodeLoop].HasChildNodes)
                    oFrag.ChildNodes[nNodeLoop].InnerXml = transparentPng(oFrag.ChildNodes[nNodeLoop].InnerXml);
            }

            return oFrag.InnerXml;
        }

    }
}
