using System;
using System.Linq;
using System.Windows.Forms;
namespace App
{
	public class MainWindow : Form
	{
		public static Keys[] fc = Enumerable.Range((int)Keys.A, 26).Select(i => (Keys)i).ToArray();
		public static string[] fd = fc.Select(k => k.ToString()).ToArray();
		private RichTextBox editorBox;
		public MainWindow()
		{
			editorBox = new RichTextBox();
			editorBox.Dock = DockStyle.Fill;
			Controls.Add(editorBox);
		}
		public static int fu(Keys key)
		{
			return Array.IndexOf(fc, key);
		}
	}
}
