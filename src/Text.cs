/*
 * Models one text area on a page: font, fill, stroke, writing direction, alignment, baseline, line
 * spacing and rotation around an integer anchor point, with the lines held in a TextFormatted.
 * Style setters mark the layout stale and the page changed, and Test, Draw and ToXml rebuild
 * lazily before use. Rebuild places each line and RebuildBox computes the bounding rectangle in
 * anchor-relative, unrotated coordinates. ToXml writes an SVG-style TextArea element, and the
 * XPathNavigator constructor reads it back, keeping stored line positions and recovering line
 * spacing from them.
 */
using System.Drawing;
using System.Text;
using System.Xml.XPath;

namespace ComicsEditor {
  public class Text: EditableObject {
    public string Type = "";
    public readonly TextFormatted Formatted;
    public Point Position;
    public bool DoNotScale;
    private string fontName = "comic";
    private float fontSize = 10.0f;
    private bool bold;
    private bool italic;
    private Brush fill = new SolidBrush(Color.Black);
    private Pen stroke;
    private bool vertical;
    private bool rightToLeft;
    private StringAlignment alignment;
    private string baseline = "alphabetic";
    private float lineSpacing;
    private float rotateDegrees;
    /// <summary>
    /// False while line positions and rect are stale; rect is the bounding box relative to Position
    /// before rotation, already shifted for alignment.
    /// </summary>
    private bool valid = true;
    private RectangleF rect;

    public Text(Page Page, Point Position): base(Page, EditableType.TextArea) {
      Formatted = new TextFormatted(this);
      this.Position = Position;
    }

    public string FontName {
      get { return fontName; }
      set {
        fontName = value;
        Invalidate();
      }
    }

    public float FontSize {
      get { return fontSize; }
      set {
        fontSize = value;
        Invalidate();
      }
    }

    public bool Bold {
      get { return bold; }
      set {
        bold = value;
        Invalidate();
      }
    }

    public bool Italic {
      get { return italic; }
      set {
        italic = value;
        Invalidate();
      }
    }

    public Brush Fill {
      get { return fill; }
      set {
        fill = value;
        Invalidate();
      }
    }

    public Pen Stroke {
      get { return stroke; }
      set {
        stroke = value;
        Invalidate();
      }
    }

    public bool Vertical {
      get { return vertical; }
      set {
        vertical = value;
        Invalidate();
      }
    }

    public bool RightToLeft {
      get { return rightToLeft; }
      set {
        rightToLeft = value;
        Invalidate();
      }
    }

    public StringAlignment Alignment {
      get { return alignment; }
      set {
        alignment = value;
        Invalidate();
      }
    }

    public string Baseline {
      get { return baseline; }
      set {
        baseline = value;
        Invalidate();
      }
    }

    public float LineSpacing {
      get { return lineSpacing; }
      set {
        lineSpacing = value;
        Invalidate();
      }
    }

    public float RotateDegrees {
      get { return rotateDegrees; }
      set {
        rotateDegrees = value;
        Invalidate();
      }
    }

    /// <summary>
    /// Every style setter calls this, so the next Test, Draw or ToXml lays the lines out again
    /// before reading rect.
    /// </summary>
    public void Invalidate() {
      valid = false;
      Page.Changed = true;
    }

    public override void BeginEdit() {
      base.BeginEdit();
      Page.Changed = true;
    }

    public override void EndEdit() {
      base.EndEdit();
      Page.Changed = true;
    }

    public bool Test(Point point) {
      if (!valid) Rebuild();
      // Moves the point into anchor-relative coordinates, because rect is stored relative to
      // Position.
      PointF testpt = new PointF(point.X - Position.X, point.Y - Position.Y);
      if (rotateDegrees != 0) {
        var pts = new[] { testpt };
        var transform = new System.Drawing.Drawing2D.Matrix();
        transform.Rotate(rotateDegrees);
        // The inverted rotation maps the point back into the unrotated frame that rect lives in;
        // TransformVectors ignores translation, which was already removed above.
        transform.Invert();
        transform.TransformVectors(pts);
        testpt = pts[0];
      }
      return rect.Contains(testpt);
    }

