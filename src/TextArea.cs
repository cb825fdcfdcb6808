/*
 * Turns SVG-style text markup into glyph outlines and draws them: a TextArea holds TextLines, each
 * TextLine holds TextSpans, and TextInfo carries the style that each level reads from its own
 * node's attributes. TextInfo is a struct, so every line and span gets its own copy and a child's
 * attributes never reach its parent or siblings. A span either takes a ready-made outline and box
 * from its "path" and "box" attributes, or builds them on first use (Rebuild) by measuring with a
 * shared 1x1 bitmap Graphics. Lines sum their spans' advances to lay the spans end to end and to
 * track an overall box, which Draw then uses to apply the text anchor.
 */
namespace ComicsEditor
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Text.RegularExpressions;
	using System.Xml;
	using System.Xml.XPath;

	/// <summary>
	/// Text area is a collection of text lines.
	/// </summary>
	public class TextArea: IEnumerable<TextLine>, IEnumerable
	{
		/// <summary>
		/// Lines in document order; Draw paints them in this order.
		/// </summary>
		private List<TextLine> textLines = new List<TextLine>();
		
		#region Constructors

		public TextArea()
		{	
			
		}

		public TextArea(XPathNavigator nav)
		{
			TextInfo textInfo = TextInfo.Default;
			// The "ancestor" axis skips the node itself, so this finds xml:space only on the
			// nearest enclosing element; the node's own xml:space is read by LoadInfo just below.
			string defaultWhiteSpace = (string) nav.Evaluate("string(ancestor::*[@xml:space][1]/@xml:space)", new XmlNamespaceManager(nav.NameTable));
			
			if (defaultWhiteSpace != "")
			{
				textInfo.preserveWS = defaultWhiteSpace == "preserve";
			}

			// The area's own attributes are layered on top of the defaults before any line copies
			// the style.
			textInfo.LoadInfo(nav);
			
			// Only child elements named "text" in no namespace become lines; each TextLine
			// receives a copy of textInfo, so one line's attributes do not affect the next.
			XPathNodeIterator i = nav.SelectChildren("text", "");
			
			while (i.MoveNext())
			{
				textLines.Add(new TextLine(textInfo, i.Current));
			}
		}
		#endregion

		#region Drawing

		public void Draw(Graphics g)
		{
			// The smoothing mode is set on the caller's Graphics and is left set after drawing.
			g.SmoothingMode = SmoothingMode.AntiAlias;

			foreach (TextLine textLine in textLines)
			{
				textLine.Draw(g);
			}
		}
		#endregion

		public void AddLine(TextLine line)
		{
			textLines.Add(line);
		}

		#region IEnumerable<TextLine> Members

		public IEnumerator<TextLine> GetEnumerator()
		{
			return textLines.GetEnumerator();
		}

		#endregion


		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}


	/// <summary>
	/// Text line is a some amount of text that can draw itself (and grab space on the image).
	/// </summary>
	public class TextLine : IEnumerable<TextSpan>, IEnumerable
	{
		/// <summary>
		/// Text align.
		/// </summary>
		private StringAlignment anchor;
		/// <summary>
		/// Spans are laid out one after another; each starts where the previous span's InlineWidth
		/// advance ends.
		/// </summary>
		private List<TextSpan> textSpans = new List<TextSpan>();
		private bool vertical;
		
		/// <summary>
		/// Drawing position of the begin of text line.
		/// </summary>
		private PointF position = PointF.Empty;
		/// <summary>
		/// Union of all span boxes in line-local coordinates, starting at RectangleF.Empty, so it
		/// always includes the origin; AddSpan grows it and Draw uses it for anchoring.
		/// </summary>
		private RectangleF box = RectangleF.Empty;
		private bool rightToLeft;
		
		#region Constructors

		public TextLine(StringAlignment anchor, bool vertical, bool rightToLeft)
		{
			this.anchor = anchor;
			this.vertical = vertical;
			this.rightToLeft = rightToLeft;
		}
		
		public TextLine(TextInfo textInfo, XPathNavigator nav)
		{
			// textInfo is a by-value copy here, so the line's attributes only reach this line's
			// spans.
			textInfo.LoadInfo(nav);
			this.anchor = textInfo.anchor;
			this.vertical = textInfo.vertical;
			this.rightToLeft = textInfo.rightToLeft;
			
			// x and y are the anchor point; Draw shifts from it according to the anchor and
			// direction.
			position.X = Svg.ParseFloat(nav.GetAttribute("x", ""));
			position.Y = Svg.ParseFloat(nav.GetAttribute("y", ""));

			// XPathNodeType.All selects text nodes as well as child elements, so plain text and
			// nested elements each become a span.
			XPathNodeIterator i = nav.SelectChildren(XPathNodeType.All);
			
			// An empty line gets one empty span, as Rebuild gives it, so it keeps the font's height.
			if (i.Count == 0)
			{
				this.AddSpan(new TextSpan(textInfo, ""));
			}
			
			while (i.MoveNext())
			{
				// For text nodes and child elements alike, whitespace is trimmed only at the start
				// and end of the whole line.
				TextSpan textSpan = new TextSpan(textInfo, i.Current, i.CurrentPosition == 1, i.CurrentPosition == i.Count);
				
				this.AddSpan(textSpan);
			}
		}
		#endregion

		public void Draw(Graphics g)
		{
			// A local copy, so the stored anchor point is not moved by drawing.
			PointF position = this.position;

			// Centering shifts by half the box along the writing direction. Example: horizontal
			// left-to-right line, box width 40, x 100: drawing starts at x 80. Right-to-left text
			// moves the start right instead, since its spans advance leftwards.
			if (anchor == StringAlignment.Center)
			{
				if (vertical)
				{
					position.Y -= box.Height / 2;
				}
				else if (rightToLeft)
				{
					position.X += box.Width / 2;
				}
				else
				{
					position.X -= box.Width / 2;
				}
			}
			
			// Far anchoring shifts by the whole box, so the text ends at the anchor point.
			if (anchor == StringAlignment.Far)
			{
				if (vertical)
				{
					position.Y -= box.Height;
				}
				else if (rightToLeft)
				{
					position.X += box.Width;
				}
				else
				{
					position.X -= box.Width;
				}
			}
			
			foreach (TextSpan textSpan in textSpans)
			{
				textSpan.Draw(g, position);
				// InlineWidth is the span's advance: along X for horizontal text (negative for
				// right-to-left) and along Y for vertical text, so one pair of additions covers
				// every direction.
				position.X += textSpan.InlineWidth.Width;
				position.Y += textSpan.InlineWidth.Height;
			}
		}
		
		/// <summary>
		/// Add text span on the end of text line.
		/// </summary>
		public void AddSpan(TextSpan span)
		{
			// Sum of the advances of the spans already in the line, which is where the new span
			// will start; reading InlineWidth may build an existing span's outline.
			PointF currentPosition = PointF.Empty;
			
			foreach (TextSpan s in textSpans)
			{
				currentPosition.X += s.InlineWidth.Width;
				currentPosition.Y += s.InlineWidth.Height;
			}
			
			// span.Box also builds the new span if needed, so every added span is measured at
			// once. Example: empty line, span box (0,-10,30,12): minX 0, minY -10, maxX 30, maxY
			// 2; the union with the empty box keeps these, giving (0,-10,30,12).
			float minX = currentPosition.X + span.Box.X;
			float minY = currentPosition.Y + span.Box.Y;
			float maxX = minX + span.Box.Width;
			float maxY = minY + span.Box.Height;
			
			// recalculate total size
			if (minX > box.X)
			{
				minX = box.X;
			}
			
			if (minY > box.Y)
			{
				minY = box.Y;
			}

			if (maxX < box.Right)
			{
				maxX = box.Right;
			}
			
			if (maxY < box.Bottom)
			{
				maxY = box.Bottom;
			}
			
			box = new RectangleF(minX, minY, maxX - minX, maxY - minY);
			
			textSpans.Add(span);
		}
		
		public PointF Position
		{
			get { return position; }
			set { position = value; }
		}
		
		/// <summary>
		/// Returns real text size.
		/// </summary>
		public RectangleF Box
		{
			get { return box; }
		}

		#region IEnumerable<TextSpan> Members

		public IEnumerator<TextSpan> GetEnumerator()
		{
			return textSpans.GetEnumerator();
		}

		#endregion


		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}

	/// <summary>
	/// TextSpan is a piece of text with text info attached to.
	/// </summary>
	public class TextSpan
	{
		/// <summary>
		/// Attached text info.
		/// </summary>
		private TextInfo textInfo;
		
		/// <summary>
		/// Initial text string.
		/// </summary>
		private string text;
	
		/// <summary>
		/// Path to draw.
		/// </summary>
		private GraphicsPath path = null;
		
		/// <summary>
		/// Step sizes after drawing the text.
		/// </summary>
		private SizeF inlineWidth, inlineHeight;

		/// <summary>
		/// Real text size.
		/// </summary>
		private RectangleF box = RectangleF.Empty;
		
		/// <summary>
		/// Embedded text flag.
		/// </summary>
		private bool embedded = false;

		/// <summary>
		/// Mapped font name.
		/// </summary>
		string fontMapped = null;
		
		#region Constructors

		public TextSpan(TextInfo textInfo, string text)
		{
			this.textInfo = textInfo;
			this.text = text;
		}
		
		public TextSpan(TextInfo parentInfo, XPathNavigator nav, bool first, bool last)
		{
			// parentInfo is a struct copy, so loading this node's attributes changes only this
			// span's style; LoadInfo clones the matrix before changing it, so the parent's
			// transform stays as it was.
			this.textInfo = parentInfo;
			this.textInfo.LoadInfo(nav);

			// For an element this is the concatenated text of all its descendants.
			text = nav.Value;
			
			if (textInfo.preserveWS)
			{
				// Preserved whitespace keeps every character's width: line breaks and tabs each
				// become one space.
				text = text.Replace("\r\n", " ").Replace("\n", " ").Replace("\t", " ");
			}
			else
			{
				// Example with first and last both true: "  a\n  b " becomes "  a  b ", trimmed to
				// "a  b", then collapsed to "a b".
				text = text.Replace("\r\n", "").Replace("\n", "").Replace("\t", " ");
				
				if (first)
				{
					text = text.TrimStart();
				}
				
				if (last)
				{
					text = text.TrimEnd();
				}
				
				Regex r = new Regex(@"\s{2,}");
				text = r.Replace(text, " ");
			}
			
			string path = nav.GetAttribute("path", "");
			string box = nav.GetAttribute("box", "");
			
			// Both attributes are needed to use a stored outline; otherwise path stays null and
			// Rebuild measures the text on first use.
			if ((path != "") && (box != ""))
			{
				try
				{
					// The box attribute holds x, y, width and height separated by commas; its size
					// also sets the advance, as measured text would.
					string[] boxParams = box.Split(',');
					this.box = new RectangleF(Svg.ParseFloat(boxParams[0]),
					                          Svg.ParseFloat(boxParams[1]),
					                          Svg.ParseFloat(boxParams[2]),
					                          Svg.ParseFloat(boxParams[3]));
					SetInlineSize(this.box.Size);
					this.path = Svg.ParsePath(path);
					this.path.FillMode = FillMode.Winding;
					embedded = true;
				}
				catch
				{
					// do nothing
				}
			}
		}
		#endregion

		/// <summary>
		/// Draw this text span.
		/// </summary>
		public void Draw(Graphics g, PointF pos)
		{
			// Lazy build: the outline, box and advances are produced together by Rebuild.
			if (path == null)
			{
				Rebuild();
			}
			
			// Graphics.Transform returns a copy, so old and m are separate matrices and old can
			// restore the caller's state afterwards.
			Matrix old = g.Transform;
			Matrix m = g.Transform;
			
			// Both calls prepend by default, so pos is applied in the text's own coordinates
			// before the span's transform, then the caller's.
			m.Multiply(textInfo.transform);
			m.Translate(pos.X, pos.Y);

			g.Transform = m;
			
			if (textInfo.stroke != null)
			{
				// Stroke is drawn before fill, so the fill covers the inner half of the outline.
				g.DrawPath(textInfo.stroke, path);
			}
			
			if (textInfo.fill != null)
			{
				g.FillPath(textInfo.fill, path);
			}
			
			g.Transform = old;
			old.Dispose();
			m.Dispose();
		}


		/// <summary>
		/// Rebuild characters path from meta data.
		/// </summary>
		private void Rebuild()
		{
			// A mapped font name takes precedence over the style's font family.
			string font = textInfo.fontFamily;
			
			if (fontMapped != null)
			{
				font = fontMapped;
			}
			
			FontFamily fontFamily = null;

			// This switch reads the mapped name when there is one. Generic family names pick the
			// FontInfo families.
			switch (font.ToLower())
			{
				case "comic": fontFamily = FontInfo.Comic; break;
				
				case "serif": fontFamily = FontInfo.Serif; break;
				
				case "sans-serif": fontFamily = FontInfo.SansSerif; break;
				
				case "monospace": fontFamily = FontInfo.Monospace; break;
			}

			if (fontFamily == null)
			{
				try
				{
					// Exact, case-sensitive match against the embedded collection; there is no
					// break, so with duplicate names the last match wins.
					foreach (FontFamily ff in FontInfo.EmbeddedFonts.Families)
					{
						if (font == ff.Name)
						{
							fontFamily = ff;
						}
					}
					
					if (fontFamily == null)
					{
						// Building a FontFamily from a name not installed throws, which the catch
						// turns into the Comic family.
						fontFamily = new FontFamily(font);
					}
				}
				catch
				{
					fontFamily = FontInfo.Comic;
				}
			}
			
			float size;

			try
			{
				// Scales the em size so that the font's line spacing equals fontSize pixels.
				// Example: em height 2048, line spacing 2355, fontSize 10: size is about 8.70.
				size = textInfo.fontSize * fontFamily.GetEmHeight(textInfo.fontStyle | textInfo.fontWeight) /
				                           fontFamily.GetLineSpacing(textInfo.fontStyle | textInfo.fontWeight);
				
				// A trial font, created and disposed only to see whether the family supports the
				// requested style; a failure falls back to Comic.
				new Font(fontFamily, size, textInfo.fontStyle | textInfo.fontWeight, GraphicsUnit.Pixel).Dispose();
			}
			catch
			{
				fontFamily = FontInfo.Comic;
				size = textInfo.fontSize * fontFamily.GetEmHeight(textInfo.fontStyle | textInfo.fontWeight) /
				                           fontFamily.GetLineSpacing(textInfo.fontStyle | textInfo.fontWeight);
			}

			// A clone, so the flags added below do not change the shared GenericTypographic
			// instance.
			StringFormat format = (StringFormat) StringFormat.GenericTypographic.Clone();
			format.LineAlignment = this.textInfo.lineAlignment;
			// Without this, trailing spaces would measure as zero and the next span would start
			// too early.
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			
			if (textInfo.rightToLeft)
			{
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			}
			
			if (textInfo.vertical)
			{
				format.FormatFlags |= StringFormatFlags.DirectionVertical;
			}

			Font f = new Font(fontFamily, size, textInfo.fontStyle | textInfo.fontWeight, GraphicsUnit.Pixel);
			
			// Uses the static 1x1 bitmap Graphics, so measuring needs no screen or caller
			// Graphics.
			SizeF textSize = g.MeasureString(text, f, PointF.Empty, format);
			
			// Empty text measures zero width; giving it fontSize in the cross direction keeps the
			// line's height (or, for vertical text, its width).
			if (textSize.Width == 0)
			{
				if (textInfo.vertical)
				{
					textSize.Width = textInfo.fontSize;
				}
				else
				{
					textSize.Height = textInfo.fontSize;
				}
			}
			
			SetInlineSize(textSize);
			
			PointF position = PointF.Empty;
			
			if (textInfo.addDescent)
			{
				// The font's cell descent in pixels. Example: size 8.70, descent 434, em height
				// 2048: about 1.84, moving the path down, or left for vertical text.
				float dif = f.Size * fontFamily.GetCellDescent(f.Style) / fontFamily.GetEmHeight(f.Style);
				
				if (textInfo.vertical)
				{
					position.X -= dif;
				}
				else
				{
					position.Y += dif;
				}
			}
			
			path = new GraphicsPath();
			path.AddString(text, fontFamily, (int) f.Style, f.Size, position, format);
			path.FillMode = FillMode.Winding;
			f.Dispose();
			
			// The box is moved from the path origin to where the glyphs actually lie in line
			// coordinates.
			box.Location = position;
			
			if (inlineWidth.Width < 0)
			{
				// Right-to-left text has a negative advance, so the box starts that far to the
				// left of the origin.
				box.X += inlineWidth.Width;
			}
			
			// For horizontal text inlineHeight.Width is 0, so this and the half shift below move
			// only vertical text; the Y shifts touch only horizontal text, whose
			// inlineHeight.Height is set.
			if (textInfo.lineAlignment == StringAlignment.Near)
			{
				box.X -= inlineHeight.Width;
			}
			
			if (textInfo.lineAlignment == StringAlignment.Center)
			{
				box.X -= inlineHeight.Width / 2;
				box.Y -= inlineHeight.Height / 2;
			}
			
			if (textInfo.lineAlignment == StringAlignment.Far)
			{
				box.Y -= inlineHeight.Height;
			}
			
			box.Width = textSize.Width;
			box.Height = textSize.Height;
		}
		
		/// <summary>
		/// Set inline width and height.
		/// </summary>
		private void SetInlineSize(SizeF size)
		{
			// Splits a size into the advance along the writing direction (inlineWidth) and the
			// extent across it (inlineHeight). Example: horizontal right-to-left, size 30x12:
			// inlineWidth (-30,0), inlineHeight (0,12).
			inlineWidth = inlineHeight = SizeF.Empty;
		
			if (textInfo.vertical)
			{
				inlineWidth.Height = size.Height;
				inlineHeight.Width = size.Width;
			}
			else
			{
				if (textInfo.rightToLeft)
				{
					inlineWidth.Width = -size.Width;
					inlineHeight.Height = size.Height;
				}
				else
				{
					inlineWidth.Width = size.Width;
					inlineHeight.Height = size.Height;
				}
			}
		}
		
		/// <summary>
		/// Shared by every span for measuring in Rebuild.
		/// </summary>
		private static Graphics g = Graphics.FromImage(new Bitmap(1, 1));

		public SizeF InlineWidth
		{
			get
			{
				if (path == null)
				{
					Rebuild();
				}
				
				return inlineWidth;
			}
		}

		public SizeF InlineHeight
		{
			get
			{
				if (path == null)
				{
					Rebuild();
				}
				
				return inlineHeight;
			}
		}
		
		/// <summary>
		/// Returns real text size.
		/// </summary>
		public RectangleF Box
		{
			get
			{
				if (path == null)
				{
					Rebuild();
				}
				
				return box;
			}
		}
		
		public string FontFamily
		{
			get { return textInfo.fontFamily; }
		}
		
		public string FontName
		{
			get
			{
				// Suffixes are added only when the weight is exactly Bold or the style exactly
				// Italic.
				return textInfo.fontFamily + (textInfo.fontWeight == FontStyle.Bold ? " Bold" : "") +
				       (textInfo.fontStyle == FontStyle.Italic ? " Italic" : "");
			}
		}
		
		/// <summary>
		/// Embedded text flag.
		/// </summary>
		public bool Embedded
		{
			get
			{
				return embedded;
			}
			
			set
			{
				// Any change of the flag rebuilds the outline from the font, replacing a stored
				// path, box and advance with measured ones.
				if (embedded != value)
				{
					Rebuild();
				}
				
				embedded = value;
			}
		}
		
		/// <summary>
		/// Mapped font name to image font.
		/// </summary>
		public string FontMapped
		{
			get
			{
				return fontMapped;
			}
			
			set
			{
				// The new name is used at once by Rebuild, and the span no longer counts as
				// embedded since its outline now comes from that font.
				fontMapped = value;
				Rebuild();
				embedded = false;
			}
		}
		
		/// <summary>
		/// Text path.
		/// </summary>
		public string Path
		{
			get
			{
				if (path == null)
				{
					Rebuild();
				}
				
				return Svg.PathToString(path);
			}
		}
		
		/// <summary>
		/// Raw text.
		/// </summary>
		public string Text
		{
			get { return text; }
		}

		/// <summary>
		/// Text info set.
		/// </summary>
		public TextInfo TextInfo
		{
			get { return textInfo; }
		}
	}

	/// <summary>
	/// TextInfo is an information about how to draw text.
	/// </summary>
	public struct TextInfo
	{
		/// <summary>
		/// Defines how to treat whitespaces in text.
		/// </summary>
		public bool preserveWS;
		
		/// <summary>
		/// Brush that will used to draw text.
		/// </summary>
		public Brush fill;
		
		/// <summary>
		/// Pen that will been used to craw text.
		/// </summary>
		public Pen stroke;
		
		/// <summary>
		/// Transformation script for text.
		/// </summary>
		public Matrix transform;
		
		/// <summary>
		/// Font family name to be used on text.
		/// </summary>
		public string fontFamily;
		
		/// <summary>
		/// Size in pixels.
		/// </summary>
		public float fontSize;
		
		/// <summary>
		/// Normal or bold.
		/// </summary>
		public FontStyle fontWeight;
		
		/// <summary>
		/// Normal or italic.
		/// </summary>
		public FontStyle fontStyle;
		
		/// <summary>
		/// Arrange strings vertically.
		/// </summary>
		public bool vertical;
		
		/// <summary>
		/// Arrange strings from the right side of page.
		/// </summary>
		public bool rightToLeft;
		
		/// <summary>
		/// Defines how to align lines.
		/// </summary>
		public StringAlignment lineAlignment;
		
		/// <summary>
		/// Defines how we add descent space to text (for some bad format strings (like SVG)).
		/// </summary>
		public bool addDescent;
		
		/// <summary>
		/// Text align (left, center, right).
		/// </summary>
		public StringAlignment anchor;
		
		/// <summary>
		/// Default text style.
		/// </summary>
		public static TextInfo Default
		{
			get
			{
				// A new Matrix each call, so default styles never share a transform.
				TextInfo info = new TextInfo();
			
				info.preserveWS = false;
				info.fill = null;
				info.stroke = null;
				info.transform = new Matrix();
				info.fontFamily = "comic";
				info.fontSize = 10;
				info.fontWeight = FontStyle.Regular;
				info.fontStyle = FontStyle.Regular;
				info.vertical = false;
				info.rightToLeft = false;
				info.lineAlignment = StringAlignment.Far;
				info.addDescent = true;
				info.anchor = StringAlignment.Near;
				
				return info;
			}
		}
		
		/// <summary>
		/// Load updates from xml node.
		/// </summary>
		public void LoadInfo(XPathNavigator nav)
		{
			// Every attribute below overrides the current value only when present, so unset
			// attributes keep the value inherited from the parent.
			string s = nav.GetAttribute("space", "http://www.w3.org/XML/1998/namespace");
			
			if (s != "")
			{
				preserveWS = s == "preserve";
			}
			
			s = nav.GetAttribute("fill", "");
			
			if (s != "")
			{
				fill = Svg.ParseFill(nav);
			}
			
			s = nav.GetAttribute("stroke", "");
			
			if (s != "")
			{
				stroke = Svg.ParseStroke(nav);
			}
			
			s = nav.GetAttribute("transform", "");
			
			if (s != "")
			{
				// Cloned before multiplying, because the struct copy still shares the parent's
				// Matrix object.
				transform = transform.Clone();
				// Parentheses are padded with spaces and the string is split on spaces and commas.
				// Example: "translate(10,5) scale(2)" gives translate ( 10 5 ) scale ( 2 ).
				string[] expr = nav.GetAttribute("transform", "").Replace("(", " ( ").Replace(")", " ) ").Split(new char[] {' ', ','},
				                            StringSplitOptions.RemoveEmptyEntries);
	
				for (int i = 0; i < expr.Length; i++)
				{
					switch (expr[i])
					{
						case "matrix":
							// Six numbers between the parentheses become the matrix elements in
							// order; i then skips to the closing parenthesis and the loop's i++
							// moves past it.
							if ((expr[i + 1] == "(") && (expr[i + 8] == ")"))
							{
								Matrix m = new Matrix(Svg.ParseFloat(expr[i + 2]),
								              Svg.ParseFloat(expr[i + 3]),
								              Svg.ParseFloat(expr[i + 4]),
								              Svg.ParseFloat(expr[i + 5]),
								              Svg.ParseFloat(expr[i + 6]),
								              Svg.ParseFloat(expr[i + 7]));
								
								transform.Multiply(m);
								
								i += 8;
							}
							break;
						
						case "translate":
							if (expr[i + 1] == "(")
							{
								// One argument means translate along X only; otherwise two
								// arguments are expected before the closing parenthesis.
								if (expr[i + 3] == ")")
								{
									Matrix m = new Matrix();
									m.Translate(Svg.ParseFloat(expr[i + 2]), 0);
									transform.Multiply(m);
									i += 3;
								}
								else if ((expr[i + 4] == ")"))
								{
									Matrix m = new Matrix();
									m.Translate(Svg.ParseFloat(expr[i + 2]), Svg.ParseFloat(expr[i + 3]));
									transform.Multiply(m);
									i += 4;
								}
							}
							break;
							
						case "scale":
							if (expr[i + 1] == "(")
							{
								// One argument scales both axes equally.
								if (expr[i + 3] == ")")
								{
									Matrix m = new Matrix();
									float scale = Svg.ParseFloat(expr[i + 2]);
									m.Scale(scale, scale);
									transform.Multiply(m);
									i += 3;
								}
								else if (expr[i + 4] == ")")
								{
									Matrix m = new Matrix();
									m.Scale(Svg.ParseFloat(expr[i + 2]), Svg.ParseFloat(expr[i + 3]));
									transform.Multiply(m);
									i += 4;
								}
							}
							break;
							
						case "rotate":
							if (expr[i + 1] == "(")
							{
								// One argument rotates about the origin; three rotate about the
								// given point.
								if (expr[i + 3] == ")")
								{
									Matrix m = new Matrix();
									m.Rotate(Svg.ParseFloat(expr[i + 2]));
									transform.Multiply(m);
									i += 3;
								}
								else if (expr[i + 5] == ")")
								{
									Matrix m = new Matrix();
									m.RotateAt(Svg.ParseFloat(expr[i + 2]), new PointF(Svg.ParseFloat(expr[i + 3]), Svg.ParseFloat(expr[i + 4])));
									transform.Multiply(m);
									i += 5;
								}
							}
							break;
							
						case "skewX":
							if ((expr[i + 1] == "(") && (expr[i + 3] == ")"))
							{
								// The angle is in degrees and converted to radians; its tangent
								// shears X in proportion to Y.
								Matrix m = new Matrix(1, 0, (float) Math.Tan(Svg.ParseFloat(expr[i + 2]) / 180 * System.Math.PI), 1, 0, 0);
								transform.Multiply(m);
								i += 3;
							}
							break;
							
						case "skewY":
							if ((expr[i + 1] == "(") && (expr[i + 3] == ")"))
							{
								// Same as skewX, but the tangent shears Y in proportion to X.
								Matrix m = new Matrix(1, (float) Math.Tan(Svg.ParseFloat(expr[i + 2]) / 180 * System.Math.PI), 0, 1, 0, 0);
								transform.Multiply(m);
								i += 3;
							}
							break;
					}
				}
			}
			
			s = nav.GetAttribute("font-family", "");
			
			if (s != "")
			{
				fontFamily = s;
			}
			
			s = nav.GetAttribute("font-size", "");
			
			if (s != "")
			{
				fontSize = Svg.ParseFloat(s);
			}
			
			s = nav.GetAttribute("font-weight", "");
			
			if (s != "")
			{
				if (s == "normal")
				{
					fontWeight = FontStyle.Regular;
				}
				else if (s == "bold")
				{
					fontWeight = FontStyle.Bold;
				}
			}
			
			s = nav.GetAttribute("font-style", "");
			
			if (s != "")
			{
				if (s == "normal")
				{
					fontStyle = FontStyle.Regular;
				}
				else if (s == "italic")
				{
					fontStyle = FontStyle.Italic;
				}
			}
			
			s = nav.GetAttribute("writing-mode", "");
			
			if (s != "")
			{
				// Unknown values fall through to the "lr" settings.
				switch (s)
				{
					case "rl":
						vertical = false;
						rightToLeft = true;
						lineAlignment = StringAlignment.Far;
						addDescent = true;
						break;
						
					// Vertical text is also marked right-to-left, centered across the line and
					// placed without the descent shift.
					case "tb":
						vertical = true;
						rightToLeft = true;
						lineAlignment = StringAlignment.Center;
						addDescent = false;
						break;
						
					case "lr":
					default:
						vertical = false;
						rightToLeft = false;
						lineAlignment = StringAlignment.Far;
						addDescent = true;
						break;
				}
			}
			
			// Read after writing-mode, so a baseline given here replaces the line alignment and
			// descent choice that writing-mode set.
			s = nav.GetAttribute("dominant-baseline", "");
			
			if (s != "")
			{
				switch (s)
				{
					case "middle": lineAlignment = StringAlignment.Center; addDescent = false; break;
					case "text-after-edge": lineAlignment = StringAlignment.Far; addDescent = false; break;
					case "text-before-edge": lineAlignment = StringAlignment.Near; addDescent = false; break;
					case "alphabetic":
					default: lineAlignment = StringAlignment.Far; addDescent = true; break;
				}
			}
			
			s = nav.GetAttribute("text-anchor", "");
			
			if (s != "")
			{
				// Unknown values are treated like "start".
				switch (s)
				{
					case "middle": anchor = StringAlignment.Center; break;
					case "end": anchor = StringAlignment.Far; break;
					case "start":
					default: anchor = StringAlignment.Near; break;
				}
			}
		}
	}
}
