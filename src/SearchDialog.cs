/*
 * A small fixed dialog that searches the text of a RichTextBox supplied by the caller. Each button
 * click builds RichTextBoxFinds flags from the two check boxes and runs Find over a range bounded
 * by the current selection. On a hit it selects the match and scrolls to it. Both handlers read
 * EditorBox, so the caller must set it before any button is clicked.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace App {
    public class SearchDialog : Form {
        public RichTextBox EditorBox;
        private IContainer components;
        private TextBox searchTextBox;
        private CheckBox matchCaseCheckBox;
        private CheckBox wholeWordCheckBox;
        private Button findPreviousButton;
        private Button findNextButton;
        public SearchDialog() {
            InitializeComponent();
        }
        private void FindPreviousButton_Click(object sender, EventArgs e) {
            if (searchTextBox.Text == StringDecoder.DecodeString(""))
                return;
            // Reverse makes Find scan backwards, so the match nearest before the caret is
            // returned.
            RichTextBoxFinds options = RichTextBoxFinds.Reverse;
            if (matchCaseCheckBox.Checked)
                options |= RichTextBoxFinds.MatchCase;
            if (wholeWordCheckBox.Checked)
                options |= RichTextBoxFinds.WholeWord;
            int start = 0;
            if (EditorBox.SelectionStart != -1)
                start = EditorBox.SelectionStart;
            // The range ends at start, so a match that begins at the current selection is not
            // found again; with the caret at 50, the last match before 50 wins.
            int index = EditorBox.Find(searchTextBox.Text, 0, start, options);
            if (index == -1)
                return;
            EditorBox.Select(index, searchTextBox.Text.Length);
            EditorBox.ScrollToCaret();
        }
        private void FindNextButton_Click(object sender, EventArgs e) {
            if (searchTextBox.Text == StringDecoder.DecodeString(""))
                return;
            RichTextBoxFinds options = RichTextBoxFinds.None;
            if (matchCaseCheckBox.Checked)
                options |= RichTextBoxFinds.MatchCase;
            if (wholeWordCheckBox.Checked)
                options |= RichTextBoxFinds.WholeWord;
            int start = 0;
            // Starting past the selection makes repeated clicks advance: a selection at 10 with
            // length 4 searches from 14.
            if (EditorBox.SelectionStart != -1)
                start = EditorBox.SelectionStart + EditorBox.SelectionLength;
            int index = EditorBox.Find(searchTextBox.Text, start, EditorBox.TextLength, options);
            // With no match the selection stays as it was and the search does not wrap around.
            if (index == -1)
                return;
            EditorBox.Select(index, searchTextBox.Text.Length);
            EditorBox.ScrollToCaret();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.searchTextBox = new TextBox();
            this.matchCaseCheckBox = new CheckBox();
            this.wholeWordCheckBox = new CheckBox();
            this.findPreviousButton = new Button();
            this.findNextButton = new Button();
            this.SuspendLayout();
            this.searchTextBox.Location = new Point(5, 7);
            this.searchTextBox.Name = StringDecoder.DecodeString("");
            this.searchTextBox.Size = new Size(184, 20);
            this.searchTextBox.TabIndex = 0;
            this.matchCaseCheckBox.AutoSize = true;
            this.matchCaseCheckBox.Location = new Point(9, 37);
            this.matchCaseCheckBox.Name = StringDecoder.DecodeString("");
            this.matchCaseCheckBox.Size = new Size(83, 17);
            this.matchCaseCheckBox.TabIndex = 1;
            this.matchCaseCheckBox.Text = StringDecoder.DecodeString("oK");
            this.matchCaseCheckBox.UseVisualStyleBackColor = true;
            this.wholeWordCheckBox.AutoSize = true;
            this.wholeWordCheckBox.Location = new Point(99, 37);
            this.wholeWordCheckBox.Name = StringDecoder.DecodeString("");
            this.wholeWordCheckBox.Size = new Size(83, 17);
            this.wholeWordCheckBox.TabIndex = 2;
            this.wholeWordCheckBox.Text = StringDecoder.DecodeString("oK");
            this.wholeWordCheckBox.UseVisualStyleBackColor = true;
            this.findPreviousButton.Location = new Point(199, 5);
            this.findPreviousButton.Name = StringDecoder.DecodeString("");
            this.findPreviousButton.Size = new Size(81, 23);
            this.findPreviousButton.TabIndex = 3;
            this.findPreviousButton.Text = StringDecoder.DecodeString("oK");
            this.findPreviousButton.UseVisualStyleBackColor = true;
            this.findPreviousButton.Click += new System.EventHandler(this.FindPreviousButton_Click);
            this.findNextButton.Location = new Point(199, 35);
            this.findNextButton.Name = StringDecoder.DecodeString("");
            this.findNextButton.Size = new Size(81, 23);
            this.findNextButton.TabIndex = 4;
            this.findNextButton.Text = StringDecoder.DecodeString("oK");
            this.findNextButton.UseVisualStyleBackColor = true;
            this.findNextButton.Click += new System.EventHandler(this.FindNextButton_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(286, 67);
            this.Controls.Add(this.findNextButton);
            this.Controls.Add(this.findPreviousButton);
            this.Controls.Add(this.wholeWordCheckBox);
            this.Controls.Add(this.matchCaseCheckBox);
            this.Controls.Add(this.searchTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = StringDecoder.DecodeString("");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringDecoder.DecodeString("");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
