/*
 * Turns a click into balloons by flood-filling the region of similar colour around the clicked
 * pixel, clipped to Balloon when one is set, and then tracing that region's outline into closed
 * pixel loops. Activate does the whole job in three passes over one shared map array: a colour
 * fill, an outer four-way flood that marks the region's boundary pixels, and a contour walk that
 * repeatedly starts from the topmost, leftmost unclaimed boundary pixel. Each closed loop found
 * with more than ten points becomes a new Balloon, added to the page and reported through
 * BalloonCreate.
 */
namespace ComicsEditor
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  public class BalloonFillInstrument : Instrument
  {
    /// <summary>
    /// Eight neighbour offsets in counter-clockwise order on screen, starting with right; index (d
    /// + 4) % 8 is the opposite of d, and the even indices are the four axis directions.
    /// </summary>
    internal static Point[] Dirs = new Point[]
    {
      new Point(1, 0),
      new Point(1, -1),
      new Point(0, -1),
      new Point(-1, -1),
      new Point(-1, 0),
      new Point(-1, 1),
      new Point(0, 1),
      new Point(1, 1),
    };

    public Balloon Balloon;

    /// <summary>
    /// Per-channel tolerance for the fill: a neighbour joins only if its red, green and blue each
    /// differ from the seed pixel by strictly less than this, so with 0x20 a difference of 31
    /// passes and 32 does not.
    /// </summary>
    public int Threshold = 0x20;

    public BalloonFillInstrument()
    {
    }

    #region Instrument Members

    public override bool Activate(Point point, out Point offset)
    {
      Cursor.Current = Cursors.WaitCursor;

      offset = Point.Empty;

      if (this.Balloon != null && !this.Balloon.Contains(point))
        return false;

      // Map codes shared by all passes: 0 unvisited, 1 filled, -1 rejected by colour, 2 boundary
      // pixel awaiting tracing, -2 outside or retired, 3 on the path currently being walked.
      var map = new sbyte[this.Page.Height, this.Page.Width];
      var queue = new Queue<Point>();

      queue.Enqueue(point);
      map[point.Y, point.X] = 1;

      var color = (pageInfo.Image as Bitmap).GetPixel(point.X, point.Y);
      var min = new Point(this.Page.Width - 1, this.Page.Height - 1);
      var max = new Point(0, 0);

      while (queue.Count > 0)
      {
        var point1 = queue.Dequeue();

        for (var dir = 0; dir < 8; dir++)
        {
          var point2 = point1;

          point2.X += Dirs[dir].X;
          point2.Y += Dirs[dir].Y;

          if (point2.X >= 0 && point2.X < this.Page.Width &&
              point2.Y >= 0 && point2.Y < this.Page.Height &&
              map[point2.Y, point2.X] == 0)
          {
            if (this.Balloon == null || this.Balloon.Contains(point2))
            {
              var color1 = (pageInfo.Image as Bitmap).GetPixel(point2.X, point2.Y);

              if ((Math.Abs(color1.R - color.R) < this.Threshold) &&
                  (Math.Abs(color1.G - color.G) < this.Threshold) &&
                  (Math.Abs(color1.B - color.B) < this.Threshold))
              {
                queue.Enqueue(point2);

                map[point2.Y, point2.X] = 1;

                if (max.X < point2.X) max.X = point2.X;
                if (min.X > point2.X) min.X = point2.X;
                if (max.Y < point2.Y) max.Y = point2.Y;
                if (min.Y > point2.Y) min.Y = point2.Y;
              }
              else
              {
                map[point2.Y, point2.X] = -1;
              }
            }
          }
        }
      }

      // Grow the filled region's bounding box by one pixel on each side, clamped to the page, so
      // the outer flood can pass around it; filled columns 5 to 40 give a box from 4 to 41.
      --min.X; if (min.X < 0) min.X = 0;
      --min.Y; if (min.Y < 0) min.Y = 0;
      ++max.X; if (max.X > this.Page.Width - 1) max.X = this.Page.Width - 1;
      ++max.Y; if (max.Y > this.Page.Height - 1) max.Y = this.Page.Height - 1;

      // The outer flood starts just left of the box's corner, so that a box clamped to the page's
      // top-left corner still has a neighbour on the page, and moves only along axis directions;
      // any filled pixel it touches becomes 2, a border pixel, while holes inside the region stay
      // unreached and produce no contour.
      queue.Enqueue(new Point(min.X - 1, min.Y));
      while (queue.Count > 0)
      {
        var point1 = queue.Dequeue();

        for (var dir = 0; dir < 8; dir += 2)
        {
          var point2 = point1;

          point2.X += Dirs[dir].X;
          point2.Y += Dirs[dir].Y;

          if (point2.X >= 0 && point2.X < this.Page.Width &&
              point2.Y >= 0 && point2.Y < this.Page.Height &&
              point2.X >= min.X - 2 && point2.X <= max.X + 2 &&
              point2.Y >= min.Y - 2 && point2.Y <= max.Y + 2 &&
              Math.Abs(map[point2.Y, point2.X]) != 2)
          {
            if (map[point2.Y, point2.X] == 1)
            {
              map[point2.Y, point2.X] = 2;
            }
            else
            {
              queue.Enqueue(point2);
              map[point2.Y, point2.X] = -2;
            }
          }
        }
      }

      while (true)
      {
        var p = new Point(-1, -1);

        // Raster scan for the first unclaimed boundary pixel; both loop conditions stop as soon as
        // p is set.
        for (var y = min.Y; y <= max.Y && p.Y < 0; y++)
        {
          for (var x = min.X; x <= max.X && p.X < 0; x++)
          {
            if (map[y, x] == 2)
            {
              p = new Point(x, y);
            }
          }
        }

        if (p.X >= 0)
        {
          var list = new List<Point>();

          list.Add(p);
          map[p.Y, p.X] = 3;

          var side1 = 0;

          while (true)
          {
            var point1 = new Point(-1, -1);

            // The search starts just past the direction pointing back to the previous point and
            // turns counter-clockwise, so the walk hugs the boundary.
            var side2 = (side1 + 4) % 8;

            for (var i = 0; i < 8; i++)
            {
              side2 = (side2 + 1) % 8;

              var x = list[list.Count - 1].X + Dirs[side2].X;
              var y = list[list.Count - 1].Y + Dirs[side2].Y;

              if (x >= 0 && x < this.Page.Width && y >= 0 && y < this.Page.Height)
              {
                if (map[y, x] == 2)
                {
                  point1 = new Point(x, y);
                  break;
                }
                else if (map[y, x] == 3)
                {
                  // Meeting the previous point means a dead end: the last point is retired as -2
                  // and dropped, and the search resumes from the point before it.
                  if (x == list[list.Count - 2].X &&
                      y == list[list.Count - 2].Y)
                  {
                    map[list[list.Count - 1].Y, list[list.Count - 1].X] = -2;
                    list.RemoveAt(list.Count - 1);

                    side2 = (side2 + 4) % 8;
                    i = 0;
                    continue;
                  }

                  // Any other path point closes a loop: find it, copy the loop into its own array,
                  // retire its points except the junction, and continue from the junction in the
                  // direction the loop first left it.
                  var n1 = list.Count - 1;

                  while (x != list[n1].X ||
                         y != list[n1].Y)
                    n1--;

                  var listN = new Point[list.Count - n1];

                  listN[0] = list[n1];

                  for (var j = 1; j < listN.Length; j++)
                  {
                    listN[j] = list[n1 + j];

                    map[listN[j].Y, listN[j].X] = -2;
                  }

                  side2 = 0;
                  while (side2 < 8 &&
                         (list[n1].X + Dirs[side2].X != list[n1 + 1].X ||
                          list[n1].Y + Dirs[side2].Y != list[n1 + 1].Y))
                    ++side2;

                  list.RemoveRange(n1 + 1, list.Count - n1 - 1);

                  i = 0;

                  // Loops of ten points or fewer are dropped without making a balloon.
                  if (listN.Length > 10)
                  {
                    var balloon = new Balloon(this.Page, new Contour(listN));

                    pageInfo.Balloons.Add(balloon);
                    if (pageInfo.BalloonCreate != null)
                      pageInfo.BalloonCreate(balloon);
                  }

                  continue;
                }
              }
            }

            // With no unclaimed neighbour this walk ends; the start point is retired so the rescan
            // moves on, and the outer loop stops once no 2 remains.
            if (point1.X < 0)
            {
              map[p.Y, p.X] = -2;
              break;
            }

            list.Add(point1);
            map[point1.Y, point1.X] = 3;

            side1 = side2;
          }

          continue;
        }

        break;
      }

      Cursor.Current = Cursors.Default;

      return true;
    }

    #endregion
  }
}
