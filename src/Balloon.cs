/*
 * Represents a speech balloon that is either editable, backed by a Contour of outline points, or
 * fixed, backed only by a GraphicsPath with its own fill and stroke. For editable balloons the
 * path is a cache. Rebuild smooths the contour into spline segments split at sharp corners. Any
 * change to the contour or to the smoothing settings clears that cache, so Draw or ToXml rebuilds
 * it on next use. Every mutating setter and edit toggle sets Page.Changed. Draw paints the balloon
 * under the page transform, and ToXml writes the same path as an SVG path element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ComicsEditor
{
    public class Balloon : EditableObject
    {
        /// <summary>
        /// Outline points of an editable balloon; null for a balloon built from a fixed path, which
        /// makes IsReadOnly true and Include/Exclude return false.
        /// </summary>
        Contour contour;
        /// <summary>
        /// Drawn shape; for contour balloons this is a cache derived from contour and is null until
        /// Rebuild runs.
        /// </summary>
        GraphicsPath path;

        public Balloon(Page Page, Contour contour)
            : base(Page)
        {
            this.contour = contour;
        }
        public Balloon(Page Page, GraphicsPath path, Brush fill, Pen stroke)
            : base(Page)
        {
            this.path = path;
            this.fill = fill;
            this.stroke = stroke;
        }

        /// <summary>
        /// Corner threshold in radians: contour points whose neighbour angle is below this (default
        /// 135 degrees) are treated as sharp points where the outline is split.
        /// </summary>
        double curveSmooth = Math.PI * 0.75;
        public double CurveSmooth
        {
            get { return curveSmooth; }
            // The path is cleared only for contour balloons, because a fixed-path balloon has
            // nothing to rebuild it from.
            set { curveSmooth = value; if (contour != null) path = null; Page.Changed = true; }
        }
        /// <summary>
        /// Approximate number of contour points between spline knots.
        /// </summary>
        int curveStep = 10;
        public int CurveStep
        {
            get { return curveStep; }
            set { curveStep = value; if (contour != null) path = null; Page.Changed = true; }
        }
        Brush fill = new SolidBrush(Color.White);
        public Brush Fill
        {
            get { return fill; }
            set { fill = value; Page.Changed = true; }
        }
        Pen stroke = new Pen(Color.Black, 1);
        public Pen Stroke
        {
            get { return stroke; }
            set { stroke = value; Page.Changed = true; }
        }
        public override void BeginEdit()
        {
            base.BeginEdit();
            // Editing changes what Draw outputs, so the page is flagged as changed.
            Page.Changed = true;
        }
        public override void EndEdit()
        {
            base.EndEdit();
            Page.Changed = true;
        }
        public bool IsReadOnly
        {
            get { return contour == null; }
        }
        /// <summary>
        /// Hit test against the contour when editable, otherwise against the fixed path's interior;
        /// false if neither exists.
        /// </summary>
        public bool Contains(Point p)
        {
            if (contour != null)
                return contour.Contains(p.X, p.Y);
            else if (path != null)
                return path.IsVisible(p);
            else
                return false;
        }
        /// <summary>
        /// Moves the contour and, if present, the cached path by the same offset, so the cache
        /// stays valid without a rebuild.
        /// </summary>
        public void Translate(int dx, int dy)
        {
            if (contour != null)
                contour.Translate(dx, dy);
            if (path != null)
            {
                Matrix matrix = new Matrix();
                matrix.Translate(dx, dy);
                path.Transform(matrix);
            }
        }
        public override void Draw(Graphics Graphics)
        {
            if (path == null)
                Rebuild();
            // Fill and stroke use the page transform. The transform is then reset so the editing
            // outline is drawn in device coordinates and the dashed pens are not scaled by it.
            Graphics.Transform = Page.GetTransform(Point.Empty);
            if (fill != null)
                Graphics.FillPath(fill, path);
            if (stroke != null)
                Graphics.DrawPath(stroke, path);
            Graphics.Transform = new Matrix();
            if (Editing)
            {
                // The path is cloned so the stored path keeps page coordinates.
                GraphicsPath tr = (GraphicsPath)path.Clone();
                tr.Transform(Page.GetTransform(Point.Empty));
                Graphics.DrawPath(DashedLine.penEven, tr);
                Graphics.DrawPath(DashedLine.penOdd, tr);
                tr.Dispose();
            }
        }
        public void Rebuild()
        {
            int i, j;
            // Calculate curves estimation
            double[] curves = new double[contour.Count];
            // For each point, this is the angle between the vectors to the points five ahead and
            // five behind, wrapping around the closed outline. It is about PI on a straight run
            // and smaller at a corner; a right-angle corner gives about PI/2.
            for (i = 0; i < contour.Count; i++)
            {
                Point ip5 = contour[(i + 5) % contour.Count];
                Point im5 = contour[(i - 5 + contour.Count) % contour.Count];
                double x1 = ip5.X - contour[i].X;
                double y1 = ip5.Y - contour[i].Y;
                double x2 = im5.X - contour[i].X;
                double y2 = im5.Y - contour[i].Y;
                double d1 = Math.Sqrt(x1 * x1 + y1 * y1);
                double d2 = Math.Sqrt(x2 * x2 + y2 * y2);
                double c = (x1 * x2 + y1 * y2) / d1 / d2;
                // Rounding can push the cosine just below -1, where Acos would return NaN.
                if (c < -1)
                    c = -1;
                curves[i] = Math.Acos(c);
            }
            // Calculate sharp points
            List<int> indexes = new List<int>();
            int index = Int32.MaxValue;
            // Prime the search with the last 6 points (all of a shorter outline), as far back as a
            // corner can still be pending when the loop below ends, so a corner straddling index 0
            // is found once.
            for (i = -Math.Min(6, curves.Length); i < 0; i++)
            {
                if (curves[(i+curves.Length)%curves.Length] < curveSmooth)
                {
                    if (index == Int32.MaxValue || 
                        curves[(i + curves.Length) % curves.Length] < curves[(index+curves.Length) % curves.Length])
                        index = i;
                }
            }
            // A candidate keeps the lowest-angle point of its run and is committed once the scan
            // is more than 5 points past it, so one corner yields one index. Negative indexes left
            // from priming are wrapped back into range when added.
            for (i = 0; i < curves.Length; i++)
            {
                if (index != Int32.MaxValue && i - index > 5)
                {
                    indexes.Add((index+curves.Length) % curves.Length);
                    index = Int32.MaxValue;
                }

                if (curves[i] < curveSmooth)
                {
                    if (index == Int32.MaxValue ||
                        curves[i] < curves[(index+curves.Length) % curves.Length])
                        index = i;
                }
            }

            path = new GraphicsPath();
            // With no corner, the whole outline becomes one segment starting at point 0.
            if (indexes.Count == 0)
                indexes.Add(0);
            for(i=0;i<indexes.Count;i++)
            {
                List<Point> curve = new List<Point>();
                int n1 = indexes[i];
                int n2 = indexes[(i + 1) % indexes.Count];
                // The end index is unwrapped past the start. With a single corner, n2 equals n1
                // and becomes n1 plus Count, covering the full outline.
                while (n2 <= n1)
                    n2 += contour.Count;
                curve.Add(contour[n1]);
                int steps = (n2 - n1) / curveStep;
                for (j = 0; j < steps; j++)
                {
                    // Knots are evenly spaced: n1=10, n2=45, curveStep=10 gives steps=3 and knots
                    // at 18, 27 and 36 between 10 and 45.
                    int n = (n1 + (n2 - n1) * (j + 1) / (steps+1)) % contour.Count;
                    curve.Add(contour[n]);
                }
                curve.Add(contour[n2%contour.Count]);
                // Each segment is its own spline, so smoothing does not carry across the corner
                // points where segments meet.
                path.AddCurve(curve.ToArray());
            }
        }
        public bool Include(IShape shape)
        {
            // On success the cached path is dropped, so the next Draw rebuilds from the changed
            // contour.
            if (contour != null && contour.Include(shape))
            {
                path = null;
                Page.Changed = true;
                return true;
            }
            return false;
        }
        public bool Exclude(IShape shape)
        {
            if (contour != null && contour.Exclude(shape))
            {
                path = null;
                Page.Changed = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the path first if needed, then writes one SVG path element whose d, fill and
        /// stroke come from the Svg helpers.
        /// </summary>
        public string ToXml()
        {
            if (path == null)
                Rebuild();
            StringBuilder svg = new StringBuilder();
            svg.AppendFormat("<path d=\"{0}\"", Svg.PathToString(path));
            svg.Append(Svg.FillToString(fill));
            svg.Append(Svg.StrokeToString(stroke));
            svg.Append(" />\n");
            return svg.ToString();
        }
    }
}