    public void Rebuild() {
      valid = true;
      rect = RectangleF.Empty;
      // Vertical layout is only implemented for right-to-left columns.
      if (vertical && !rightToLeft) throw new System.NotImplementedException();
      Formatted.Rebuild();
      // With no lines rect stays empty, so Test never reports a hit.
      if (Formatted.Count == 0) return;
      RebuildBox();
      PointF pos = PointF.Empty;
      if (vertical) {
        RectangleF r = Formatted[0].Box;
        pos.X = r.Width + Formatted[0].Box.X;
      } else {
        pos.Y = Formatted[0].Box.Y;
      }
      for (int i = 0; i < Formatted.Count; i++) {
        RectangleF r = Formatted[i].Box;
        if (vertical) {
          pos.X -= (r.Width + r.X);
        } else {
          pos.Y -= r.Y;
        }
        Formatted[i].Position = pos;
        if (vertical) {
          pos.X += r.X - lineSpacing;
        } else {
          pos.Y += r.Y + r.Height + lineSpacing;
        }
      }
    }

    /// <summary>
    /// Starts from the first line's box and grows it by each further line plus lineSpacing:
    /// downwards for horizontal text, leftwards for vertical columns. The other dimension becomes
    /// the largest line extent.
    /// </summary>
    void RebuildBox() {
      rect = Formatted[0].Box;
      for (int i = 1; i < Formatted.Count; i++) {
        RectangleF r = Formatted[i].Box;
        if (vertical) {
          rect.X -= lineSpacing;
          rect.X -= r.Width;
          rect.Width += lineSpacing;
          rect.Width += r.Width;
          if (rect.Height < r.Height) {
            rect.Height = r.Height;
          }
        } else {
          rect.Height += lineSpacing;
          rect.Height += r.Height;
          if (rect.Width < r.Width) {
            if (rightToLeft) {
              // Right-to-left lines extend left of the anchor, so a wider line moves X to minus
              // its width.
              rect.X = -r.Width;
            }
            rect.Width = r.Width;
          }
        }
      }
      // Alignment moves the box relative to the anchor. For example, a 100-wide centered
      // left-to-right box moves X back by 50, and a right-to-left one moves it forward by 50.
      // Vertical text shifts up along Y instead.
      if (alignment == StringAlignment.Center) {
        if (vertical) {
          rect.Y -= rect.Height / 2;
        } else if (rightToLeft) {
          rect.X += rect.Width / 2;
        } else {
          rect.X -= rect.Width / 2;
        }
      }
      if (alignment == StringAlignment.Far) {
        if (vertical) {
          rect.Y -= rect.Height;
        } else if (rightToLeft) {
          rect.X += rect.Width;
        } else {
          rect.X -= rect.Width;
        }
      }
    }

