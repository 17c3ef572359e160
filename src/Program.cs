/*
 * Runs the message loop on a new MainWindow until that window closes.
 */
using System;
using System.Windows.Forms;
namespace App
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainWindow());
		}
	}
}
