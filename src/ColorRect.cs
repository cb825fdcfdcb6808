/*
 * Draws a rectangle given in page pixels onto the screen, filled with Body and outlined with
 * Border. Color.Empty turns either part off.
 */
using System.Drawing;

namespace ComicsEditor {
	public class ColorRect : PageObject {
		public Rectangle Rectangle;
		public Color Body, Border;
		public float BorderWidth;
		internal bool Strict;
		/// <summary>
		/// The constructor builds this only when a border colour is given, so later changes to
		/// Border or BorderWidth do not reach it. Null means no outline.
		/// </summary>
		Pen pen;
		
		public ColorRect(Page Page, Rectangle Rectangle, Color Body)
			: this(Page, Rectangle, Body, Color.Empty, 0f) {
		}

		public ColorRect(Page Page, Rectangle Rectangle, Color Border, float BorderWidth)
			: this(Page, Rectangle, Color.Empty, Border, BorderWidth) {
		}

		public ColorRect(Page Page, Rectangle Rectangle, Color Body, Color Border, float BorderWidth)
			: base(Page) {
			this.Rectangle = Rectangle;
			this.Body = Body;
			this.Border = Border;
			this.BorderWidth = BorderWidth;
			if (Border != Color.Empty) {
				pen = new Pen(Border);
				pen.Width = BorderWidth;
			}
		}

		public override void Draw(Graphics Graphics) {
			// Width and Height drop by one before scaling, so a 10-pixel-wide rectangle spans 9
			// units, from its first column to its last.
			RectangleF output = new RectangleF(Page.Transform(Rectangle.Location), Page.Transform(new Size(Rectangle.Width - 1, Rectangle.Height - 1)));
			if (Body != Color.Empty)
				using (Brush brush = new SolidBrush(Body))
					Graphics.FillRectangle(brush, output);
			if (pen != null) {
				if (Strict) {
					// Strict mode truncates the outline to whole pixels.
					Rectangle rect = new Rectangle((int)output.X, (int)output.Y, (int)output.Width, (int)output.Height);
					Graphics.DrawRectangle(pen, rect);
				}
				else
					Graphics.DrawRectangle(pen, output.X, output.Y, output.Width, output.Height);
			}
		}
	}
}
