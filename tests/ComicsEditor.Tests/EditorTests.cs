using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComicsEditor.Tests
{
    /// <summary>
    /// The panel, balloon and text tools, driven with the mouse on the page editor as Form1 joins
    /// them; the page is shown at scale 1, so screen points are page points.
    /// </summary>
    public class EditorTests
    {
        public EditorTests() { Helpers.Init(); }

        static ComicInfo openPage(Form1 form, int index)
        {
            ComicInfo comic = Helpers.OpenSample(form, Helpers.Sample());
            Helpers.Select(form, index);
            return comic;
        }

        static void check(object control, string button)
        {
            Helpers.Get<ToolStripButton>(control, button).Checked = true;
        }

        [Fact]
        public void PanelsAreDrawnSelectedOrderedAndDeleted()
        {
            using (Form1 form = new Form1())
            {
                ComicInfo comic = openPage(form, 0);
                PageEditor editor = Helpers.Get<PageEditor>(form, "pageEditor");
                FrameControl panels = Helpers.Get<FrameControl>(form, "frameControl");
                ListBox list = Helpers.Get<ListBox>(panels, "listBoxFrames");
                Frame first = comic[0].Frames[0];
                check(form, "toolStripButtonFrame");
                Assert.True(first.Visible);

                check(panels, "toolStripButtonFrameDraw");
                Helpers.Mouse(editor, new Point(110, 150), new Point(80, 120), new Point(60, 80));
                Helpers.Mouse(editor, new Point(5, 100), new Point(30, 130));
                Assert.Equal(new Rectangle(60, 80, 51, 71), comic[0].Frames[1].Rectangle);
                Assert.Equal(2, comic[0].Frames.Count);
                Assert.Equal(1, list.SelectedIndex);

                // Zoomed out, the handles overlap, and the corner drawn on top takes the drag.
                ToolStripComboBox scale = Helpers.Get<ToolStripComboBox>(form, "toolStripComboBoxScale");
                scale.Text = "25%";
                Helpers.Click(form, "toolStripComboBoxScale_Validated");
                Helpers.Mouse(editor, new Point(26, 36), new Point(28, 38));
                Assert.Equal(new Rectangle(60, 80, 59, 79), comic[0].Frames[1].Rectangle);
                scale.Text = "100%";
                Helpers.Click(form, "toolStripComboBoxScale_Validated");

                check(panels, "toolStripButtonFrameSelect");
                Helpers.Mouse(editor, new Point(20, 20));
                Assert.Equal(0, list.SelectedIndex);

                check(panels, "toolStripButtonFrameOrder");
                Helpers.Mouse(editor, new Point(80, 100));
                Helpers.Mouse(editor, new Point(20, 20));
                Frame drawn = comic[0].Frames[0];
                Assert.Equal(new Rectangle(60, 80, 59, 79), drawn.Rectangle);
                Assert.Same(first, comic[0].Frames[1]);

                check(panels, "toolStripButtonFrameSelect");
                list.SelectedIndex = 0;
                Helpers.Click(panels, "buttonDelete_Click");
                Assert.Same(first, comic[0].Frames.Single());
                Assert.DoesNotContain(drawn, comic[0].Page.Objects);
                Assert.Equal(new[] { "1" }, list.Items.Cast<string>());
                Assert.Contains("<Panels>\n<Panel x=\"10\" y=\"10\" width=\"50\" height=\"60\" />\n</Panels>", comic.ToXml());
            }
        }

        [Fact]
        public void BalloonsAreFilledGrownCutDraggedStyledAndDeleted()
        {
            using (Form1 form = new Form1())
            {
                string dir = Helpers.Sample();
                using (Bitmap corner = new Bitmap(80, 60))
                using (Graphics g = Graphics.FromImage(corner))
                {
                    g.Clear(Color.Black);
                    g.FillRectangle(Brushes.White, 1, 1, 30, 30);
                    corner.Save(System.IO.Path.Combine(dir, "c.png"));
                }
                ComicInfo comic = Helpers.OpenSample(form, dir);
                Helpers.Select(form, 1);
                PageEditor editor = Helpers.Get<PageEditor>(form, "pageEditor");
                BalloonControl balloons = Helpers.Get<BalloonControl>(form, "balloonControl");
                check(form, "toolStripButtonBalloon");

                check(balloons, "toolStripButtonBalloonFill");
                Helpers.Mouse(editor, new Point(50, 50));
                Balloon balloon = comic[1].Balloons.Single();
                Assert.False(balloon.IsReadOnly);
                Assert.True(balloon.Contains(new Point(50, 30)));
                Assert.False(balloon.Contains(new Point(50, 20)));
                Assert.False(balloon.Contains(new Point(85, 50)));

                check(balloons, "toolStripButtonBalloonIncludeRect");
                Helpers.Mouse(editor, new Point(60, 40), new Point(90, 60));
                Assert.True(balloon.Contains(new Point(85, 50)));
                check(balloons, "toolStripButtonBalloonExcludeRect");
                Helpers.Mouse(editor, new Point(10, 40), new Point(40, 60));
                Assert.False(balloon.Contains(new Point(35, 50)));
                check(balloons, "toolStripButtonBalloonIncludeCircle");
                Helpers.Mouse(editor, new Point(50, 20));
                Assert.True(balloon.Contains(new Point(50, 18)));

                check(balloons, "toolStripButtonBalloonSelect");
                Assert.False(balloon.Contains(new Point(50, 80)));
                Helpers.Mouse(editor, new Point(50, 50), new Point(52, 54), new Point(55, 58));
                Assert.True(balloon.Contains(new Point(50, 80)));

                Helpers.Get<CheckBox>(balloons, "checkBoxStroke").Checked = true;
                Helpers.Get<NumericUpDown>(balloons, "numericStroke").Value = 3;
                Helpers.Get<NumericUpDown>(balloons, "numericStrokeOpacity").Value = 50;
                Helpers.Get<CheckBox>(balloons, "checkBoxFill").Checked = false;
                Helpers.Get<TrackBar>(balloons, "trackBarSmooth").Value = 8;
                Helpers.Get<TrackBar>(balloons, "trackBarStep").Value = 12;
                Assert.Equal(System.Math.PI / 2, balloon.CurveSmooth);
                Assert.Equal(4, balloon.CurveStep);
                Assert.Contains(" fill=\"none\" stroke=\"rgb(0,0,0)\" stroke-opacity=\"0.5\" stroke-width=\"3\" />", comic.ToXml());
                // A square outline whose corner lies six points before its end keeps that corner.
                List<Point> square = new List<Point>();
                for (int k = 0; k < 160; k++)
                    square.Add(k < 40 ? new Point(k, 0) : k < 80 ? new Point(40, k - 40) : k < 120 ? new Point(120 - k, 40) : new Point(0, 160 - k));
                square.AddRange(square.GetRange(0, 6));
                square.RemoveRange(0, 6);
                Assert.StartsWith("<path d=\"M0 0c", new Balloon(new Page(50, 50), new Contour(square.ToArray())).ToXml());

                Helpers.Click(balloons, "buttonDelete_Click");
                Assert.Empty(comic[1].Balloons);
                Assert.DoesNotContain(balloon, comic[1].Page.Objects);

                // An area one pixel from the top and left edges is traced too.
                Helpers.Select(form, 2);
                check(balloons, "toolStripButtonBalloonFill");
                Helpers.Mouse(editor, new Point(10, 10));
                Assert.True(comic[2].Balloons.Single().Contains(new Point(20, 20)));
            }
        }

        [Fact]
        public void TextsAreWrittenTypedFormattedDraggedAndDeleted()
        {
            using (Form1 form = new Form1())
            {
                ComicInfo comic = openPage(form, 1);
                PageEditor editor = Helpers.Get<PageEditor>(form, "pageEditor");
                TextControl texts = Helpers.Get<TextControl>(form, "textControl");
                TextBox box = Helpers.Get<TextBox>(texts, "textBox");
                check(form, "toolStripButtonText");
                Helpers.Get<ComboBox>(texts, "comboFontName").SelectedItem = "serif";

                check(texts, "toolStripButtonTextWrite");
                Helpers.Mouse(editor, new Point(20, 50));
                Text text = comic[1].Texts.Single();
                Assert.Equal(new Point(20, 50), text.Position);
                Assert.Equal("serif", text.FontName);
                Assert.True(Helpers.Get<ToolStripButton>(texts, "toolStripButtonTextSelect").Checked);

                box.Text = "Hello";
                Assert.Equal("Hello", text.Formatted.Value);
                Helpers.Get<CheckBox>(texts, "checkBoxBold").Checked = true;
                Assert.True(text.Bold);
                box.Select(0, 2);
                Helpers.Get<NumericUpDown>(texts, "numericFontSize").Value = 20;
                Assert.Equal(20f, text.Formatted.GetFontSize(1));
                Assert.NotEqual(20f, text.Formatted.GetFontSize(2));
                // A range over that change leaves the characters after it as they were.
                box.Select(1, 2);
                Helpers.Get<NumericUpDown>(texts, "numericFontSize").Value = 30;
                Assert.Equal(text.FontSize, text.Formatted.GetFontSize(3));
                Assert.Contains("<tspan font-size=", comic.ToXml());

                Assert.True(text.Test(new Point(22, 47)));
                Helpers.Mouse(editor, new Point(22, 47), new Point(27, 50), new Point(32, 52));
                Assert.Equal(new Point(30, 55), text.Position);

                // Spaces beside formatted runs and a blank line after a formatted end come back
                // the same through Save Info and Open Xml, with the same line spacing.
                box.Text = "";
                box.Text = "a up b\r\n\r\nc d e";
                box.Select(2, 2);
                Helpers.Get<CheckBox>(texts, "checkBoxItalic").Checked = true;
                box.Select(5, 1);
                Helpers.Get<NumericUpDown>(texts, "numericFontSize").Value = 20;
                box.Select(12, 2);
                Helpers.Get<CheckBox>(texts, "checkBoxBold").Checked = false;
                string dir = Helpers.TempDir();
                comic.SaveInfo(Path.Combine(dir, "info.xml"));
                Text loaded = new ComicInfo(new ReaderFolder(dir, "info.xml"))[1].Texts.Single();
                Assert.Equal(text.ToXml(), loaded.ToXml());
                Assert.Equal(text.LineSpacing, loaded.LineSpacing, 3);

                // A new area takes the panel's style as its own, not over a range left selected.
                box.Select(0, 2);
                check(texts, "toolStripButtonTextWrite");
                Helpers.Mouse(editor, new Point(60, 80));
                Assert.Equal(20f, comic[1].Texts[1].FontSize);

                Helpers.Click(texts, "buttonDelete_Click");
                Assert.Same(text, comic[1].Texts.Single());
                Helpers.Click(texts, "buttonDelete_Click");
                Assert.Empty(comic[1].Texts);
                Assert.False(box.Enabled);
            }
        }
    }
}