    public override void Draw(Graphics Graphics) {
      if (!valid) Rebuild();
      // DoNotScale only moves the origin to the page-transformed anchor, so the text keeps its
      // unscaled size; otherwise the full page transform applies.
      if (DoNotScale) {
        Graphics.TranslateTransform(Page.Transform(Position).X, Page.Transform(Position).Y);
      } else {
        Graphics.Transform = Page.GetTransform(Position);
      }
      if (rotateDegrees != 0) {
        Graphics.RotateTransform(rotateDegrees);
      }
      Formatted.Draw(Graphics);
      // Resets to identity so the editing overlay and later drawing start from screen coordinates.
      Graphics.Transform = new System.Drawing.Drawing2D.Matrix();
      if (Editing) {
        var transform = Page.GetTransform(Position);
        // Divides by the horizontal scale so the marker arms measure about 5 screen pixels at any
        // zoom.
        float size = 5.0f / transform.Elements[0];
        if (rotateDegrees != 0) {
          transform.Rotate(rotateDegrees);
        }
        // Marker at the anchor edge of the box: an arrowhead pointing right at rect.X for
        // left-to-right text, left at rect.Right for right-to-left text, and down at rect.Y for
        // vertical text.
        PointF p = new PointF(rect.X, 0f);
        PointF p2 = new PointF(p.X - size, p.Y - size);
        PointF p3 = new PointF(p.X - size, p.Y + size);
        if (vertical) {
          p = new PointF(0, rect.Y);
          p2 = new PointF(p.X - size, p.Y - size);
          p3 = new PointF(p.X + size, p.Y - size);
        } else if (rightToLeft) {
          p = new PointF(rect.Right, 0);
          p2 = new PointF(p.X + size, p.Y - size);
          p3 = new PointF(p.X + size, p.Y + size);
        }
        // The first three points are the marker tip and its two arms. The remaining five trace the
        // box outline, closed by repeating its top-left corner.
        var points = new [] { p, p2, p3, rect.Location,
                              new PointF(rect.Right, rect.Y),
                              new PointF(rect.Right, rect.Bottom), new PointF(rect.X, rect.Bottom),
                              rect.Location };
        transform.TransformPoints(points);
        var pts = new Point[3];
        for (int i = 0; i < 3; i++) {
          pts[i] = new Point((int)points[i].X, (int)points[i].Y);
        }
        // Each segment is drawn twice, once with each DashedLine pen.
        Graphics.DrawLine(DashedLine.penEven, pts[1], pts[0]);
        Graphics.DrawLine(DashedLine.penOdd, pts[1], pts[0]);
        Graphics.DrawLine(DashedLine.penEven, pts[2], pts[0]);
        Graphics.DrawLine(DashedLine.penOdd, pts[2], pts[0]);
        var pts2 = new Point[5];
        for (int i = 0; i < 5; i++) {
          pts2[i] = new Point((int)points[i + 3].X, (int)points[i + 3].Y);
        }
        Graphics.DrawLines(DashedLine.penEven, pts2);
        Graphics.DrawLines(DashedLine.penOdd, pts2);
      }
    }

    public string ToXml() {
      if (!valid) Rebuild();
      var sb = new StringBuilder();
      sb.Append("<TextArea");
      if (Type != "") {
        sb.AppendFormat(" Type=\"{0}\"", ComicInfo.XmlEncode(Type));
      }
      sb.AppendFormat(" font-family=\"{0}\"", ComicInfo.XmlEncode(fontName));
      sb.AppendFormat(" font-size=\"{0}\"", Svg.FloatToString(fontSize));
      if (bold) sb.Append(" font-weight=\"bold\"");
      if (italic) sb.Append(" font-style=\"italic\"");
      sb.Append(Svg.FillToString(fill));
      sb.Append(Svg.StrokeToString(stroke));
      if (vertical) {
        sb.Append(" writing-mode=\"tb\"");
      } else if (rightToLeft) {
        sb.Append(" writing-mode=\"rl\"");
      }
      // Writes the baseline only when it differs from the mode's default, which is alphabetic for
      // horizontal text and middle for vertical text, matching what the reading constructor
      // assumes.
      if (baseline != "alphabetic" || vertical) {
        if (baseline != "middle" || !vertical) {
          sb.AppendFormat(" dominant-baseline=\"{0}\"", ComicInfo.XmlEncode(baseline));
        }
      }
      if (alignment == StringAlignment.Center){
        sb.Append(" text-anchor=\"middle\"");
      }
      if (alignment == StringAlignment.Far) {
        sb.Append(" text-anchor=\"end\"");
      }
      // Position holds integers, so no float formatting is needed; the attribute's closing quote
      // is appended after the optional rotate.
      sb.AppendFormat(" transform=\"translate({0},{1})", Position.X, Position.Y);
      if (rotateDegrees != 0) {
        sb.AppendFormat(" rotate({0})", Svg.FloatToString(rotateDegrees));
      }
      sb.Append("\">\n");
      sb.Append(Formatted.ToXml());
      sb.Append("</TextArea>\n");
      return sb.ToString();
    }

