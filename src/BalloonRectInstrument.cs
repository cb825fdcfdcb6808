/*
 * Lets the user drag out a rectangle and then add it to a balloon or cut it out of one. Activate
 * starts a one-pixel dashed box, Drag stretches it between the start point and the pointer,
 * clipped to the page, and Deactivate hides it and applies it according to the mode set by Enable.
 * The IShape members describe the rectangle's border to Contour and Balloon, which receive this
 * object.
 */
namespace ComicsEditor
{
  using System;
  using System.Drawing;

  public class BalloonRectInstrument : Instrument, IShape
  {
    internal static Point[] Dirs = BalloonFillInstrument.Dirs;

    public DashedRect DashedRect;
    public Balloon Balloon;

    /// <summary>
    /// True adds the rectangle on Deactivate, false cuts it from Balloon; set through Enable(bool).
    /// </summary>
    private bool include = true;

    public BalloonRectInstrument()
    {
    }

    public override void Bind(PageInfo PageInfo)
    {
      base.Bind(PageInfo);

      // Each bound page gets a fresh hidden box, and the previous one is disposed first.
      if (this.DashedRect != null) this.DashedRect.Dispose();
      this.DashedRect = new DashedRect(this.Page, Rectangle.Empty);
      this.DashedRect.Hide();
    }

    public void Enable(bool include)
    {
      this.Enable();
      this.include = include;
    }

    #region Instrument Members

    public override bool Activate(Point point, out Point offset)
    {
      offset = Point.Empty;

      this.DashedRect.Rectangle = new Rectangle(point, new Size(1, 1));
      this.DashedRect.Show();

      return true;
    }

    public override void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
    {
      // The box spans the start point and newPoint inclusive: newPoint.X 14 with deltaActivate.X 4
      // covers columns 10 to 14, while a negative delta anchors the box at newPoint instead.
      if (deltaActivate.X >= 0)
      {
        this.DashedRect.Rectangle.X = newPoint.X - deltaActivate.X;
        this.DashedRect.Rectangle.Width = deltaActivate.X + 1;
      }
      else
      {
        this.DashedRect.Rectangle.X = newPoint.X;
        this.DashedRect.Rectangle.Width = 1 - deltaActivate.X;
      }

      if (deltaActivate.Y >= 0)
      {
        this.DashedRect.Rectangle.Y = newPoint.Y - deltaActivate.Y;
        this.DashedRect.Rectangle.Height = deltaActivate.Y + 1;
      }
      else
      {
        this.DashedRect.Rectangle.Y = newPoint.Y;
        this.DashedRect.Rectangle.Height = 1 - deltaActivate.Y;
      }

      // Clipping shrinks the size by the amount cut off, so the far edge stays put.
      if (this.DashedRect.Rectangle.X < 0)
      {
        this.DashedRect.Rectangle.Width += this.DashedRect.Rectangle.X;
        this.DashedRect.Rectangle.X = 0;
      }
      if (this.DashedRect.Rectangle.Y < 0)
      {
        this.DashedRect.Rectangle.Height += this.DashedRect.Rectangle.Y;
        this.DashedRect.Rectangle.Y = 0;
      }

      if (this.DashedRect.Rectangle.Right > this.Page.Width)
        this.DashedRect.Rectangle.Width = this.Page.Width - this.DashedRect.Rectangle.X;

      if (this.DashedRect.Rectangle.Bottom > this.Page.Height)
        this.DashedRect.Rectangle.Height = this.Page.Height - this.DashedRect.Rectangle.Y;

      this.Page.Changed = true;
    }

    public override void Deactivate()
    {
      this.DashedRect.Hide();

      // Boxes only one pixel wide or high, such as a plain click, change nothing.
      if (this.DashedRect.Rectangle.Width > 1 && this.DashedRect.Rectangle.Height > 1)
      {
        if (include)
        {
          // A new balloon is created only when there is no selected balloon or its Include returns
          // false.
          if (this.Balloon != null && this.Balloon.Include(this))
            return;

          var balloon = new Balloon(this.Page, new Contour(this));

          pageInfo.Balloons.Add(balloon);
          if (pageInfo.BalloonCreate != null)
            pageInfo.BalloonCreate(balloon);
        }
        else if (this.Balloon != null)
        {
          this.Balloon.Exclude(this);
        }
      }
    }

    #endregion

    #region IShape Members

    Point IShape.TopLeft
    {
      get
      {
        return this.DashedRect.Rectangle.Location;
      }
    }

    bool IShape.Contains(Point p)
    {
      return this.DashedRect.Rectangle.Contains(p);
    }

    int IShape.GetOutsideDir(Point p, int curDir)
    {
      var rs = this.DashedRect.Rectangle;

      // Points more than one pixel outside get -1; Right and Bottom are exclusive, so they are the
      // first outside column and row.
      if (p.X < rs.X - 1 || p.X > rs.Right)
        return -1;

      if (p.Y < rs.Y - 1 || p.Y > rs.Bottom)
        return -1;

      // Turning counter-clockwise from curDir, skip inside neighbours, then outside ones, and
      // return the first inside neighbour after them; for a 5×5 rectangle at (10,10), point (9,12)
      // with curDir 0 returns 7, the step to (10,13).
      var i = 0;

      for (; i < 8 && rs.Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y); i++) ;

      for (; i < 8 && !rs.Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y); i++) ;

      return (i + curDir) % 8;
    }

    int IShape.GetOutsideCWDir(Point p, int curDir)
    {
      var rs = this.DashedRect.Rectangle;

      if (p.X < rs.X - 1 || p.X > rs.Right)
        return -1;

      if (p.Y < rs.Y - 1 || p.Y > rs.Bottom)
        return -1;

      // The same search turning clockwise; starting at i = 8 tests curDir first.
      var i = 8;

      for (; i > 0 && rs.Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y); i--) ;

      for (; i > 0 && !rs.Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y); i--) ;

      return (i + curDir) % 8;
    }

    int IShape.GetInsideDir(Point p, int curDir)
    {
      throw new NotSupportedException();
    }

    int IShape.GetInsideCWDir(Point p, int curDir)
    {
      throw new NotSupportedException();
    }

    object IShape.GetPosition(Point p)
    {
      return p;
    }

    Point IShape.NextPoint(ref object position)
    {
      var rs = this.DashedRect.Rectangle;
      var p = (Point)position;

      // Step one pixel counter-clockwise around the border: left along the top, down the left
      // side, right along the bottom, up the right side; from (10,10) the next point is (10,11),
      // and a point off the border stays unchanged.
      if (p.Y == rs.Y && p.X > rs.X)
        p.X--;
      else if (p.X == rs.X && p.Y < rs.Bottom - 1)
        p.Y++;
      else if (p.Y == rs.Bottom - 1 && p.X < rs.Right - 1)
        p.X++;
      else if (p.X == rs.Right - 1 && p.Y > rs.Y)
        p.Y--;

      position = p;

      return p;
    }

    Point IShape.PrevPoint(ref object position)
    {
      var rs = this.DashedRect.Rectangle;
      var p = (Point)position;

      // Reverse of NextPoint: from (10,10) the step goes right to (11,10).
      if (p.Y == rs.Y && p.X < rs.Right - 1)
        p.X++;
      else if (p.X == rs.X && p.Y > rs.Y)
        p.Y--;
      else if (p.Y == rs.Bottom - 1 && p.X > rs.X)
        p.X--;
      else if (p.X == rs.Right - 1 && p.Y < rs.Bottom - 1)
        p.Y++;

      position = p;

      return p;
    }

    #endregion
  }
}
