/*
 * Side panel for the frames of one page. It lists them as 1-based numbers parallel to
 * pageInfo.Frames and keeps one of them in edit mode. Three toolbar buttons act as a radio group:
 * each enables one of the editor's FrameSelect, FrameDraw or FrameOrder tools when checked and
 * disables it when unchecked. Bind attaches a page and registers callbacks, so frames created or
 * picked on the canvas appear in the list. Activate and Disactivate show or hide the page's frames
 * with the panel, and Bind must run before Activate, which reads pageInfo.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ComicsEditor.Properties;

namespace ComicsEditor {
	public partial class FrameControl : UserControl {
		private PageEditor pageEditor;
		private PageInfo pageInfo;
		/// <summary>
		/// This is the frame in edit mode; each switch calls EndEdit on the old one before
		/// updateCurrentFrame begins the new one. It is null while ordering or when nothing is
		/// selected.
		/// </summary>
		private Frame frame;

		public FrameControl() {
			InitializeComponent();
		}

		public void Activate(PageEditor pageEditor) {
			this.pageEditor = pageEditor;
			Visible = true;
			// Checking the select button, if it is not already checked, fires its handler, which
			// unchecks the others and enables the selection tool.
			toolStripButtonFrameSelect.Checked = true;
			updateCurrentFrame();
			foreach (Frame f in pageInfo.Frames) f.Show();
			pageEditor.UpdatePage();
		}

		public void Disactivate() {
			// A null sender unchecks all three buttons, and each handler then disables its own
			// tool.
			resetToolStripFrame(null);
			Visible = false;
			foreach (Frame f in pageInfo.Frames) f.Hide();
			if (frame != null) frame.EndEdit();
			pageEditor.UpdatePage();
		}

		public void Bind(PageInfo pageInfo) {
			// The old page's frames were shown only while the panel was visible, so only then are
			// they hidden.
			if (Visible && this.pageInfo != null)
				foreach (Frame f in this.pageInfo.Frames) f.Hide();
			if (frame != null) frame.EndEdit();
			frame = null;
			updateCurrentFrame();
			this.pageInfo = pageInfo;
			listBoxFrames.Items.Clear();
			// Item i carries the label i + 1 and stands for pageInfo.Frames[i].
			for (int i = 0; i < pageInfo.Frames.Count; i++)
				listBoxFrames.Items.Add((i + 1).ToString());
			pageInfo.FrameCreate = OnFrameCreate;
			pageInfo.FrameSelect = OnFrameSelect;

			if (Visible)
				foreach (Frame f in pageInfo.Frames) f.Show();
		}

		public void OnFrameCreate(Frame frame) {
			// The new frame must already be last in pageInfo.Frames, so the count is its number.
			// Selecting it starts editing through listBoxFrames_SelectedIndexChanged.
			listBoxFrames.Items.Add(pageInfo.Frames.Count.ToString());
			listBoxFrames.SelectedIndex = pageInfo.Frames.Count - 1;
		}

		public void OnFrameSelect(Frame frame) {
			listBoxFrames.SelectedIndex = pageInfo.Frames.IndexOf(frame);
		}

		private void updateCurrentFrame() {
			// Before Activate there is no editor, so no frame enters edit mode.
			if (pageEditor == null) return;
			if (frame != null) {
				frame.BeginEdit();
				pageEditor.UpdatePage();
			}
		}

		private void resetToolStripFrame(ToolStripButton sender) {
			if (sender != toolStripButtonFrameSelect)
				toolStripButtonFrameSelect.Checked = false;
			if (sender != toolStripButtonFrameDraw)
				toolStripButtonFrameDraw.Checked = false;
			if (sender != toolStripButtonFrameOrder)
				toolStripButtonFrameOrder.Checked = false;
		}

		private void toolStripButtonFrameSelect_CheckedChanged(object sender, EventArgs e) {
			if (toolStripButtonFrameSelect.Checked) {
				resetToolStripFrame(toolStripButtonFrameSelect);
				pageEditor.FrameSelect.Enable();
			}
			else
				pageEditor.FrameSelect.Disable();
		}

		private void toolStripButtonFrameDraw_CheckedChanged(object sender, EventArgs e) {
			if (toolStripButtonFrameDraw.Checked) {
				resetToolStripFrame(toolStripButtonFrameDraw);
				pageEditor.FrameDraw.Enable();
			}
			else
				pageEditor.FrameDraw.Disable();
		}

		private void toolStripButtonFrameOrder_CheckedChanged(object sender, EventArgs e) {
			if (toolStripButtonFrameOrder.Checked) {
				resetToolStripFrame(toolStripButtonFrameOrder);
				pageEditor.FrameOrder.Enable();
				// While ordering, no frame is in edit mode.
				if (frame != null) frame.EndEdit();
				frame = null;
				updateCurrentFrame();
			}
			else {
				pageEditor.FrameOrder.Disable();
				// Leaving order mode resumes editing the frame selected in the list, if there is
				// one.
				if (listBoxFrames.SelectedIndex >= 0) {
					frame = pageInfo.Frames[listBoxFrames.SelectedIndex];
					updateCurrentFrame();
				}
			}
			pageEditor.UpdatePage();
		}

		private void buttonDelete_Click(object sender, EventArgs e) {
			if (listBoxFrames.SelectedIndex >= 0) {
				int index = listBoxFrames.SelectedIndex;
				// The same index is removed from both lists, which keeps them parallel.
				pageInfo.Frames[index].Dispose();
				pageInfo.Frames.RemoveAt(index);
				listBoxFrames.Items.RemoveAt(index);
				// The frames after it move up one place, so their labels are numbered again.
				for (int i = index; i < listBoxFrames.Items.Count; i++)
					listBoxFrames.Items[i] = (i + 1).ToString();
				// The next frame is selected, or the previous one if the last was removed. For
				// example, deleting item 3 of 3 selects item 2, and deleting the only item leaves
				// index -1 and no frame in edit.
				if (index == listBoxFrames.Items.Count) index--;
				if (index >= 0)
					listBoxFrames.SelectedIndex = index;
				else {
					frame = null;
					updateCurrentFrame();
				}
				pageEditor.UpdatePage();
			}
		}

		private void listBoxFrames_SelectedIndexChanged(object sender, EventArgs e) {
			if (listBoxFrames.SelectedIndex >= 0) {
				// The previous frame ends editing before the new one begins.
				if (frame != null) frame.EndEdit();
				frame = pageInfo.Frames[listBoxFrames.SelectedIndex];
				updateCurrentFrame();
			}
		}
	}
}