    public Text(Page Page, XPathNavigator nav): base(Page, EditableType.TextArea) {
      Type = nav.GetAttribute("Type", "");
      string v;
      if ((v = nav.GetAttribute("font-family", "")) != "") {
        fontName = v;
      }
      if ((v = nav.GetAttribute("font-size", "")) != "") {
        fontSize = Svg.ParseFloat(v);
      }
      if ((v = nav.GetAttribute("font-weight", "")) != "") {
        if (v == "bold") {
          bold = true;
        }
      }
      if ((v = nav.GetAttribute("font-style", "")) != "") {
        if (v == "italic") {
          italic = true;
        }
      }
      fill = Svg.ParseFill(nav);
      stroke = Svg.ParseStroke(nav);
      if ((v = nav.GetAttribute("writing-mode", "")) != "") {
        // "tb" means vertical and also right to left, "rl" means horizontal right to left, and any
        // other value clears both.
        vertical = (v == "tb");
        rightToLeft = (v == "rl") || (v == "tb");
      }
      if (vertical) {
        baseline = "middle";
      }
      if ((v = nav.GetAttribute("dominant-baseline", "")) != "") {
        baseline = v;
      }
      if ((v = nav.GetAttribute("text-anchor", "")) != "") {
        if (v == "middle") {
          alignment = StringAlignment.Center;
        } else if (v == "end") {
          alignment = StringAlignment.Far;
        }
      }
      v = nav.GetAttribute("transform", "");
      int p;
      int p2;
      // Expects the form "translate(x,y)" with a comma between integer values, followed by an
      // optional "rotate(deg)".
      p = v.IndexOf("translate");
      if (p >= 0) {
        p2 = v.IndexOf("(", p);
        p = p2 + 1;
        p2 = v.IndexOf(",", p);
        Position.X = Svg.ParseInt(v.Substring(p, p2 - p).Trim());
        p = p2 + 1;
        p2 = v.IndexOf(")", p);
        Position.Y = Svg.ParseInt(v.Substring(p, p2 - p).Trim());
      }
      p = v.IndexOf("rotate");
      if (p >= 0) {
        p2 = v.IndexOf("(", p);
        p = p2 + 1;
        p2 = v.IndexOf(")", p);
        rotateDegrees = Svg.ParseFloat(v.Substring(p, p2 - p).Trim());
      }
      Formatted = new TextFormatted(this, nav);
      // Marked valid so the line positions loaded from the XML are kept rather than recomputed by
      // Rebuild.
      valid = true;
      if (Formatted.Count > 1) {
        float sp = 0.0f;
        PointF pos = PointF.Empty;
        if (vertical) {
          RectangleF r = Formatted[0].Box;
          pos.X = r.Width + Formatted[0].Box.X;
        } else {
          pos.Y = Formatted[0].Box.Y;
        }
        for (p = 0; p < Formatted.Count; p++) {
          RectangleF r = Formatted[p].Box;
          if (vertical) {
            pos.X -= (r.Width + r.X);
          } else {
            pos.Y -= r.Y;
          }
          if (vertical) {
            sp += pos.X - Formatted[p].Position.X;
          } else {
            sp += Formatted[p].Position.Y - pos.Y;
          }
          pos = Formatted[p].Position;
          if (vertical) {
            pos.X += r.X;
          } else {
            pos.Y += r.Y + r.Height;
          }
        }
        lineSpacing = sp / (Formatted.Count - 1);
      }
      // Only the bounding box is rebuilt here, since the line positions come from the XML.
      if (Formatted.Count > 0) RebuildBox();
    }
  }
}
