/*
 * A small topmost window filled by a public progress bar that callers drive.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BYOJeopardy_net
{
	public class FormProgress : Form
	{
		public ProgressBar progressBar1;

		public FormProgress()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.progressBar1 = new ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Dock = DockStyle.Fill;
			this.progressBar1.Name = "progressBar1";
			// 
			// FormProgress
			// 
			this.ClientSize = new Size(300, 23);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
