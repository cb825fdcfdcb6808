/*
 * Shows a rectangle on a page as a dashed outline with eight draggable handles: four at the
 * corners and four at the edge midpoints. Each handle's move handler rewrites only the edges that
 * handle owns in the shared Rectangle field. Reset then re-derives the outline, every handle
 * centre and every handle Bounds from that rectangle, and raises ActiveDashedRectChange. Dispose,
 * Show and Hide are forwarded to the outline and to all eight handles.
 */
using System.Drawing;
using ComicsEditor;

namespace ComicsEditor
{
  public class ActiveDashedRect: PageObject
  {
    /// <summary>
    /// This field is the single source of the geometry, and the handlers edit it in place.
    /// Assigning it from outside moves neither the outline nor the handles, because Reset is
    /// private and runs only from the constructor and the handle handlers.
    /// </summary>
    public Rectangle Rectangle;
    public DashedRect DashedRect;
    public ActivePoint TopLeft;
    public ActivePoint Top;
    public ActivePoint TopRight;
    public ActivePoint Left;
    public ActivePoint Right;
    public ActivePoint BottomLeft;
    public ActivePoint Bottom;
    public ActivePoint BottomRight;

    /// <summary>
    /// Raised at the end of every Reset, so once per handle move. The Reset in the constructor
    /// reaches no subscribers, because none can exist yet.
    /// </summary>
    public event ActiveDashedRectChangeHandler ActiveDashedRectChange;

    public ActiveDashedRect(Page Page, Rectangle Rect):
      base(Page)
    {
      this.Rectangle = Rect;
      this.DashedRect = new DashedRect(Page, this.Rectangle);
      // Every handle starts at Point.Empty; the Reset after the handlers are attached gives each
      // one its real centre.
      this.TopLeft = new ActivePoint(Page, Point.Empty);
      this.Top = new ActivePoint(Page, Point.Empty);
      this.TopRight = new ActivePoint(Page, Point.Empty);
      this.Left = new ActivePoint(Page, Point.Empty);
      this.Right = new ActivePoint(Page, Point.Empty);
      this.BottomLeft = new ActivePoint(Page, Point.Empty);
      this.Bottom = new ActivePoint(Page, Point.Empty);
      this.BottomRight = new ActivePoint(Page, Point.Empty);

      this.TopLeft.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
        {
          // Width grows by the distance the left edge moved. It is computed before X is
          // overwritten so that the right edge stays fixed. For example, X 20, Width 100 and a new
          // X of 30 give Width 90, and the right edge stays at 120. Height and Y follow the same
          // rule.
          this.Rectangle.Width += this.Rectangle.X - newCenter.X;
          this.Rectangle.Height += this.Rectangle.Y - newCenter.Y;
          this.Rectangle.X = newCenter.X;
          this.Rectangle.Y = newCenter.Y;
          this.Reset();
        };

      this.Top.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        this.Rectangle.Height += this.Rectangle.Y - newCenter.Y;
        this.Rectangle.Y = newCenter.Y;
        this.Reset();
      };

      this.TopRight.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        // Right-side handles sit on the last column inside the rectangle (X + Width - 1), hence
        // the +1. For example, X 20 and a handle dropped at 149 give Width 130.
        this.Rectangle.Width = newCenter.X + 1 - this.Rectangle.X;
        this.Rectangle.Height += this.Rectangle.Y - newCenter.Y;
        this.Rectangle.Y = newCenter.Y;
        this.Reset();
      };

