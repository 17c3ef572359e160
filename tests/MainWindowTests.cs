/*
 * Checks that the main window and its editor start visible, and that the key tables line up: P's
 * index gives back the name "P", and there are 26 keys.
 */
using System.Windows.Forms;
using App;
using Xunit;

public class MainWindowTests
{
	[Fact]
	public void StartShowsEditorAndKeyLists()
	{
		UI.RunProgram(window =>
		{
			Assert.True(window.Visible);
			Assert.True(UI.Get<RichTextBox>(window, "editorBox").Visible);
			Assert.Equal(Keys.P.ToString(), MainWindow.KeyChoiceNames[MainWindow.IndexOfKeyChoice(Keys.P)]);
			Assert.Equal(26, MainWindow.KeyChoices.Length);
		});
	}
}
