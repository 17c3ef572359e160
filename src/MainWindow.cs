/*
 * Hosts a rich text editor that fills the window, under a menu with two items. Preferences opens a
 * modal PreferencesForm loaded from a held, never-shown PreferencesForm, and copies the values
 * back only when the dialog reports Changed. Find opens a modeless SearchDialog bound to the
 * editor. The static KeyChoices table holds the letter keys, and KeyChoiceNames holds their names
 * at the same indexes, so an index from IndexOfKeyChoice addresses both.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
namespace App
{
	public class MainWindow : Form
	{
		/// <summary>
		/// Keys.A through Keys.Z are consecutive enum values, so 26 values from Keys.A give A..Z;
		/// for example, Keys.P lands at index 15.
		/// </summary>
		public static Keys[] KeyChoices = Enumerable.Range((int)Keys.A, 26).Select(i => (Keys)i).ToArray();
		public static string[] KeyChoiceNames = KeyChoices.Select(k => k.ToString()).ToArray();
		private RichTextBox editorBox;
		private MenuStrip menuStrip;
		// Holds the preferences between dialogs; never shown, it starts from the form's own defaults.
		private PreferencesForm preferences = new PreferencesForm();
		public MainWindow()
		{
			// The held form's list starts empty, before any dialog reads it through
			// CopyPreferences.
			preferences.Entries = new ArrayList();
			editorBox = new RichTextBox();
			editorBox.Dock = DockStyle.Fill;
			// Keeps the selection highlighted while the modeless Find dialog has focus, so the
			// selected match stays visible.
			editorBox.HideSelection = false;
			menuStrip = new MenuStrip();
			menuStrip.Items.Add(StringDecoder.DecodeString("&Preferences"), null, PreferencesMenuItemClick);
			menuStrip.Items.Add(StringDecoder.DecodeString("&Find"), null, FindMenuItemClick);
			Controls.Add(editorBox);
			// The menu is added after the Fill-docked editor, so it docks to the top first and the
			// editor takes the remaining area.
			Controls.Add(menuStrip);
			MainMenuStrip = menuStrip;
		}
		private void PreferencesMenuItemClick(object sender, EventArgs e)
		{
			// A new dialog is made for each opening, and using disposes it after ShowDialog
			// returns, so its values must be copied out before then.
			using (PreferencesForm form = new PreferencesForm())
			{
				CopyPreferences(preferences, form);
				form.ShowDialog(this);
				// Edits reach the held preferences only when the dialog set Changed; otherwise
				// they are lost with the disposed dialog.
				if (form.Changed) CopyPreferences(form, preferences);
			}
		}
		private void FindMenuItemClick(object sender, EventArgs e)
		{
			// Each click makes a new dialog, and Show(this) makes it an owned, modeless form, so
			// the editor stays usable.
			SearchDialog dialog = new SearchDialog();
			dialog.EditorBox = editorBox;
			dialog.Show(this);
		}
		/// <summary>
		/// Copies the nine preference properties one by one; a new preference has to be added here,
		/// or it will not survive between dialogs.
		/// </summary>
		private static void CopyPreferences(PreferencesForm from, PreferencesForm to)
		{
			to.PlaySounds = from.PlaySounds;
			to.ShowIcons = from.ShowIcons;
			to.AutoSave = from.AutoSave;
			to.Precision = from.Precision;
			to.Width = from.Width;
			to.Height = from.Height;
			to.Entries = from.Entries;
			to.PrimaryKey = from.PrimaryKey;
			to.SecondaryKey = from.SecondaryKey;
		}
		public static int IndexOfKeyChoice(Keys key)
		{
			// Gives -1 for any key outside A..Z.
			return Array.IndexOf(KeyChoices, key);
		}
	}
}
