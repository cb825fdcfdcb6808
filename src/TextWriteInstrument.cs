/*
 * Creates a text area at each click: Activate adds a new Text at the point to the page's texts,
 * reports it through TextCreate, and returns a zero drag offset.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ComicsEditor
{
    public class TextWriteInstrument : Instrument
    {
        public TextWriteInstrument()
        {
        }
        public override bool Activate(Point point, out Point offset)
        {
            offset = Point.Empty;

            Text newText = new Text(Page, point);
            pageInfo.Texts.Add(newText);
            if (pageInfo.TextCreate != null)
                pageInfo.TextCreate(newText);

            return true;
        }
    }
}
