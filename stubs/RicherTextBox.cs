// Stand-in for the outside control Nik.UserControls.RicherTextBox, which no package
// registry serves: a RichTextBox that tells where the caret is and raises
// CursorPositionChanged whenever the caret moves. Only the members TextXP calls.
using System;
using System.Windows.Forms;

namespace Nik.UserControls
{
	public class RicherTextBox : RichTextBox
	{
		public event EventHandler CursorPositionChanged;

		/// <summary>The caret's line, from 1.</summary>
		public int CurrentLine
		{
			get { return GetLineFromCharIndex(SelectionStart) + 1; }
		}

		/// <summary>The caret's column, from 1.</summary>
		public int CurrentColumn
		{
			get { return SelectionStart - GetFirstCharIndexFromLine(CurrentLine - 1) + 1; }
		}

		/// <summary>The caret's character index, from 0.</summary>
		public int CurrentPosition
		{
			get { return SelectionStart; }
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (CursorPositionChanged != null)
				CursorPositionChanged(this, EventArgs.Empty);
		}
	}
}
