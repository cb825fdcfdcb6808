/*
 * Converts between SVG markup and System.Drawing objects: path data to and from GraphicsPath, and
 * fill and stroke attributes to and from Brush and Pen. All numbers go through the invariant
 * culture. ParsePath tokenizes a string into command letters and numbers, then walks them into
 * GDI+ point and type arrays. PathToString writes an absolute move followed by relative lines and
 * curves. The fill and stroke parsers and writers are matched pairs, so what one writes the other
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.XPath;

namespace ComicsEditor
{
    class Svg
    {
        /// <summary>
        /// A token is either a run of number characters or one command letter. Separators such as
        /// spaces and commas are never matched, so they drop out.
        /// </summary>
        private static Regex r = new Regex(@"(?<num>[-+.0-9eE]+)|(?<cmd>[MmZzLlHhVvCcSsQqTtAa])");
        /// <summary>
        /// At most three decimals, with trailing zeros dropped: 1.23456 is written "1.235" and 2.5
        /// is written "2.5".
        /// </summary>
        private static string format = "0.###";
        private static IFormatProvider provider = NumberFormatInfo.InvariantInfo;

        public static GraphicsPath ParsePath(string value)
        {
            MatchCollection mc = r.Matches(value);
            // Command letters are stored as strings and numbers as floats, so the walk below tells
            // them apart with "is string".
            List<object> data = new List<object>(mc.Count);

            foreach (Match m in mc)
            {
                for (int i = 0; i < m.Groups.Count; i++)
                {
                    if (m.Groups[i].Success)
                    {
                        if (r.GroupNameFromNumber(i) == "cmd") data.Add(m.Value);
                        if (r.GroupNameFromNumber(i) == "num") data.Add(ParseFloat(m.Value));
                    }
                }
            }

            List<PointF> ps = new List<PointF>();
            List<byte> bs = new List<byte>();

            string current = "M";
            PointF last = PointF.Empty;

            int j = 0;
            while (j < data.Count)
            {
                // A letter is consumed only when present; otherwise the current command repeats
                // with the next numbers.
                if (data[j] is string) current = (string)data[j++];

                switch (current)
                {
                    case "M":
                        ps.Add(new PointF((float)data[j], (float)data[j+1]));
                        bs.Add((byte)PathPointType.Start);
                        j+=2;
                        // After a move, further coordinate pairs are lines, so "M0 0 10 10" yields
                        // a start point and a line.
                        current = "L";
                        break;
                    case "m":
                        // Relative coordinates are added to the last point, which is the origin at
                        // the very start.
                        ps.Add(new PointF(last.X+(float)data[j],last.Y+(float)data[j+1]));
                        bs.Add((byte)PathPointType.Start);
                        j+=2;
                        current = "l";
                        break;
                    case "L":
                        ps.Add(new PointF((float)data[j], (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Line);
                        j+=2;
                        break;
                    case "l":
                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Line);
                        j+=2;
                        break;
                    case "C":
                        ps.Add(new PointF((float)data[j], (float)data[j+1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF((float)data[j], (float)data[j+1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF((float)data[j], (float)data[j+1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;
                        break;
                    case "c":
                        // All three points are offset from the same start point, because last is
                        // updated only after the switch.
                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;
                        break;
                    case "S":
                        // The first control point mirrors the previous second control point
                        // through the current point: control (2,0) with end (4,0) gives (6,0).
                        ps.Add(new PointF(2*last.X - ps[ps.Count - 2].X, 2*last.Y - ps[ps.Count - 2].Y));
                        bs.Add((byte)PathPointType.Bezier);

                        ps.Add(new PointF((float)data[j], (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF((float)data[j], (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;
                        break;
                    case "s":
                        ps.Add(new PointF(2 * last.X - ps[ps.Count - 2].X, 2 * last.Y - ps[ps.Count - 2].Y));
                        bs.Add((byte)PathPointType.Bezier);

                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;

                        ps.Add(new PointF(last.X + (float)data[j], last.Y + (float)data[j + 1]));
                        bs.Add((byte)PathPointType.Bezier);
                        j+=2;
                        break;
                    case "Z":
                    case "z":
                        // Closing flags the last point instead of adding a new one.
                        bs[bs.Count - 1] |= (byte)PathPointType.CloseSubpath;
                        break;
                }

                last = ps[ps.Count - 1];
            }

            // A string with no tokens gives an empty path.
            if(ps.Count==0)
                return new GraphicsPath();
            else
                return new GraphicsPath(ps.ToArray(), bs.ToArray());
        }

        public static string PathToString(GraphicsPath path)
        {
            if (path.PointCount == 0) return "";
            StringBuilder s = new StringBuilder();
            PointF last = PointF.Empty;
            int i,j;

            byte[] types = path.PathTypes;
            PointF[] points = path.PathPoints;

            for(i=0;i<types.Length;i++)
            {
                // Only the low type bits pick the command; the close flag is tested separately
                // below.
                if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
                    s.AppendFormat("M{0} {1}",FloatToString(points[i].X),FloatToString(points[i].Y));
                else if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Line)
                    s.AppendFormat("l{0} {1}", FloatToString(points[i].X - last.X), FloatToString(points[i].Y - last.Y));
                else if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Bezier)
                {
                    j = 0;
                    // When the first control point is the previous control reflected through the
                    // previous end point, within 0.001, the point is left out and shorthand "s" is
                    // written. Controls (2,0) and end (4,0) followed by a control at (6,0) match.
                    // Incrementing i and j skips that point.
                    if (i > 2 && (types[i - 2] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Bezier && Math.Abs(points[i].X + points[i - 2].X - 2 * points[i - 1].X) < 0.001 && Math.Abs(points[i].Y + points[i - 2].Y - 2 * points[i - 1].Y) < 0.001)
                    {
                        s.Append("s");
                        i++;
                        j++;
                    }
                    else
                        s.Append("c");

                    while (j < 3)
                    {
                        // Every point is relative to last, the start of this curve, as SVG
                        // relative curves expect.
                        s.AppendFormat(" {0} {1}", FloatToString(points[i].X - last.X), FloatToString(points[i].Y - last.Y));
                        j++;
                        i++;
                    }
                    // Leaves i on the curve's final point, so the close test and last use it and
                    // the loop's increment reaches the next segment.
                    i--;
                }

                if ((types[i] & (byte)PathPointType.CloseSubpath) != 0) s.Append("z");
                last = points[i];
            }

            return s.ToString();
        }

        public static Brush ParseFill(XPathNavigator nav)
        {
            string fill = nav.GetAttribute("fill", "");
            if (fill != "" && fill!="none")
            {
                Color c = parseRgb(fill);
                string fillopacity = nav.GetAttribute("fill-opacity", "");
                if(fillopacity!="")
                    c = Color.FromArgb((int)Math.Round(ParseFloat(fillopacity)*255),c);
                return new SolidBrush(c);
            }
            else
                return null;
        }
        
        public static Pen ParseStroke(XPathNavigator nav)
        {
            string stroke = nav.GetAttribute("stroke", "");
            if (stroke != "" && stroke!="none")
            {
                // Width defaults to 1 when the attribute is absent.
                float width = 1;
                string strokewidth = nav.GetAttribute("stroke-width", "");
                if (strokewidth != "")
                    width = ParseFloat(strokewidth);
                Color c = parseRgb(stroke);
                string strokeopacity = nav.GetAttribute("stroke-opacity", "");
                if (strokeopacity != "")
                    c = Color.FromArgb((int)Math.Round(ParseFloat(strokeopacity) * 255), c);
                return new Pen(c, width);
            }
            else
                return null;
        }

        private static Color parseRgb(string rgb)
        {
            // Splitting on spaces, brackets and commas turns "rgb(1,2,3)" or "rgb(1, 2, 3)" into
            // rgb, 1, 2, 3. Any other colour form throws.
            string[] color = rgb.Split(new char[] { ' ', '(', ',', ')' }, StringSplitOptions.RemoveEmptyEntries);
            if (color[0] != "rgb")
                throw new ArgumentException();
            // Each part must parse as an integer, and FromArgb throws for values outside 0 to 255.
            return Color.FromArgb(int.Parse(color[1]), int.Parse(color[2]), int.Parse(color[3]));
        }


        public static string FillToString(Brush fill)
        {
            return FillToString(fill, 255);
        }

        /// <summary>
        /// Opacity is written only when alpha differs from defaultOpacity. Alpha 128 gives 128 /
        /// 2.55 = 50.2, rounded to 50 and written "0.5", which ParseFill reads back as 128. A
        /// non-null fill must be a SolidBrush for the casts.
        /// </summary>
        public static string FillToString(Brush fill, byte defaultOpacity)
        {
            StringBuilder s = new StringBuilder();
            if (fill != null)
            {
                s.AppendFormat(@" fill=""rgb({0},{1},{2})""", ((SolidBrush)fill).Color.R, ((SolidBrush)fill).Color.G, ((SolidBrush)fill).Color.B);
                if(((SolidBrush)fill).Color.A!=defaultOpacity)
                    s.AppendFormat(@" fill-opacity=""{0}""", FloatToString(Math.Round(((SolidBrush)fill).Color.A / 2.55) / 100));
            }
            else
                s.Append(@" fill=""none""");
            return s.ToString();
        }

        public static string StrokeToString(Pen stroke)
        {
            return StrokeToString(stroke, 255);
        }

        public static string StrokeToString(Pen stroke, byte defaultOpacity)
        {
            StringBuilder s = new StringBuilder();
            if (stroke != null)
            {
                s.AppendFormat(@" stroke=""rgb({0},{1},{2})""", stroke.Color.R, stroke.Color.G, stroke.Color.B);
                if (stroke.Color.A != defaultOpacity)
                    s.AppendFormat(@" stroke-opacity=""{0}""", FloatToString(Math.Round(stroke.Color.A / 2.55) / 100));
                // Width is written even when it equals the reader's default of 1.
                s.AppendFormat(@" stroke-width=""{0}""", FloatToString(stroke.Width));
            }
            else
                s.Append(@" stroke=""none""");
            return s.ToString();
        }

        public static float ParseFloat(string str)
        {
            return float.Parse(str, provider);
        }

        public static string FloatToString(float f)
        {
            return f.ToString(format, provider);
        }

        public static string FloatToString(double f)
        {
            return f.ToString(format, provider);
        }

        public static int ParseInt(string str)
        {
            // Adds 0.5 and truncates toward zero, so "2.5" gives 3 and "2.4" gives 2.
            return (int)(ParseFloat(str) + 0.5);
        }

    }

}
