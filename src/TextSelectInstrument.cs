/*
 * Moves text blocks by dragging. A press picks the text under the pointer, and each drag shifts it
 * by the pointer's movement since the previous event.
 */
using System.Drawing;

namespace ComicsEditor
{
    public class TextSelectInstrument : Instrument
    {
        private Text selectedText;

        public TextSelectInstrument() : base()
        {
        }

        public override bool Activate(Point point, out Point offset)
        {
            offset = Point.Empty;
            // Every hit text is passed to TextSelect, and the last hit in list order is the one
            // dragged.
            foreach(Text text in pageInfo.Texts)
                if (text.Test(point))
                {
                    pageInfo.TextSelect(text);
                    selectedText = text;
                }

            return true;
        }

        public override void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
        {
            if (selectedText != null)
            {
                selectedText.Position.Offset(deltaMove);
                Page.Changed = true;
            }
        }

        public override void Deactivate()
        {
            // Clearing this makes any drag after release do nothing.
            selectedText = null;
        }
    }
}
