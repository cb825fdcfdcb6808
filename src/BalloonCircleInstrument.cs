/*
 * Works as a round brush that adds to or cuts from a balloon's contour. Activate rasterizes a
 * circle of Radius around the click point with an integer midpoint algorithm, orders the points by
 * angle into a Contour, and applies it to the bound Balloon. Drag moves that contour and applies
 * it again. In include mode, when the bound balloon neither absorbs the brush nor contains its
 * center, a new Balloon is made from a copy of the contour and announced through BalloonCreate.
 * While enabled, the instrument receives mouse moves so Draw can show a dashed circle at the
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace ComicsEditor
{
    public class BalloonCircleInstrument : Instrument
    {
        public BalloonCircleInstrument()
        {
            Order = 2;
        }

        public override void Bind(PageInfo PageInfo)
        {
            base.Bind(PageInfo);
        }

        /// <summary>
        /// The balloon the brush edits; when it is null, Update returns false and include mode
        /// creates a new balloon.
        /// </summary>
        public Balloon Balloon;
        Contour contour;
        Point center;
        /// <summary>
        /// True adds the circle to Balloon; false cuts it out.
        /// </summary>
        bool include = true;
        int radius = 10;
        public int Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        public void Enable(bool include)
        {
            Enable();
            this.include = include;
        }
        public override void Enable()
        {
            base.Enable();
            // Registering as MoveObject routes mouse moves to Move, which keeps the cursor circle
            // under the pointer.
            Page.MoveObject = this;
            Show();
        }
        public override void Disable()
        {
            base.Disable();
            Page.MoveObject = null;
            Hide();
        }
        public override void Draw(Graphics Graphics)
        {
            // Converts the circle's bounding box from page to screen coordinates before drawing
            // the dashed outline.
            RectangleF rect = new RectangleF(Page.Transform(new Point(center.X - radius, center.Y - radius)),
                Page.Transform(new Size(radius * 2, radius * 2)));
            Rectangle rint = new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
            Graphics.DrawEllipse(DashedLine.penEven, rint);
            Graphics.DrawEllipse(DashedLine.penOdd, rint);
        }
        public override void Move(Point newPoint, Point deltaMove)
        {
            center = newPoint;
            Page.Changed = true;
        }
        public override bool Activate(Point point, out Point offset)
        {
            offset = Point.Empty;
            List<Point> pts = new List<Point>();
            // center must be set before the sort, because Compare measures angles around it.
            center = point;
            int xc = point.X;
            int yc = point.Y;
            // d is the midpoint decision value, and de and dse are its increments for a step along
            // x alone and for a diagonal step. Each step yields one octant point that is mirrored
            // into the other octants.
            int d = 1 - radius;
            int de = 1;
            int dse = -2 * radius;
            int x = 0;
            int y = radius;

            pts.Add(new Point(xc, yc + radius));
            pts.Add(new Point(xc, yc - radius));
            pts.Add(new Point(xc + radius, yc));
            pts.Add(new Point(xc - radius, yc));

            while(x < y)
            {
                if (d >= 0)
                {
                    y--;
                    dse += 2;
                    d += dse;
                }
                x++;
                de += 2;
                d += de;
                if (x > y)
                    break;

                pts.Add(new Point(xc+x, yc+y));
                pts.Add(new Point(xc-x, yc+y));
                pts.Add(new Point(xc+x, yc-y));
                pts.Add(new Point(xc-x, yc-y));
                // On the diagonal x equals y, so the swapped mirrors would duplicate the four
                // points just added.
                if (x != y)
                {
                    pts.Add(new Point(xc+y, yc+x));
                    pts.Add(new Point(xc-y, yc+x));
                    pts.Add(new Point(xc+y, yc-x));
                    pts.Add(new Point(xc-y, yc-x));
                }
            }

            // Sorting by descending angle around center turns the scattered octant points into one
            // ordered loop.
            pts.Sort(Compare);

            contour = new Contour(pts.ToArray());
            if (!Update())
            {
                if (include)
                {
                    // The copy keeps the new balloon independent of the brush contour, which Drag
                    // keeps translating.
                    Balloon newBalloon = new Balloon(Page, new Contour(contour));
                    pageInfo.Balloons.Add(newBalloon);
                    if (pageInfo.BalloonCreate != null)
                        pageInfo.BalloonCreate.Invoke(newBalloon);
                }

            }

            return true;
        }
        int Compare(Point a, Point b)
        {
            // Atan2 angles lie in -PI..PI; comparing b before a gives descending order.
            double a1 = Math.Atan2(a.Y - center.Y, a.X - center.X);
            double a2 = Math.Atan2(b.Y - center.Y, b.X - center.X);
            return Comparer<double>.Default.Compare(a2, a1);
        }
        public override void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
        {
            contour.Translate(deltaMove.X, deltaMove.Y);
            Update();
        }
        /// <summary>
        /// Returns true when the brush changed the balloon, or in include mode when its center lies
        /// inside it. False tells Activate to create a new balloon.
        /// </summary>
        public bool Update()
        {
            if (include)
            {
                if (Balloon != null)
                {
                    if(Balloon.Include(contour))
                        return true;
                    return Balloon.Contains(center);
                }
            } 
            else
            {
                if (Balloon != null)
                    return Balloon.Exclude(contour);
            }

            return false;
        }
    }
}
