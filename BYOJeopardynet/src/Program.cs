/*
 * Starts the application on the main window, on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace BYOJeopardy_net
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}
	}
}
