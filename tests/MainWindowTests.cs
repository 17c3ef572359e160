using System;
using System.Windows.Forms;
using App;
using Xunit;

public class MainWindowTests
{
	// Starts the program through its entry point, runs act on the main window once it idles, then closes it.
	internal static void RunProgram(Action<MainWindow> act)
	{
		Exception error = null;
		UI.WhenIdle(() =>
		{
			MainWindow window = (MainWindow)Application.OpenForms[0];
			try { act(window); }
			catch (Exception e) { error = e; }
			window.Close();
		});
		typeof(MainWindow).Assembly.EntryPoint.Invoke(null, null);
		if (error != null) throw error;
	}

	[Fact]
	public void StartShowsEditorAndKeyLists()
	{
		RunProgram(window =>
		{
			Assert.True(window.Visible);
			RichTextBox editor = UI.Get<RichTextBox>(window, "editorBox");
			Assert.True(editor.Visible);
			Assert.Equal(Keys.P.ToString(), MainWindow.fd[MainWindow.fu(Keys.P)]);
			Assert.Equal(26, MainWindow.fc.Length);
		});
	}
}
