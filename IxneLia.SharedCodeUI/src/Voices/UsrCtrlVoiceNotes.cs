/*
 * Shows the notes of a voice read-only, in array order, each note's text followed by a blank line.
 */
using System;
using System.Windows.Forms;
using IxneLia.SharedCodeCS.Entity.Voices;

namespace IxneLia.SharedCodeUI.Voices
{
	/// <summary>
	/// The notes of a voice, oldest first.
	/// </summary>
	public class UsrCtrlVoiceNotes : System.Windows.Forms.UserControl
	{
		private RichTextBox rtbNotes = new RichTextBox();

		public UsrCtrlVoiceNotes()
		{
			rtbNotes.Dock = DockStyle.Fill;
			rtbNotes.ReadOnly = true;
			rtbNotes.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(rtbNotes);
		}

		public void FillNotes(VoiceNote[] notes)
		{
			rtbNotes.Clear();
			// A null array leaves the box empty, because it was cleared first.
			if (notes == null)
				return;
			foreach (VoiceNote note in notes)
				rtbNotes.AppendText(note.noteText + Environment.NewLine + Environment.NewLine);
		}
	}
}
