/*
 * Puts text into the main window's editor, opens Find from the second menu item, and checks where
 * Find Next and Find Previous leave the editor's selection under the match-case and whole-word
 * options. Find returns SelectionStart, so a search that finds nothing new shows up as an
 * unchanged start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;

public class SearchTests
{
	// Types text into the main window's editor, opens Find from the menu and runs act on the dialog.
	static void OpenFind(string text, Action<SearchDialog, RichTextBox> act)
	{
		UI.RunProgram(window =>
		{
			RichTextBox editor = UI.Get<RichTextBox>(window, "editorBox");
			editor.Text = text;
			window.MainMenuStrip.Items[1].PerformClick();
			// Show is modeless, so PerformClick returns at once and the dialog can be taken from
			// the window's owned forms.
			SearchDialog dialog = window.OwnedForms.OfType<SearchDialog>().Single();
			Assert.True(dialog.Visible);
			// The finally block closes the dialog even when an assertion fails, before RunProgram
			// closes the main window.
			try { act(dialog, editor); }
			finally { dialog.Close(); }
		});
	}

	static int Find(SearchDialog dialog, string text, string button)
	{
		UI.Get<TextBox>(dialog, "searchTextBox").Text = text;
		UI.Click(dialog, button);
		return dialog.EditorBox.SelectionStart;
	}

	[Fact]
	public void FindNextSelectsEachMatchInTurn()
	{
		OpenFind("one two one two", (dialog, editor) =>
		{
			// Searching from caret 0 finds "two" at 4, then at 12; a third search finds nothing
			// after 12, so the selection stays at 12 and does not wrap.
			Assert.Equal(4, Find(dialog, "two", "findNextButton"));
			Assert.Equal(3, editor.SelectionLength);
			Assert.Equal(12, Find(dialog, "two", "findNextButton"));
			Assert.Equal(12, Find(dialog, "two", "findNextButton"));
			Assert.Equal(3, editor.SelectionLength);
		});
	}

	[Fact]
	public void FindPreviousSearchesBackFromTheSelection()
	{
		OpenFind("one two one two", (dialog, editor) =>
		{
			// With the caret at the end (15), searching back finds "one" at 8, then at 0.
			editor.Select(15, 0);
			Assert.Equal(8, Find(dialog, "one", "findPreviousButton"));
			Assert.Equal(0, Find(dialog, "one", "findPreviousButton"));
			Assert.Equal(3, editor.SelectionLength);
		});
	}

	[Fact]
	public void MatchCaseAndWholeWordAreHonoured()
	{
		OpenFind("beta Beta alphabet alpha", (dialog, editor) =>
		{
			UI.Get<CheckBox>(dialog, "matchCaseCheckBox").Checked = true;
			// With match case on, "beta" at 0 is skipped and "Beta" at 5 is selected.
			Assert.Equal(5, Find(dialog, "Beta", "findNextButton"));
			UI.Get<CheckBox>(dialog, "matchCaseCheckBox").Checked = false;
			UI.Get<CheckBox>(dialog, "wholeWordCheckBox").Checked = true;
			// The caret goes back to 0, because the search would otherwise start after the "Beta"
			// match.
			editor.Select(0, 0);
			// With whole word on, "alpha" inside "alphabet" at 10 is skipped, and the separate
			// word at 19 is selected.
			Assert.Equal(19, Find(dialog, "alpha", "findNextButton"));
		});
	}

	[Fact]
	public void EmptySearchDoesNothing()
	{
		OpenFind("abc", (dialog, editor) =>
		{
			editor.Select(1, 1);
			// An empty search term leaves the selection (start 1, length 1) unchanged in both
			// directions.
			Assert.Equal(1, Find(dialog, "", "findNextButton"));
			Assert.Equal(1, Find(dialog, "", "findPreviousButton"));
			Assert.Equal(1, editor.SelectionLength);
		});
	}
}
