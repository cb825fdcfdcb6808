/*
 * Drawing tool for new frames. While the pointer is held, it keeps a dashed rectangle between the
 * press point and the pointer, clamped to the page. On release it adds a frame if the rectangle is
 * larger than 30 by 30. Bind must run first, since the other methods use the DashedRect it
 * creates.
 */
using System.Drawing;

namespace ComicsEditor
{
    public class FrameDrawInstrument : Instrument
    {
        public DashedRect DashedRect;

        public FrameDrawInstrument() : base()
        {
        }

        /// <summary>
        /// Each binding disposes the previous rectangle and makes a new hidden one on the new page.
        /// </summary>
        public override void Bind(PageInfo PageInfo)
        {
            base.Bind(PageInfo);
            if(DashedRect!= null)
                DashedRect.Dispose();
            DashedRect = new DashedRect(Page, Rectangle.Empty);
            DashedRect.Hide();
        }

        public override bool Activate(Point point, out Point offset)
        {
            offset = Point.Empty;
            DashedRect.Rectangle = new Rectangle(point, new Size(1, 1));
            DashedRect.Show();
            return true;
        }

        public override void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
        {
            // newPoint minus deltaActivate is the press point, and the width counts both end
            // pixels. With a press at 10, a pointer at 25 gives X 10 and width 16, while a pointer
            // at 4 gives X 4 and width 7.
            if (deltaActivate.X >= 0)
            {
                DashedRect.Rectangle.X = newPoint.X - deltaActivate.X;
                DashedRect.Rectangle.Width = deltaActivate.X + 1;
            }
            else
            {
                DashedRect.Rectangle.X = newPoint.X;
                DashedRect.Rectangle.Width = 1 - deltaActivate.X;
            }

            if (deltaActivate.Y >= 0)
            {
                DashedRect.Rectangle.Y = newPoint.Y - deltaActivate.Y;
                DashedRect.Rectangle.Height = deltaActivate.Y + 1;
            }
            else
            {
                DashedRect.Rectangle.Y = newPoint.Y;
                DashedRect.Rectangle.Height = 1 - deltaActivate.Y;
            }

            // An X of -3 with width 8 becomes X 0 with width 5. The right and bottom edges are
            // then cut at the page size.
            if(DashedRect.Rectangle.X<0)
            {
                DashedRect.Rectangle.Width += DashedRect.Rectangle.X;
                DashedRect.Rectangle.X = 0;
            }
            if (DashedRect.Rectangle.Y < 0)
            {
                DashedRect.Rectangle.Height += DashedRect.Rectangle.Y;
                DashedRect.Rectangle.Y = 0;
            }
            
            if(DashedRect.Rectangle.Right>Page.Width)
                DashedRect.Rectangle.Width = Page.Width-DashedRect.Rectangle.X;
            if(DashedRect.Rectangle.Bottom>Page.Height)
                DashedRect.Rectangle.Height=Page.Height-DashedRect.Rectangle.Y;

            Page.Changed = true;
        }

        public override void Deactivate()
        {
            DashedRect.Hide();

            // Both sides must exceed 30, so a 30-pixel side creates nothing. FrameCreate, when
            // set, is called after the frame is in the list.
            if (DashedRect.Rectangle.Width > 30 && DashedRect.Rectangle.Height > 30)
            {
                Frame frame = new Frame(Page, DashedRect.Rectangle, true);
                pageInfo.Frames.Add(frame);
                if (pageInfo.FrameCreate != null)
                    pageInfo.FrameCreate(frame);
            }
        }
    }

}
