/*
 * Edits the speech balloons of one page: Bind loads a PageInfo's balloons into the list box and
 * hooks its create and select callbacks, and Activate attaches a PageEditor whose select, fill,
 * rect and circle tools are switched by the mutually exclusive tool buttons. Choosing a list entry
 * makes that balloon current: its fill, stroke and curve settings are copied into the controls,
 * BeginEdit is called and the editor's tools are pointed at it. Later control changes write
 * straight back into the current balloon and redraw the page. The balloon field is kept null while
 * controls are being loaded, so their change handlers do not write half-loaded values back.
 * Activate must run before any tool button or value handler, since they dereference pageEditor
 * without a check.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ComicsEditor
{
    public partial class BalloonControl : UserControl
    {
        /// <summary>
        /// Set by Activate; null until then, which makes updateCurrentBalloon do nothing.
        /// </summary>
        private PageEditor pageEditor;
        /// <summary>
        /// Page set by Bind; its Balloons list is indexed in step with listBoxBalloons.Items.
        /// </summary>
        private PageInfo pageInfo;
        /// <summary>
        /// Balloon in edit mode, or null when none is selected or while the controls are being
        /// filled from a newly selected one.
        /// </summary>
        private Balloon balloon;

        public BalloonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pageEditor is assigned before checking the Select button, because that check raises the
        /// button's handler, which uses pageEditor.
        /// </summary>
        public void Activate(PageEditor pageEditor)
        {
            this.pageEditor = pageEditor;
            Visible = true;

            toolStripButtonBalloonSelect.Checked = true;

            updateCurrentBalloon();
        }

        public void Disactivate()
        {
            // Passing null matches no button, so all six are unchecked and each checked tool's
            // handler disables its tool.
            resetToolStripBalloon(null);
            Visible = false;

            // The field is left set, so a later Activate calls BeginEdit on the same balloon
            // again.
            if (balloon != null)
            {
                balloon.EndEdit();
                pageEditor.UpdatePage();
            }
        }

        /// <summary>
        /// Ends editing on the old page's balloon and detaches the tools before switching pages;
        /// the list is then rebuilt from the new page.
        /// </summary>
        public void Bind(PageInfo pageInfo)
        {
            if (balloon != null)
            {
                balloon.EndEdit();
            }
            balloon = null;
            updateCurrentBalloon();

            this.pageInfo = pageInfo;

            listBoxBalloons.Items.Clear();
            for (int i = 0; i < pageInfo.Balloons.Count; i++)
            {
                // Entries are numbered from 1, so a read-only balloon at index 0 shows as "1
                // [read-only]".
                listBoxBalloons.Items.Add((i + 1).ToString() + (pageInfo.Balloons[i].IsReadOnly ? " [read-only]" : ""));
            }

            // Plain assignment replaces any handlers left by a previous BalloonControl binding to
            // this page.
            pageInfo.BalloonCreate = OnBalloonCreate;
            pageInfo.BalloonSelect = OnBalloonSelect;
        }

        public void OnBalloonCreate(Balloon balloon)
        {
            if (checkBoxFill.Checked)
            {
                // Opacity is a percent turned into alpha; the cast truncates here, so 100% gives
                // 255 and 50% gives 127.
                balloon.Fill = new SolidBrush(Color.FromArgb((int)(2.55*(int)numericFillOpacity.Value), labelFill.BackColor));
            }
            else
            {
                balloon.Fill = null;
            }

            if (checkBoxStroke.Checked)
            {
                balloon.Stroke = new Pen(Color.FromArgb((int)(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
            }
            else
            {
                balloon.Stroke = null;
            }

            // Smooth track bar 1..8 maps to an angle; the default 4 gives 12π/16 = 0.75π, and 8
            // gives π/2.
            balloon.CurveSmooth = Math.PI * (16 - trackBarSmooth.Value) / 16.0;
            // Precision track bar 0..12 maps to a step; the default 10 gives 1 + 3*3 = 10, and 12
            // gives 4.
            balloon.CurveStep = 1 + (13 - trackBarStep.Value) * 3;

            // The balloon is expected to be in pageInfo.Balloons already: its label is the new
            // count and its index is Count - 1. Setting SelectedIndex runs the selection handler,
            // which makes it current.
            listBoxBalloons.Items.Add(pageInfo.Balloons.Count.ToString());
            listBoxBalloons.SelectedIndex = pageInfo.Balloons.Count - 1;
        }

        public void OnBalloonSelect(Balloon balloon)
        {
            // IndexOf gives -1 for a balloon not on this page; that clears the list selection, and
            // the selection handler ignores -1, so the current balloon stays.
            listBoxBalloons.SelectedIndex = pageInfo.Balloons.IndexOf(balloon);
        }

        /// <summary>
        /// Points the rect and circle tools at the current balloon (or null), and the fill tool
        /// only when restricted; then starts editing and redraws.
        /// </summary>
        private void updateCurrentBalloon()
        {
            if (pageEditor == null)
            {
                return;
            }

            pageEditor.BalloonRect.Balloon = balloon;
            pageEditor.BalloonCircle.Balloon = balloon;

            if (checkFillRestrict.Checked)
            {
                pageEditor.BalloonFill.Balloon = balloon;
            }
            else
            {
                pageEditor.BalloonFill.Balloon = null;
            }

            if (balloon != null)
            {
                balloon.BeginEdit();
                pageEditor.UpdatePage();
            }
        }

        /// <summary>
        /// Unchecking a button raises its CheckedChanged, whose else branch disables its tool; this
        /// keeps at most one tool active.
        /// </summary>
        private void resetToolStripBalloon(ToolStripButton sender)
        {
            if (sender != toolStripButtonBalloonSelect)
            {
                toolStripButtonBalloonSelect.Checked = false;
            }
            if (sender != toolStripButtonBalloonFill)
            {
                toolStripButtonBalloonFill.Checked = false;
            }
            if (sender != toolStripButtonBalloonIncludeRect)
            {
                toolStripButtonBalloonIncludeRect.Checked = false;
            }
            if (sender != toolStripButtonBalloonExcludeRect)
            {
                toolStripButtonBalloonExcludeRect.Checked = false;
            }
            if (sender != toolStripButtonBalloonIncludeCircle)
            {
                toolStripButtonBalloonIncludeCircle.Checked = false;
            }
            if (sender != toolStripButtonBalloonExcludeCircle)
            {
                toolStripButtonBalloonExcludeCircle.Checked = false;
            }
        }

        private void toolStripButtonBalloonSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonSelect.Checked)
            {
                // Others are reset before Enable so their Disable calls cannot undo this tool.
                resetToolStripBalloon(toolStripButtonBalloonSelect);
                pageEditor.BalloonSelect.Enable();
            }
            else
            {
                pageEditor.BalloonSelect.Disable();
            }
        }

        private void toolStripButtonBalloonFill_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonFill.Checked)
            {
                resetToolStripBalloon(toolStripButtonBalloonFill);
                panelBalloonFill.Visible = true;
                pageEditor.BalloonFill.Enable();
            }
            else
            {
                panelBalloonFill.Visible = false;
                pageEditor.BalloonFill.Disable();
            }
        }

        private void toolStripButtonBalloonIncludeRect_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonIncludeRect.Checked)
            {
                resetToolStripBalloon(toolStripButtonBalloonIncludeRect);
                // Include and exclude rect share BalloonRect; the reset just above disables it
                // through the other button first, then Enable(true) takes effect.
                pageEditor.BalloonRect.Enable(true);
            }
            else
            {
                pageEditor.BalloonRect.Disable();
            }
        }

        private void toolStripButtonBalloonExcludeRect_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonExcludeRect.Checked)
            {
                resetToolStripBalloon(toolStripButtonBalloonExcludeRect);
                pageEditor.BalloonRect.Enable(false);
            }
            else
            {
                pageEditor.BalloonRect.Disable();
            }
        }

        private void toolStripButtonBalloonIncludeCircle_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonIncludeCircle.Checked)
            {
                resetToolStripBalloon(toolStripButtonBalloonIncludeCircle);
                // Both circle buttons share this panel; switching between them hides it during the
                // reset and shows it again here.
                panelBalloonCircle.Visible = true;
                pageEditor.BalloonCircle.Enable(true);
            }
            else
            {
                panelBalloonCircle.Visible = false;
                pageEditor.BalloonCircle.Disable();
            }

            // Redraws in both branches, whether the circle tool was turned on or off.
            pageEditor.UpdatePage();
        }

        private void toolStripButtonBalloonExcludeCircle_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBalloonExcludeCircle.Checked)
            {
                resetToolStripBalloon(toolStripButtonBalloonExcludeCircle);
                panelBalloonCircle.Visible = true;
                pageEditor.BalloonCircle.Enable(false);
            }
            else
            {
                panelBalloonCircle.Visible = false;
                pageEditor.BalloonCircle.Disable();
            }

            pageEditor.UpdatePage();
        }

        private void numericBalloonRadius_ValueChanged(object sender, EventArgs e)
        {
            // Radius control has a minimum of 2 and starts at 10.
            pageEditor.BalloonCircle.Radius = (int)numericBalloonRadius.Value;
        }

        private void numericBalloonFillThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Threshold control ranges 1..255 and starts at 32.
            pageEditor.BalloonFill.Threshold = (int)numericBalloonFillThreshold.Value;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxBalloons.SelectedIndex >= 0)
            {
                int i = listBoxBalloons.SelectedIndex;

                // List entries and Balloons share indices, so the same i removes from both.
                pageInfo.Balloons[i].Dispose();
                pageInfo.Balloons.RemoveAt(i);
                // The disposed balloon is no longer current, so selecting the next one does not
                // end its edit.
                balloon = null;
                listBoxBalloons.Items.RemoveAt(i);
                // Deleting the last entry steps back one: with 3 entries, deleting index 2 leaves
                // 2 and selects index 1.
                if (i == listBoxBalloons.Items.Count)
                {
                    i--;
                }

                if (i >= 0)
                {
                    listBoxBalloons.SelectedIndex = i;
                }
                else
                {
                    // List is empty now, so the tools are detached from any balloon.
                    updateCurrentBalloon();
                }

                pageEditor.UpdatePage();
            }
        }

        private void listBoxBalloons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxBalloons.SelectedIndex >= 0)
            {
                if (balloon != null)
                {
                    balloon.EndEdit();
                }
                // Null until the end, so the control changes below do not write back into either
                // balloon.
                balloon = null;

                Balloon newBalloon = pageInfo.Balloons[listBoxBalloons.SelectedIndex];
                checkBoxFill.Checked = newBalloon.Fill != null;
                if (checkBoxFill.Checked)
                {
                    // Swatch shows the colour fully opaque; its alpha goes to the opacity box
                    // instead.
                    labelFill.BackColor = Color.FromArgb(255, ((SolidBrush)newBalloon.Fill).Color);
                    // Alpha back to percent: 255 / 2.55 = 100, 128 / 2.55 ≈ 50.2 → 50. With no
                    // fill, swatch and opacity keep their previous values.
                    numericFillOpacity.Value = (decimal)Math.Round(((SolidBrush)newBalloon.Fill).Color.A / 2.55);
                }
                checkBoxStroke.Checked = newBalloon.Stroke != null;
                if (checkBoxStroke.Checked)
                {
                    labelStroke.BackColor = Color.FromArgb(255, newBalloon.Stroke.Color);
                    numericStrokeOpacity.Value = (decimal)Math.Round(newBalloon.Stroke.Color.A / 2.55);
                    numericStroke.Value = (decimal)newBalloon.Stroke.Width;
                }
                // Inverse of the smooth mapping: 0.75π gives 16 - 12 = 4.
                trackBarSmooth.Value = (int)Math.Round(16 - newBalloon.CurveSmooth * 16 / Math.PI);
                // Read-only balloons keep their curve settings fixed; only these two track bars
                // are disabled.
                trackBarSmooth.Enabled = !newBalloon.IsReadOnly;
                // Inverse of the step mapping with integer division: step 10 gives 13 - 3 = 10.
                trackBarStep.Value = 13 - (newBalloon.CurveStep - 1) / 3;
                trackBarStep.Enabled = !newBalloon.IsReadOnly;

                balloon = newBalloon;
                updateCurrentBalloon();
            }
        }

        private void trackBarSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (balloon != null)
            {
                // Same mapping as in OnBalloonCreate; no balloon means nothing to write.
                balloon.CurveSmooth = Math.PI * (16 - trackBarSmooth.Value) / 16.0;
                pageEditor.UpdatePage();
            }
        }

        private void trackBarStep_ValueChanged(object sender, EventArgs e)
        {
            if (balloon != null)
            {
                balloon.CurveStep = 1 + (13 - trackBarStep.Value) * 3;
                pageEditor.UpdatePage();
            }
        }

        private void checkBoxFill_CheckedChanged(object sender, EventArgs e)
        {
            if (balloon != null)
            {
                if (checkBoxFill.Checked)
                {
                    // Rounded here, so 50% gives 127.5 → 128.
                    balloon.Fill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
                }
                else
                {
                    balloon.Fill = null;
                }
                pageEditor.UpdatePage();
            }
        }

        private void checkBoxStroke_CheckedChanged(object sender, EventArgs e)
        {
            if (balloon != null)
            {
                if (checkBoxStroke.Checked)
                {
                    balloon.Stroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
                }
                else
                {
                    balloon.Stroke = null;
                }
                pageEditor.UpdatePage();
            }
        }

        private void numericStroke_ValueChanged(object sender, EventArgs e)
        {
            if (balloon != null && checkBoxStroke.Checked)
            {
                // Only applied while stroke is on; otherwise the width is kept for the next time
                // stroke is enabled.
                balloon.Stroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
                pageEditor.UpdatePage();
            }
        }

        private void labelFill_Click(object sender, EventArgs e)
        {
            colorDialog.Color = labelFill.BackColor;
            // Cancelling leaves both swatch and balloon unchanged.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Swatch changes even with no balloon, so the colour seeds the next balloon made
                // in OnBalloonCreate.
                labelFill.BackColor = colorDialog.Color;
                if (balloon != null && checkBoxFill.Checked)
                {
                    balloon.Fill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
                    pageEditor.UpdatePage();
                }
            }
        }

        private void labelStroke_Click(object sender, EventArgs e)
        {
            colorDialog.Color = labelStroke.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                labelStroke.BackColor = colorDialog.Color;
                if (balloon != null && checkBoxStroke.Checked)
                {
                    balloon.Stroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
                    pageEditor.UpdatePage();
                }
            }
        }

        private void numericFillOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (balloon != null && checkBoxFill.Checked)
            {
                // Opacity boxes use the default 0..100 range, so 0% gives a transparent fill.
                balloon.Fill = new SolidBrush(Color.FromArgb((int)Math.Round(2.55 * (int)numericFillOpacity.Value), labelFill.BackColor));
                pageEditor.UpdatePage();
            }
        }

        private void numericStrokeOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (balloon != null && checkBoxStroke.Checked)
            {
                balloon.Stroke = new Pen(Color.FromArgb((int)Math.Round(2.55 * (int)numericStrokeOpacity.Value), labelStroke.BackColor), (float)numericStroke.Value);
                pageEditor.UpdatePage();
            }
        }

        private void checkFillRestrict_CheckedChanged(object sender, EventArgs e)
        {
            // Re-running attaches or detaches the fill tool; it also calls BeginEdit on the
            // current balloon again and redraws.
            updateCurrentBalloon();
        }
    }
}
