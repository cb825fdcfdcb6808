/*
 * Wraps a brush or a pen in a small struct whose equality compares what would be drawn rather than
 * object identity. == and != both go through Equals. A null brush or pen equals only another null.
 */
using System;
using System.Drawing;

namespace ComicsEditor {
	struct FillInfo {
		public Brush Fill;
		public FillInfo(Color Color) {
			// Each call makes a new brush, so two FillInfo made from one colour hold different
			// objects yet compare equal.
			Fill = new SolidBrush(Color);
		}
		public FillInfo(Brush Fill) {
			this.Fill = Fill;
		}
		/// <summary>
		/// Solid brushes compare by colour; any other brush only equals itself.
		/// </summary>
		public override bool Equals(object obj) {
			// obj must be a FillInfo; any other type makes the cast throw.
			Brush another = ((FillInfo)obj).Fill;
			if (Fill == null && another == null) return true;
			if (Fill != null && another == null) return false;
			if (Fill == null && another != null) return false;
			if (!(Fill is SolidBrush) || !(another is SolidBrush)) return Fill == another;
			return (Fill as SolidBrush).Color == (another as SolidBrush).Color;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		public static bool operator ==(FillInfo a, FillInfo b) {
			return a.Equals(b);
		}
		public static bool operator !=(FillInfo a, FillInfo b) {
			return !a.Equals(b);
		}
	}

	struct StrokeInfo {
		public Pen Stroke;
		public StrokeInfo(Color Color, float Width) {
			Stroke = new Pen(Color, Width);
		}
		public StrokeInfo(Pen Stroke) {
			this.Stroke = Stroke;
		}
		public override bool Equals(object obj) {
			Pen another = ((StrokeInfo)obj).Stroke;
			if (Stroke == null && another == null) return true;
			if (Stroke != null && another == null) return false;
			if (Stroke == null && another != null) return false;
			// Only colour and width count, with width equal within 0.001, so pens that differ in
			// any other setting still compare equal.
			return Stroke.Color == another.Color && Math.Abs(Stroke.Width - another.Width) < 0.001;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		public static bool operator ==(StrokeInfo a, StrokeInfo b) {
			return a.Equals(b);
		}
		public static bool operator !=(StrokeInfo a, StrokeInfo b) {
			return !a.Equals(b);
		}
	}
}
