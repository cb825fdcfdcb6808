/*
 * Page object that outlines a rectangle given in page coordinates, mapped through Page.Transform
 * each time it is drawn.
 */
using System.Drawing;

namespace ComicsEditor
{
    public class DashedRect : PageObject
    {
        public Rectangle Rectangle;
        public DashedRect(Page Page, Rectangle Rectangle) : base(Page) { this.Rectangle = Rectangle; }
        public override void Draw(Graphics Graphics)
        {
            // Width and height are cut by one because Graphics.DrawRectangle covers one pixel more
            // than the size it is given.
            RectangleF f = new RectangleF(Page.Transform(Rectangle.Location), Page.Transform(new Size(Rectangle.Width - 1, Rectangle.Height - 1)));
            Rectangle r = new Rectangle((int)f.X, (int)f.Y, (int)f.Width, (int)f.Height);
            Graphics.DrawRectangle(DashedLine.penEven, r);
            Graphics.DrawRectangle(DashedLine.penOdd, r);
        }
    }
}
