/*
 * Holds the objects of one page in page pixels and maps them onto the screen rectangle Output,
 * which must be set before drawing or mouse input. Objects stay sorted by Order and are drawn in
 * list order, so higher orders paint on top. A mouse press makes one object, or the instrument,
 * active, and later moves feed it drag offsets until release. Add and Remove set Changed, and Draw
 * clears it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ComicsEditor {
	public class Page {
		public readonly int Width, Height;
		public RectangleF Output;
		public List<PageObject> Objects = new List<PageObject>();
		public Instrument Instrument;
		public bool InstrumentOverride;
		public PageObject MoveObject;
		public PageObject ActiveObject;
		/// <summary>
		/// The offset returned by Activate is passed unchanged to each Drag.
		/// </summary>
		Point offsetActivate;
		/// <summary>
		/// This is the page point of the press; Drag gets the total movement from here.
		/// </summary>
		Point pointActivate;
		/// <summary>
		/// This is the page point of the last event; Move and Drag get the step from here.
		/// </summary>
		Point pointMove;
		public bool Changed;

		public Page(int Width, int Height) {
			this.Width = Width;
			this.Height = Height;
		}

		public void Add(PageObject obj) {
			int i = Objects.Count;
			while (i > 0 && Objects[i-1].Order > obj.Order) i--;
			Objects.Insert(i, obj);
			Changed = true;
		}

		public void Remove(PageObject obj) {
			Objects.Remove(obj);
			Changed = true;
		}

		public PointF Transform(Point point) {
			// This maps page to screen. With Width 1000, Output.X 10 and Output.Width 500, page X
			// 200 becomes 10 + 200*500/1000 = 110.
			return new PointF(Output.X + point.X * Output.Width / Width, Output.Y + point.Y * Output.Height / Height);
		}

		public SizeF Transform(Size size) {
			return new SizeF(size.Width * Output.Width / Width, size.Height * Output.Height / Height);
		}

		public Point Transform(PointF point) {
			// This maps screen to page. The cast truncates toward zero, so a point less than one
			// page pixel left of or above Output still maps to 0.
			return new Point((int)((point.X - Output.X) / Output.Width * Width), (int)((point.Y - Output.Y) / Output.Height * Height));
		}

		public Size Transform(SizeF size) {
			return new Size((int)(size.Width / Output.Width * Width), (int)(size.Height / Output.Height * Height));
		}

		public Matrix GetTransform(Point point) {
			PointF p = Transform(point);
			// The matrix scales page units to the screen and moves the origin to the screen
			// position of point.
			return new Matrix(Output.Width / Width, 0, 0, Output.Height / Height, p.X, p.Y);
		}

		public void Draw(Graphics Graphics) {
			for (int i = 0; i < Objects.Count; i++)
				if (Objects[i].Visible) Objects[i].Draw(Graphics);
			Changed = false;
		}

		/// <summary>
		/// Hit-testing goes from the top of the drawing order down, so on overlap the object drawn
		/// last, on top, wins. The instrument is tried last unless InstrumentOverride is set.
		/// </summary>
		public bool OnMouseDown(PointF point) {
			Point p = Transform(point);
			// A press outside the page returns false and activates nothing.
			if (p.X < 0 || p.X >= Width || p.Y < 0 || p.Y >= Height) return false;
			if (!InstrumentOverride)
				for (int i = Objects.Count - 1; i >= 0; i--)
					if (Objects[i].Visible && Objects[i].Activate(p, out offsetActivate)) {
						ActiveObject = Objects[i];
						pointActivate = p;
						pointMove = p;
						return true;
					}
			if (Instrument != null && Instrument.Activate(p, out offsetActivate)) {
				ActiveObject = Instrument;
				pointActivate = p;
				pointMove = p;
				return true;
			}
			return false;
		}

		public void OnMouseMove(PointF point) {
			Point p = Transform(point);
			if (MoveObject != null)
				MoveObject.Move(p, new Point(p.X - pointMove.X, p.Y - pointMove.Y));
			if (ActiveObject != null)
				ActiveObject.Drag(p, offsetActivate, new Point(p.X - pointActivate.X, p.Y - pointActivate.Y), new Point(p.X - pointMove.X, p.Y - pointMove.Y));
			pointMove = p;
		}

		public void OnMouseUp() {
			if (ActiveObject != null) {
				ActiveObject.Deactivate();
				ActiveObject = null;
			}
		}
	}
}
