namespace ComicsEditor
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// ActivePoint is a PageObject that draws small square and can be dragged.
	/// </summary>
	public class ActivePoint : PageObject
	{
		/// <summary>
		/// Center of activation region.
		/// </summary>
		public Point Center;
		
		/// <summary>
		/// This event fires every time this point is moved. If you wish to make some action
		/// after this point was moved, bind your handler to this event.
		/// </summary>
		public event ActivePointMoveHandler ActivePointMove;
		
		/// <summary>
		/// Move bounds.
		/// </summary>
		public Rectangle Bounds;

		#region Constructors

		public ActivePoint(Page Page, Point Center) : base(Page)
		{
			this.Center = Center;
			// The default move bounds cover the whole page. Page must not be null here.
			this.Bounds = new Rectangle(0, 0, Page.Width, Page.Height);
		}
		#endregion

		#region Drawing

		public override void Draw(Graphics Graphics)
		{
			RectangleF r = new RectangleF(this.Page.Transform(Center), new SizeF(6, 6));
			// The 6x6 square is shifted back by 3 on each axis so it is centred on the transformed
			// point.
			Rectangle r1 = new Rectangle((int) r.X - 3, (int) r.Y - 3, (int) r.Width, (int) r.Height);
			Graphics.FillRectangle(Brushes.White, r1);
			Graphics.DrawRectangle(Pens.Black, r1.X + 1, r1.Y + 1, r1.Width - 2, r1.Height - 2);
		}

		/// <summary>
		/// Activate this point if mouse cursor is near this point.
		/// </summary>
		/// <param name="point">Mouse cursor position.</param>
		/// <param name="offset">Offset used then dragging this point.</param>
		public override bool Activate(Point point, out Point offset)
		{
			// The offset keeps the distance from the cursor to the centre, so dragging does not
			// make the centre jump onto the cursor.
			offset = new Point(Center.X - point.X, Center.Y - point.Y);
			
			// The hit region is 5 units on each side of the centre, sized through Page.Transform.
			Size activationRect = this.Page.Transform(new SizeF(5, 5));

			if ((Math.Abs(offset.X) <= activationRect.Width) &&
			    (Math.Abs(offset.Y) <= activationRect.Height))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion

		public override void Drag(Point newPoint, Point offset, Point delta, Point deltaMove)
		{
			Point tmpCenter = this.Center;
			
			Center.X = newPoint.X + offset.X;
			Center.Y = newPoint.Y + offset.Y;
			
			if (Center.X < Bounds.Left)
			{
				Center.X = Bounds.Left;
			}
			
			if (Center.Y < Bounds.Top)
			{
				Center.Y = Bounds.Top;
			}

			// Right and Bottom are exclusive. For bounds starting at 0 with width 100, X is
			// clamped to 99.
			if (Center.X >= Bounds.Right)
			{
				Center.X = Bounds.Right - 1;
			}
			
			if (Center.Y >= Bounds.Bottom)
			{
				Center.Y = Bounds.Bottom - 1;
			}
			
			// The event and redraw happen only when clamping left an actual change of position.
			if ((tmpCenter.X != Center.X) || (tmpCenter.Y != Center.Y))
			{
				if (ActivePointMove != null)
				{
					ActivePointMove(this, tmpCenter, Center);
				}

				this.Page.Changed = true;
			}
		}
	}
}
