/*
 * Opens the Preferences dialog from the main window's first menu item and sets its controls
 * through their private field names. The tests then check, by opening the dialog again and by
 * reading the window's held form, which values OK keeps and which values Cancel or a refused OK
 * drop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;

public class PreferencesTests
{
	// Opens the preferences from the main window's menu and runs act on the dialog.
	static void OpenPreferences(MainWindow window, Action<PreferencesForm> act)
	{
		// The handler has to be queued before the click, because PerformClick blocks inside
		// ShowDialog until the dialog closes; the handler runs when the dialog first idles.
		UI.OnForm(act);
		window.MainMenuStrip.Items[0].PerformClick();
	}

	/// <summary>
	/// Reads the window's private held preferences, which only change when a dialog reports
	/// Changed.
	/// </summary>
	static PreferencesForm Held(MainWindow window)
	{
		return UI.Get<PreferencesForm>(window, "preferences");
	}

	static void AddEntry(PreferencesForm form, string text)
	{
		UI.Get<TextBox>(form, "entryTextBox").Text = text;
		UI.Click(form, "addButton");
	}

	[Fact]
	public void OkKeepsTheChosenValues()
	{
		UI.RunProgram(window =>
		{
			OpenPreferences(window, form =>
			{
				UI.Get<CheckBox>(form, "playSoundsCheckBox").Checked = false;
				UI.Get<CheckBox>(form, "autoSaveCheckBox").Checked = true;
				UI.Get<NumericUpDown>(form, "precisionUpDown").Value = 5;
				UI.Get<NumericUpDown>(form, "widthUpDown").Value = 200;
				// Switches to the second tab before adding an entry, as each entry test here does.
				UI.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
				AddEntry(form, "abc");
				UI.Get<ComboBox>(form, "primaryKeyComboBox").SelectedIndex = MainWindow.IndexOfKeyChoice(Keys.A);
				// Choosing a key in the combo box fills the matching text box with the key's name.
				Assert.Equal(Keys.A.ToString(), UI.Get<TextBox>(form, "primaryKeyTextBox").Text);
				UI.Click(form, "okButton");
			});
			// The second opening shows the saved values; untouched fields show their defaults of
			// icons on, height 160 and secondary key L.
			OpenPreferences(window, form =>
			{
				Assert.False(UI.Get<CheckBox>(form, "playSoundsCheckBox").Checked);
				Assert.True(UI.Get<CheckBox>(form, "showIconsCheckBox").Checked);
				Assert.True(UI.Get<CheckBox>(form, "autoSaveCheckBox").Checked);
				Assert.Equal(5, UI.Get<NumericUpDown>(form, "precisionUpDown").Value);
				Assert.Equal(200, UI.Get<NumericUpDown>(form, "widthUpDown").Value);
				Assert.Equal(160, UI.Get<NumericUpDown>(form, "heightUpDown").Value);
				// "abc" was typed but "ABC" is listed, so entries are stored in upper case.
				Assert.Equal(new object[] { "ABC" }, UI.Get<ListBox>(form, "entriesListBox").Items.Cast<object>());
				Assert.Equal(MainWindow.IndexOfKeyChoice(Keys.A), UI.Get<ComboBox>(form, "primaryKeyComboBox").SelectedIndex);
				Assert.Equal(MainWindow.IndexOfKeyChoice(Keys.L), UI.Get<ComboBox>(form, "secondaryKeyComboBox").SelectedIndex);
				UI.Click(form, "cancelButton");
			});
			// The Cancel above did not undo what the first OK saved.
			Assert.Equal(new object[] { "ABC" }, Held(window).Entries.ToArray());
			Assert.Equal(Keys.A, Held(window).PrimaryKey);
		});
	}

	[Fact]
	public void EmptyEntryIsIgnoredAndRemoveTakesOnlyTheSelected()
	{
		UI.RunProgram(window =>
		{
			OpenPreferences(window, form =>
			{
				ListBox list = UI.Get<ListBox>(form, "entriesListBox");
				UI.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
				// An empty entry adds nothing.
				AddEntry(form, "");
				Assert.Empty(list.Items);
				AddEntry(form, "one");
				AddEntry(form, "Two");
				// Nothing is selected after the adds, so Remove takes nothing; "Two" is already
				// stored as "TWO".
				UI.Click(form, "removeButton");
				Assert.Equal(new object[] { "ONE", "TWO" }, list.Items.Cast<object>());
				list.SelectedIndex = 0;
				UI.Click(form, "removeButton");
				Assert.Equal(new object[] { "TWO" }, list.Items.Cast<object>());
				// The form's Entries list follows the list box after a removal.
				Assert.Equal(new object[] { "TWO" }, form.Entries.ToArray());
				UI.Click(form, "okButton");
			});
			Assert.Equal(new object[] { "TWO" }, Held(window).Entries.ToArray());
		});
	}

	[Fact]
	public void SameKeysAndCancelChangeNothing()
	{
		UI.RunProgram(window =>
		{
			OpenPreferences(window, form =>
			{
				UI.Get<CheckBox>(form, "showIconsCheckBox").Checked = false;
				// Sets the secondary key to P; the test name says this makes the two keys the
				// same, and OK is expected to refuse it.
				UI.Get<ComboBox>(form, "secondaryKeyComboBox").SelectedIndex = MainWindow.IndexOfKeyChoice(Keys.P);
				// The warning is queued before the OK click, because it is modal and blocks Click
				// until closed; the type check shows a new form opened on top of the dialog.
				UI.OnForm<Form>(warning => { Assert.IsNotType<PreferencesForm>(warning); warning.Close(); });
				UI.Click(form, "okButton");
				Assert.False(form.Changed);
				Assert.True(form.Visible);
				UI.Click(form, "cancelButton");
			});
			OpenPreferences(window, form =>
			{
				// This change is discarded by Cancel, so the held height stays at its default of
				// 160.
				UI.Get<NumericUpDown>(form, "heightUpDown").Value = 100;
				UI.Click(form, "cancelButton");
			});
			Assert.True(Held(window).ShowIcons);
			Assert.Equal(160, Held(window).Height);
			Assert.Equal(Keys.L, Held(window).SecondaryKey);
		});
	}
}
