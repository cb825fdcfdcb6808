/*
 * A side panel that edits the text blocks of one comic page. Bind attaches it to a PageInfo, fills
 * listBoxTextAreas with one entry per text and registers callbacks so the page editor's tools can
 * report new or clicked blocks. Picking an entry copies that block's properties into the controls,
 * then makes it the current `text` and starts its edit mode. Each control handler then writes to
 * the current block, or only to the characters selected in textBox via Formatted, and asks
 * PageEditor to redraw. Activate must run before any handler that reaches pageEditor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ComicsEditor
{
	public partial class TextControl : UserControl
	{
		/// <summary>
		/// Null until Activate; most handlers dereference it once a block is current.
		/// </summary>
		private PageEditor pageEditor = null;
		private PageInfo pageInfo = null;
		/// <summary>
		/// The block being edited; null means none, so handlers skip their writes and textBox stays
		/// disabled.
		/// </summary>
		private Text text = null;

		public TextControl()
		{
			InitializeComponent();

			// Generic family names come first, then every installed family, with "comic" as the
			// default.
			comboFontName.Items.Add("comic");
			comboFontName.Items.Add("serif");
			comboFontName.Items.Add("sans-serif");
			comboFontName.Items.Add("monospace");
			foreach(FontFamily fontFamily in FontFamily.Families) comboFontName.Items.Add(fontFamily.GetName(0));
			comboFontName.SelectedItem = "comic";

			// These selections fire their handlers while text is still null, so only the mode
			// handler acts, relabelling the alignment items.
			comboMode.SelectedIndex = 0;
			comboAlignment.SelectedIndex = 0;
			comboBaseline.SelectedIndex = 0;
		}

		public void Activate(PageEditor pageEditor)
		{
			this.pageEditor = pageEditor;
			Visible = true;

			// Setting pageEditor first is needed because checking this button runs its handler,
			// which unchecks the write button and enables pageEditor.TextSelect.
			toolStripButtonTextSelect.Checked = true;
			updateCurrentText();
		}

		public void Disactivate()
		{
			// Passing null unchecks both tool buttons, whose handlers disable both tools.
			resetToolStripText(null);
			Visible = false;
			// text is kept, so a later Activate resumes editing the same block.
			if(text != null)
			{
				text.EndEdit();
				pageEditor.UpdatePage();
			}
		}

		public void Bind(PageInfo pageInfo)
		{
			// The previous page's block leaves edit mode before the panel switches;
			// updateCurrentText then only disables textBox.
			if(text != null) text.EndEdit();
			text = null;
			updateCurrentText();

			this.pageInfo = pageInfo;

			listBoxTextAreas.Items.Clear();
			// Placeholder labels; UpdateNames replaces them with type-based names.
			for(int i = 0; i < pageInfo.Texts.Count; ++i) listBoxTextAreas.Items.Add((i+1).ToString());

			// Plain assignment replaces any callbacks a previous panel registered on this page.
			pageInfo.TextCreate = new PageInfo.TextCallback(OnTextCreate);
			pageInfo.TextSelect = new PageInfo.TextCallback(OnTextSelect);

			UpdateNames();
		}

		/// <summary>
		/// Expects the new block to be the last item of pageInfo.Texts already, since the list
		/// entry and selected index are taken from its Count. Example: a page with two texts gets a
		/// third, the entry "3" is added at index 2, and selecting it fires
		/// listBoxTextAreas_SelectedIndexChanged, which reloads the controls and calls BeginEdit.
		/// </summary>
		public void OnTextCreate(Text text)
		{
			if(this.text != null) this.text.EndEdit();
			this.text = text;

			// Calling each handler with text already set pushes the panel's current settings onto
			// the new block, so it starts with the last used style. A selection left from the
			// previous block is dropped first, so they set the block's defaults, not a range.
			textBox.SelectionLength = 0;
			checkBoxFill_CheckedChanged(null, null);
			checkBoxStroke_CheckedChanged(null, null);
			comboFontName_SelectedIndexChanged(null, null);
			numericFontSize_ValueChanged(null, null);
			checkBoxBold_CheckedChanged(null, null);
			checkBoxItalic_CheckedChanged(null, null);
			comboMode_SelectedIndexChanged(null, null);
			comboAlignment_SelectedIndexChanged(null, null);
			comboBaseline_SelectedIndexChanged(null, null);
			numericLineSpacing_ValueChanged(null, null);
			numericRotationDegrees_ValueChanged(null, null);
			comboType_SelectedIndexChanged(null, null);

			listBoxTextAreas.Items.Add(pageInfo.Texts.Count.ToString());
			listBoxTextAreas.SelectedIndex = pageInfo.Texts.Count-1;

			UpdateNames();

			// Switches from the write tool back to selection once a block has been placed.
			toolStripButtonTextSelect.Checked = true;
		}

		public void OnTextSelect(Text text)
		{
			// A block not in the page gives -1, which clears the list selection; the list handler
			// ignores negative indices, so the current block stays.
			listBoxTextAreas.SelectedIndex = pageInfo.Texts.IndexOf(text);
		}

		private void updateCurrentText()
		{
			// Does nothing before the first Activate.
			if(pageEditor == null) return;

			if(text != null)
			{
				text.BeginEdit();
				pageEditor.UpdatePage();
			}

			textBox.Enabled = text!=null;
		}

		/// <summary>
		/// Keeps the tool buttons mutually exclusive: every button except sender is unchecked, and
		/// each unchecking runs that button's handler.
		/// </summary>
		private void resetToolStripText(ToolStripButton sender)
		{
			if(sender != toolStripButtonTextSelect) toolStripButtonTextSelect.Checked = false;
			if(sender != toolStripButtonTextWrite) toolStripButtonTextWrite.Checked = false;
		}

		private void toolStripButtonTextSelect_CheckedChanged(object sender, EventArgs e)
		{
			if(toolStripButtonTextSelect.Checked)
			{
				resetToolStripText(toolStripButtonTextSelect);
				pageEditor.TextSelect.Enable();
			}
			else
			{
				pageEditor.TextSelect.Disable();
			}
		}

		private void toolStripButtonTextWrite_CheckedChanged(object sender, EventArgs e)
		{
			if(toolStripButtonTextWrite.Checked)
			{
				resetToolStripText(toolStripButtonTextWrite);
				pageEditor.TextWrite.Enable();
			}
			else
			{
				pageEditor.TextWrite.Disable();
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if(listBoxTextAreas.SelectedIndex >= 0)
			{
				int sel = listBoxTextAreas.SelectedIndex;

				// The page list and the list box are trimmed at the same index so their positions
				// stay aligned.
				pageInfo.Texts[sel].Dispose();
				pageInfo.Texts.RemoveAt(sel);
				listBoxTextAreas.Items.RemoveAt(sel);

				// Moves to the new last entry when the last one was deleted. Example: three
				// entries, delete index 2, Count becomes 2, so index 1 is selected; deleting the
				// only entry gives -1 and clears the current block.
				if(sel == listBoxTextAreas.Items.Count) sel--;
				if(sel >= 0) { listBoxTextAreas.SelectedIndex = sel; } else { text = null; updateCurrentText(); }

				pageEditor.UpdatePage();
				UpdateNames();
			}
		}

		private void listBoxTextAreas_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(listBoxTextAreas.SelectedIndex >= 0)
			{
				// text is cleared before the controls are filled so each control's change handler
				// returns early instead of writing the loaded values back onto the block.
				if(text != null) text.EndEdit();
				text = null;

				Text textSel = pageInfo.Texts[listBoxTextAreas.SelectedIndex];

				textBox.Text = textSel.Formatted.Value;
				comboFontName.SelectedItem = textSel.FontName;
				numericFontSize.Value = (decimal)textSel.FontSize;
				checkBoxBold.Checked = textSel.Bold;
				checkBoxItalic.Checked = textSel.Italic;

				checkBoxFill.Checked = textSel.Fill != null;
				if(checkBoxFill.Checked)
				{
					// The swatch always shows the colour at full alpha; transparency lives in the
					// percent box. Example: alpha 128 gives 128/2.55 = 50.2, shown as 50.
					labelFill.BackColor = Color.FromArgb(255, (textSel.Fill as SolidBrush).Color);
					numericFillOpacity.Value = (decimal)Math.Round(((textSel.Fill as SolidBrush).Color.A)/2.55);
				}
				checkBoxStroke.Checked = textSel.Stroke != null;
				if(checkBoxStroke.Checked)
				{
					labelStroke.BackColor = Color.FromArgb(255, textSel.Stroke.Color);
					numericStrokeOpacity.Value = (decimal)Math.Round(((textSel.Stroke.Color.A)/2.55));
					numericStroke.Value = (decimal)textSel.Stroke.Width;
				}

				// Vertical wins over RightToLeft, matching how comboMode_SelectedIndexChanged sets
				// both flags for index 2.
				if(textSel.Vertical) comboMode.SelectedIndex = 2;
				else if(textSel.RightToLeft) comboMode.SelectedIndex = 1;
				else comboMode.SelectedIndex = 0;

				if(textSel.Alignment == System.Drawing.StringAlignment.Near) comboAlignment.SelectedIndex = 0;
				if(textSel.Alignment == System.Drawing.StringAlignment.Center) comboAlignment.SelectedIndex = 1;
				if(textSel.Alignment == System.Drawing.StringAlignment.Far) comboAlignment.SelectedIndex = 2;

				comboBaseline.SelectedItem = textSel.Baseline;

				// The range is widened to admit the stored value, because NumericUpDown rejects a
				// Value outside Minimum and Maximum.
				if(numericLineSpacing.Minimum > (decimal)textSel.LineSpacing)
					numericLineSpacing.Minimum = (decimal)textSel.LineSpacing;
				if(numericLineSpacing.Maximum < (decimal)textSel.LineSpacing)
					numericLineSpacing.Maximum = (decimal)textSel.LineSpacing;

				numericLineSpacing.Value = (decimal)textSel.LineSpacing;
				numericRotationDegrees.Value = (decimal)textSel.RotateDegrees;
				comboType.Text = textSel.Type;

				// Assigned only after all controls are set, then edit mode starts.
				text = textSel;
				updateCurrentText();
			}
		}

		private void checkBoxFill_CheckedChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				Brush newFill = null;
				// Percent becomes alpha by 2.55 times: 100 gives 255, 40 gives 102. An unchecked
				// box gives null, meaning no fill.
				if(checkBoxFill.Checked) newFill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
				// A non-empty textBox selection styles only that character range; otherwise the
				// whole block's default changes.
				if(textBox.SelectionLength > 0) text.Formatted.SetFill(textBox.SelectionStart, textBox.SelectionLength, newFill);
				else text.Fill = newFill;

				pageEditor.UpdatePage();
			}
		}

		private void checkBoxStroke_CheckedChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				Pen newStroke = null;
				// Same percent-to-alpha rule as fill, with the width taken from numericStroke.
				if(checkBoxStroke.Checked) newStroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
				if(textBox.SelectionLength > 0) text.Formatted.SetStroke(textBox.SelectionStart, textBox.SelectionLength, newStroke);
				else text.Stroke = newStroke;

				pageEditor.UpdatePage();
			}
		}

		private void numericStroke_ValueChanged(object sender, EventArgs e)
		{
			// While stroke is off, the width only stays in the control until stroke is turned on.
			if(text != null && checkBoxStroke.Checked)
			{
				Pen newStroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
				if(textBox.SelectionLength > 0) text.Formatted.SetStroke(textBox.SelectionStart, textBox.SelectionLength, newStroke);
				else text.Stroke = newStroke;

				pageEditor.UpdatePage();
			}
		}

		private void labelFill_Click(object sender, EventArgs e)
		{
			colorDialog.Color = labelFill.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK)
			{
				// The swatch keeps the picked colour even with no block current, so later blocks
				// inherit it through OnTextCreate.
				labelFill.BackColor = colorDialog.Color;

				if(text != null && checkBoxFill.Checked)
				{
					Brush newFill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
					if(textBox.SelectionLength > 0) text.Formatted.SetFill(textBox.SelectionStart, textBox.SelectionLength, newFill);
					else text.Fill = newFill;

					pageEditor.UpdatePage();
				}
			}
		}

		private void labelStroke_Click(object sender, EventArgs e)
		{
			colorDialog.Color = labelStroke.BackColor;
			if(colorDialog.ShowDialog() == DialogResult.OK)
			{
				labelStroke.BackColor = colorDialog.Color;

				if(text != null && checkBoxStroke.Checked)
				{
					Pen newStroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
					if(textBox.SelectionLength > 0) text.Formatted.SetStroke(textBox.SelectionStart, textBox.SelectionLength, newStroke);
					else text.Stroke = newStroke;

					pageEditor.UpdatePage();
				}
			}
		}

		private void numericFillOpacity_ValueChanged(object sender, EventArgs e)
		{
			if(text != null && checkBoxFill.Checked)
			{
				Brush newFill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
				if(textBox.SelectionLength > 0) text.Formatted.SetFill(textBox.SelectionStart, textBox.SelectionLength, newFill);
				else text.Fill = newFill;

				pageEditor.UpdatePage();
			}
		}

		private void numericStrokeOpacity_ValueChanged(object sender, EventArgs e)
		{
			if(text != null && checkBoxStroke.Checked)
			{
				Pen newStroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
				if(textBox.SelectionLength > 0) text.Formatted.SetStroke(textBox.SelectionStart, textBox.SelectionLength, newStroke);
				else text.Stroke = newStroke;

				pageEditor.UpdatePage();
			}
		}

		private void comboFontName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				if(textBox.SelectionLength > 0) text.Formatted.SetFontName(textBox.SelectionStart, textBox.SelectionLength, comboFontName.Text);
				else text.FontName = comboFontName.Text;

				pageEditor.UpdatePage();
			}
		}

		private void numericFontSize_ValueChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				if(textBox.SelectionLength > 0) text.Formatted.SetFontSize(textBox.SelectionStart, textBox.SelectionLength, (float)numericFontSize.Value);
				else text.FontSize = (float)numericFontSize.Value;

				pageEditor.UpdatePage();
			}
		}

		private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				if(textBox.SelectionLength > 0) text.Formatted.SetBold(textBox.SelectionStart, textBox.SelectionLength, checkBoxBold.Checked);
				else text.Bold = checkBoxBold.Checked;

				pageEditor.UpdatePage();
			}
		}

		private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				if(textBox.SelectionLength > 0) text.Formatted.SetItalic(textBox.SelectionStart, textBox.SelectionLength, checkBoxItalic.Checked);
				else text.Italic = checkBoxItalic.Checked;

				pageEditor.UpdatePage();
			}
		}

		/// <summary>
		/// The alignment labels are rewritten so that the fixed indices Near, Center and Far read
		/// in the writing direction: Near shows as right for right-to-left and as top for vertical.
		/// </summary>
		private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboMode.SelectedIndex == 0)
			{
				comboAlignment.Items[0] = "left";
				comboAlignment.Items[1] = "center";
				comboAlignment.Items[2] = "right";
			}
			if(comboMode.SelectedIndex == 1)
			{
				comboAlignment.Items[0] = "right";
				comboAlignment.Items[1] = "center";
				comboAlignment.Items[2] = "left";
			}
			if(comboMode.SelectedIndex == 2)
			{
				comboAlignment.Items[0] = "top";
				comboAlignment.Items[1] = "middle";
				comboAlignment.Items[2] = "bottom";
			}

			if(text != null)
			{
				if(comboMode.SelectedIndex == 0)
				{
					// The check reads the old Vertical flag, so the baseline resets only when
					// crossing between horizontal and vertical: to alphabetic when leaving
					// vertical, to middle when entering it. The baseline handler runs here with
					// text set and stores the new value on the block.
					if(text.Vertical) comboBaseline.SelectedIndex = 0;

					text.Vertical = false;
					text.RightToLeft = false;
				}
				if(comboMode.SelectedIndex == 1)
				{
					if(text.Vertical) comboBaseline.SelectedIndex = 0;

					text.Vertical = false;
					text.RightToLeft = true;
				}
				if(comboMode.SelectedIndex == 2)
				{
					if(!text.Vertical) comboBaseline.SelectedIndex = 1;

					text.Vertical = true;
					text.RightToLeft = true;
				}

				pageEditor.UpdatePage();
			}
		}

		private void comboAlignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				if(comboAlignment.SelectedIndex == 0) text.Alignment = System.Drawing.StringAlignment.Near;
				if(comboAlignment.SelectedIndex == 1) text.Alignment = System.Drawing.StringAlignment.Center;
				if(comboAlignment.SelectedIndex == 2) text.Alignment = System.Drawing.StringAlignment.Far;

				pageEditor.UpdatePage();
			}
		}

		private void comboBaseline_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				// Stored as the item string; the list handler restores it by matching that same
				// string.
				text.Baseline = (string)comboBaseline.SelectedItem;

				pageEditor.UpdatePage();
			}
		}

		private void numericLineSpacing_ValueChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				text.LineSpacing = (float)numericLineSpacing.Value;
				pageEditor.UpdatePage();
			}
		}

		private void numericRotationDegrees_ValueChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				text.RotateDegrees = (float)numericRotationDegrees.Value;
				pageEditor.UpdatePage();
			}
		}

		/// <summary>
		/// Diffs old and new text around the caret and replaces only the changed middle, so
		/// formatting runs outside the edit survive.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				int start, end;

				string oldText = text.Formatted.Value;
				string newText = textBox.Text;

				start = 0;
				// The common prefix may not pass the caret, and the common suffix may not reach
				// before it in the new text.
				while((start < oldText.Length) && (start < textBox.SelectionStart) && (oldText[start] == newText[start]))
					++start;

				end = 0;
				while((end < oldText.Length) && (end < newText.Length-textBox.SelectionStart) && (oldText[oldText.Length-end-1] == newText[newText.Length-end-1]))
					++end;

				// Repeated characters can make prefix and suffix overlap; these clamps fix that.
				// Example: old "aa", new "aaa", caret 1: start is 1, end is 2, so start drops to 0
				// and Replace(0, 0, "a") inserts one character.
				if(start > oldText.Length-end) start = oldText.Length-end;
				if(start > newText.Length-end) start = newText.Length-end;
				text.Formatted.Replace(start, oldText.Length-start-end, textBox.Text.Substring(start, newText.Length-start-end));

				pageEditor.UpdatePage();
			}
		}

		private void toolStripButtonFonts_Click(object sender, EventArgs e)
		{
			using(FontDialog fontDialog = new FontDialog())
			{
				fontDialog.ComicInfo = pageInfo.ComicInfo;
				fontDialog.ShowDialog();
			}
			// The page is marked changed whatever the dialog returns.
			pageInfo.Page.Changed = true;
			pageEditor.UpdatePage();
		}

		private void comboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(text != null)
			{
				text.Type = comboType.Text;
				// Only labels change, so no redraw is requested.
				UpdateNames();
			}
		}

		/// <summary>
		/// Names each entry by its block's type and a running count per type in list order, with an
		/// empty type shown as "Text". Example: types "", "Speech", "" give "Text 1", "Speech 1",
		/// "Text 2".
		/// </summary>
		private void UpdateNames()
		{
			SortedList<string, int> types = new SortedList<string, int>();

			for(int i = 0; i < pageInfo.Texts.Count; ++i)
			{
				string type = pageInfo.Texts[i].Type;
				if(type == "") type = "Text";

				if(types.ContainsKey(type)) types[type]++;
				else types.Add(type, 1);

				// During OnTextCreate the type handler runs before the new entry is added, so the
				// last block may have no list item yet.
				if(i < listBoxTextAreas.Items.Count)
					listBoxTextAreas.Items[i] = type + " " + types[type];
			}
		}
	}
}
