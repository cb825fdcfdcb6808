/*
 * Lets the user put a page's frames in reading order by clicking them. Enable places a number
 * label on each frame. Each accepted click in Activate moves the clicked frame into the next slot
 * of pageInfo.Frames and colors that slot's label, and SetText then re-places and renumbers the
 * labels from that slot on. Once the last slot is filled, the colors reset and a new round begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ComicsEditor
{
    public class FrameOrderInstrument : Instrument
    {
        public Color ActiveColor  = Color.Cyan;
        public Color SelectedColor = Color.Blue;
        /// <summary>
        /// Index of the last slot filled this round; -1 means none, so the next click fills slot 0.
        /// </summary>
        public int Current = -1;
        List<Text> numbers = new List<Text>();
        public FrameOrderInstrument() : base() { }
        public override void Enable()
        {
            base.Enable();
            for (int i = 0; i < pageInfo.Frames.Count; i++)
            {
                Text t = new Text(Page, Point.Empty);
                t.FontName = "Serif";
                t.FontSize = 36;
                t.Bold = true;
                t.Baseline = "text-before-edge";
                t.Fill = new SolidBrush(ActiveColor);
                t.DoNotScale = true;
                numbers.Add(t);
            }
            SetText(0);
            Current = -1;
        }
        public override void Disable()
        {
            foreach (Text t in numbers) t.Dispose();
            numbers.Clear();
            base.Disable();
        }
        public override bool Activate(Point point, out Point offset)
        {
            offset = Point.Empty;
            int i;
            // Searches only frames after Current, so a frame already placed cannot be picked again
            // in this round; a click outside all of them is refused.
            for (i = Current + 1; i < pageInfo.Frames.Count && !pageInfo.Frames[i].Rectangle.Contains(point); i++) { }
            if (i >= pageInfo.Frames.Count) return false;
            Current++;
            // Adjacent swaps move the clicked frame down to Current and shift the skipped frames
            // up one, keeping their order: with frames A, B, C, Current at -1 and a click in C,
            // the result is C, A, B.
            for (; i > Current; i--)
            {
                Frame t = pageInfo.Frames[i];
                pageInfo.Frames[i] = pageInfo.Frames[i-1];
                pageInfo.Frames[i-1] = t;
            }
            (numbers[Current].Fill as SolidBrush).Color = SelectedColor;
            SetText(Current);
            if (Current == pageInfo.Frames.Count - 1)
            {
                Current = -1;
                foreach (Text t in numbers) (t.Fill as SolidBrush).Color = ActiveColor;
            }
            return true;
        }
        void SetText(int from)
        {
            for (int i = from; i < pageInfo.Frames.Count; i++)
            {
                Frame f = pageInfo.Frames[i];
                numbers[i].Position = new Point(f.Rectangle.X + 10, f.Rectangle.Y);
                numbers[i].Formatted.Value = "" + (i + 1);
            }
        }
    }
}