      this.Left.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        this.Rectangle.Width += this.Rectangle.X - newCenter.X;
        this.Rectangle.X = newCenter.X;
        this.Reset();
      };

      this.Right.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        this.Rectangle.Width = newCenter.X + 1 - this.Rectangle.X;
        this.Reset();
      };

      this.BottomLeft.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        this.Rectangle.Width += this.Rectangle.X - newCenter.X;
        this.Rectangle.Height = newCenter.Y + 1 - this.Rectangle.Y;
        this.Rectangle.X = newCenter.X;
        this.Reset();
      };

      this.Bottom.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        // Mirrors the right-edge rule vertically; the top edge does not move.
        this.Rectangle.Height = newCenter.Y + 1 - this.Rectangle.Y;
        this.Reset();
      };

      this.BottomRight.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter)
      {
        this.Rectangle.Width = newCenter.X + 1 - this.Rectangle.X;
        this.Rectangle.Height = newCenter.Y + 1 - this.Rectangle.Y;
        this.Reset();
      };

      this.Reset();
    }

    private void Reset()
    {
      // Rectangle is a value type, so the outline receives a copy of the current geometry.
      this.DashedRect.Rectangle = this.Rectangle;
      // Corner handles sit on the first and last rows and columns (Width - 1, Height - 1), and
      // edge handles sit at the integer midpoint. For example, (20, 30, 100, 50) puts TopLeft at
      // (20, 30), Top at (70, 30) and BottomRight at (119, 79).
      this.TopLeft.Center = new Point(this.Rectangle.X, this.Rectangle.Y);
      this.Top.Center = new Point(this.Rectangle.X + this.Rectangle.Width / 2, this.Rectangle.Y);
      this.TopRight.Center = new Point(this.Rectangle.X + this.Rectangle.Width - 1, this.Rectangle.Y);
      this.Left.Center = new Point(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height / 2);
      this.Right.Center = new Point(this.Rectangle.X + this.Rectangle.Width - 1, this.Rectangle.Y + this.Rectangle.Height / 2);
      this.BottomLeft.Center = new Point(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height - 1);
      this.Bottom.Center = new Point(this.Rectangle.X + this.Rectangle.Width / 2, this.Rectangle.Y + this.Rectangle.Height - 1);
      this.BottomRight.Center = new Point(this.Rectangle.X + this.Rectangle.Width - 1, this.Rectangle.Y + this.Rectangle.Height - 1);
      // Each Bounds keeps a 10-unit offset from the rectangle's far side and reaches to the page
      // edge. Corners get areas, and edge handles get strips one unit wide or high. With (20, 30,
      // 100, 50), TopLeft gets (0, 0, 110, 70) and BottomRight gets (30, 40, Page.Width - 30,
      // Page.Height - 40).
      this.TopLeft.Bounds = new Rectangle(0, 0, this.Rectangle.Right - 10, this.Rectangle.Bottom - 10);
      this.Top.Bounds = new Rectangle(this.Rectangle.X, 0, 1, this.Rectangle.Bottom - 10);
      this.TopRight.Bounds = new Rectangle(this.Rectangle.X + 10, 0, this.Page.Width - this.Rectangle.X - 10, this.Rectangle.Bottom - 10);
      this.Left.Bounds = new Rectangle(0, this.Rectangle.Y, this.Rectangle.Right - 10, 1);
      this.Right.Bounds = new Rectangle(this.Rectangle.X + 10, this.Rectangle.Y, this.Page.Width - this.Rectangle.X - 10, 1);
      this.BottomLeft.Bounds = new Rectangle(0, this.Rectangle.Y + 10, this.Rectangle.Right - 10, this.Page.Height - this.Rectangle.Y - 10);
      this.Bottom.Bounds = new Rectangle(this.Rectangle.X, this.Rectangle.Y + 10, 1, this.Page.Height - this.Rectangle.Y - 10);
      this.BottomRight.Bounds = new Rectangle(this.Rectangle.X + 10, this.Rectangle.Y + 10, this.Page.Width - this.Rectangle.X - 10, this.Page.Height - this.Rectangle.Y - 10);
      if (this.ActiveDashedRectChange != null)
        this.ActiveDashedRectChange(this);
    }

    public override void Dispose()
    {
      this.DashedRect.Dispose();
      this.TopLeft.Dispose();
      this.Top.Dispose();
      this.TopRight.Dispose();
      this.Left.Dispose();
      this.Right.Dispose();
      this.BottomLeft.Dispose();
      this.Bottom.Dispose();
      this.BottomRight.Dispose();
      base.Dispose();
    }

    public override void Show()
    {
      base.Show();
      this.DashedRect.Show();
      this.TopLeft.Show();
      this.Top.Show();
      this.TopRight.Show();
      this.Left.Show();
      this.Right.Show();
      this.BottomLeft.Show();
      this.Bottom.Show();
      this.BottomRight.Show();
    }

    public override void Hide()
    {
      base.Hide();
      this.DashedRect.Hide();
      this.TopLeft.Hide();
      this.Top.Hide();
      this.TopRight.Hide();
      this.Left.Hide();
      this.Right.Hide();
      this.BottomLeft.Hide();
      this.Bottom.Hide();
      this.BottomRight.Hide();
    }
  }
}
