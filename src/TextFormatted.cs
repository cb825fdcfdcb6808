/*
 * Keeps a text's characters together with per-character formatting and turns them into drawable
 * lines and SVG-style XML. Six parallel lists hold, for each character, either an explicit font
 * name, size, bold, italic, fill or stroke, or null, meaning it inherits the nearest earlier
 * explicit entry and finally the owning Text's defaults. Replace and the Set methods edit
 * characters and formatting while keeping that inheritance intact. Rebuild cuts the characters
 * into TextLine objects made of TextSpan runs at line breaks and formatting changes. Draw and
 * ToXml both read those lines, so they reflect the text only as of the last Rebuild or the XML
 * constructor.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using System.Drawing.Drawing2D;

namespace ComicsEditor {
	public class TextFormatted {

		public readonly Text Text;

		/// <summary>
		/// One entry per character; each formatting list below has an entry at the same index, and
		/// every edit must change all six of them along with it.
		/// </summary>
		private List<Char> chars = new List<char>();

		/// <summary>
		/// A null entry inherits: the value in effect at index k is the last non-null entry at or
		/// before k, as found by the Get methods.
		/// </summary>
		private List<String> fontName = new List<String>();
		private List<Nullable<float>> fontSize = new List<Nullable<float>>();
		private List<Nullable<bool>> bold = new List<Nullable<bool>>();
		private List<Nullable<bool>> italic = new List<Nullable<bool>>();
		private List<Nullable<FillInfo>> fill = new List<Nullable<FillInfo>>();
		private List<Nullable<StrokeInfo>> stroke = new List<Nullable<StrokeInfo>>();
		
		/// <summary>
		/// Filled by Rebuild or the XML constructor; Replace and the Set methods leave it
		/// unchanged.
		/// </summary>
		private List<TextLine> lines = new List<TextLine>();

		public TextFormatted(Text Text) {
			this.Text = Text;
		}

		public int Count {
			get { return lines.Count; }
		}

		public TextLine this[int index] {
			get { return lines[index]; }
		}

		/// <summary>
		/// Setting replaces the whole text through Replace, so when both the old and new text are
		/// non-empty, the first new character keeps the old first character's formatting entry.
		/// </summary>
		public String Value {
			get { return new String(chars.ToArray()); }
			set {
				Replace(0, chars.Count, value);
			}
		}

		/// <summary>
		/// New characters inherit from what precedes them, except the first, which takes over the
		/// first replaced character's own entry when both ranges are non-empty; start and
		/// start+length must lie within the text.
		/// </summary>
		public void Replace(int start, int length, String newText) {
			// try to keep old formatting
			chars.RemoveRange(start, length);
			chars.InsertRange(start, newText);
			// capture the formatting at the end of the replaced range
			String fontName = GetFontName(start + length - 1);
			float fontSize = GetFontSize(start + length - 1);
			bool bold = GetBold(start + length - 1);
			bool italic = GetItalic(start + length - 1);
			FillInfo fill = GetFillInfo(start + length - 1);
			StrokeInfo stroke = GetStrokeInfo(start + length - 1);
			// format the new characters with the formatting at start
			int i = 0;
			if (length > 0 && newText.Length > 0) {
				i++;
			}
			// Drop the remaining replaced entries and give each further new character a null,
			// inheriting entry.
			this.fontName.RemoveRange(start + i, length - i);
			this.fontSize.RemoveRange(start + i, length - i);
			this.bold.RemoveRange(start + i, length - i);
			this.italic.RemoveRange(start + i, length - i);
			this.fill.RemoveRange(start + i, length - i);
			this.stroke.RemoveRange(start + i, length - i);
			for (; i < newText.Length; i++) {
				this.fontName.Insert(start + i, null);
				this.fontSize.Insert(start + i, null);
				this.bold.Insert(start + i, null);
				this.italic.Insert(start + i, null);
				this.fill.Insert(start + i, null);
				this.stroke.Insert(start + i, null);
			}
			// i is now the index of the first character after the new text.
			i += start;
			// adjust the formatting outside of the range to be the same
			if (length > 0 && i < chars.Count) {
				String fontName2 = GetFontName(i - 1);
				float fontSize2 = GetFontSize(i - 1);
				bool bold2 = GetBold(i - 1);
				bool italic2 = GetItalic(i - 1);
				FillInfo fill2 = GetFillInfo(i - 1);
				StrokeInfo stroke2 = GetStrokeInfo(i - 1);
				if (this.fontName[i] == null && fontName2 != fontName) {
					this.fontName[i] = fontName;
				}
				if (this.fontSize[i] == null && fontSize2 != fontSize) {
					this.fontSize[i] = fontSize;
				}
				if (this.bold[i] == null && bold2 != bold) {
					this.bold[i] = bold;
				}
				if (this.italic[i] == null && italic2 != italic) {
					this.italic[i] = italic;
				}
				if (this.fill[i] == null && fill2 != fill) {
					this.fill[i] = fill;
				}
				if (this.stroke[i] == null && stroke2 != stroke) {
					this.stroke[i] = stroke;
				}
				if (this.fontName[i] != null && this.fontName[i] == fontName2) {
					this.fontName[i] = null;
				}
				if (this.fontSize[i] != null && this.fontSize[i] == fontSize2) {
					this.fontSize[i] = null;
				}
				if (this.bold[i] != null && this.bold[i] == bold2) {
					this.bold[i] = null;
				}
				if (this.italic[i] != null && this.italic[i] == italic2) {
					this.italic[i] = null;
				}
				if (this.fill[i] != null && this.fill[i] == fill2) {
					this.fill[i] = null;
				}
				if (this.stroke[i] != null && this.stroke[i] == stroke2) {
					this.stroke[i] = null;
				}
			}
			this.Text.Invalidate();
		}

		/// <summary>
		/// Sets one property over a range: the first entry gets the value only if it differs from
		/// what precedes the range, the rest are cleared to inherit, and the character after the
		/// range is pinned to the value it had, which may come from inside the range, when it
		/// inherited.
		/// </summary>
		private void setList<T>(List<T> list, int start, int length, T prev, T value) {
			int i = 0;
			// the value in effect at the end of the range, before it changes
			T end = prev;
			// Example: bold entries [null, true, null, null] for "abcd", SetBold(1, 1, false):
			// prev is false and end becomes true, so c is pinned to true; b is cleared because
			// prev already equals false, which leaves a and b plain and c and d bold.
			for (int j = start; j < start + length; j++)
				if (list[j] != null) end = list[j];
			// keep it after the range
			if (start + length < list.Count && list[start + length] == null) {
				list[start + length] = end;
			}
			// add value to start of list
			if (!prev.Equals(value)) {
				list[start] = value;
				i++;
			}
			for (; i < length; i++) {
				list[start + i] = default(T);
			}
			// if value == the end of value, 
			// clear value from the end of list
			if (start + length < list.Count && list[start + length] != null) {
				T endValue = list[start + length];
				if (endValue.Equals(value)) {
					list[start + length] = default(T);
				}
			}
			this.Text.Invalidate();
		}

		/// <summary>
		/// Each setter passes the value in effect just before start as prev; at start 0 that is the
		/// Text's default, read through index -1.
		/// </summary>
		public void SetFontName(int start, int length, String value) {
			setList(fontName, start, length, GetFontName(start - 1), value);
		}

		public void SetFontSize(int start, int length, float value) {
			setList(fontSize, start, length, GetFontSize(start - 1), value);
		}

		public void SetBold(int start, int length, bool value) {
			setList(bold, start, length, GetBold(start - 1), value);
		}

		public void SetItalic(int start, int length, bool value) {
			setList(italic, start, length, GetItalic(start - 1), value);
		}

		/// <summary>
		/// Brushes and pens are wrapped in FillInfo and StrokeInfo, the form stored and compared in
		/// the lists.
		/// </summary>
		public void SetFill(int start, int length, Brush value) {
			setList(fill, start, length, GetFillInfo(start - 1), new FillInfo(value));
		}

		public void SetStroke(int start, int length, Pen value) {
			setList(stroke, start, length, GetStrokeInfo(start - 1), new StrokeInfo(value));
		}


		/// <summary>
		/// Walks back from index to the nearest explicit entry, so the cost grows with the distance
		/// to it; index -1, or nulls all the way to the start, returns the Text's own default.
		/// </summary>
		public String GetFontName(int index) {
			while (index >= 0) {
				if (fontName[index] != null) {
					return fontName[index];
				}
				index--;
			}
			return Text.FontName;
		}

		public float GetFontSize(int index) {
			while (index >= 0) {
				if (fontSize[index] != null) {
					return (float)fontSize[index];
				}
				index--;
			}
			return Text.FontSize;
		}

		public bool GetBold(int index) {
			while (index >= 0) {
				if (bold[index] != null) {
					return (bool)bold[index];
				}
				index--;
			}
			return Text.Bold;
		}

		public bool GetItalic(int index) {
			while (index >= 0) {
				if (italic[index] != null) {
					return (bool)italic[index];
				}
				index--;
			}
			return Text.Italic;
		}

		/// <summary>
		/// Same backward walk; the default is the Text's fill wrapped in a new FillInfo.
		/// </summary>
		internal FillInfo GetFillInfo(int index) {
			while (index >= 0) {
				if (fill[index] != null) {
					return (FillInfo)fill[index];
				}
				index--;
			}
			return new FillInfo(Text.Fill);
		}

		public Brush GetFill(int index) {
			return GetFillInfo(index).Fill;
		}

		internal StrokeInfo GetStrokeInfo(int index) {
			while (index >= 0) {
				if (stroke[index] != null) {
					return (StrokeInfo)stroke[index];
				}
				index--;
			}
			return new StrokeInfo(Text.Stroke);
		}

		public Pen GetStroke(int index) {
			return GetStrokeInfo(index).Stroke;
		}

		/// <summary>
		/// A span ends at each line break character, at each character carrying any explicit
		/// formatting, and at the end; a line ends at each break and at the end, so even empty text
		/// yields one line holding one empty span.
		/// </summary>
		public void Rebuild() {
			// go through the list of chars and find lines and style changes
			lines.Clear();

			int i;
			int previousI = 0;
			
			TextLine line = null;
			
			string fontName = GetFontName(-1);
			float fontSize = GetFontSize(-1);
			bool bold = GetBold(-1);
			bool italic = GetItalic(-1);
			FillInfo fillInfo = GetFillInfo(-1);
			StrokeInfo strokeInfo = GetStrokeInfo(-1);
			// i runs one past the last character so that the final span and line are flushed.
			for (i = 0; i <= chars.Count; i++) {
				bool drawSpan = (i == chars.Count ||
						(i < chars.Count && chars[i] == '\r') ||
						(i < chars.Count && chars[i] == '\n'));
				// Plain characters that neither break the line nor change formatting just extend
				// the current span.
				if (!drawSpan && this.fontName[i] == null && this.fontSize[i] == null && this.bold[i] == null && this.italic[i] == null && fill[i] == null && stroke[i] == null) {
					continue;
				}
				// A span is emitted when there is text since previousI, or for an empty line
				// between two breaks. The state variables still hold the formatting of
				// previousI..i-1 here; character i's own entries are applied afterwards, for the
				// next span.
				if (i > previousI || (i == previousI && drawSpan)) {
					TextInfo info;
					info.preserveWS = false;
					info.fill = fillInfo.Fill;
					info.stroke = strokeInfo.Stroke;
					info.transform = new Matrix();
					info.fontFamily = fontName;
					info.fontSize = fontSize;
					info.fontWeight = bold ? FontStyle.Bold : FontStyle.Regular;
					info.fontStyle = italic ? FontStyle.Italic : FontStyle.Regular;
					info.vertical = Text.Vertical;
					info.rightToLeft = Text.RightToLeft;
					info.anchor = Text.Alignment;
					// Baselines map to vertical alignment; any value not listed aligns Far and
					// sets addDescent.
					switch (Text.Baseline) {
					case "middle":
						info.lineAlignment = StringAlignment.Center;
						info.addDescent = false;
						break;
					case "text-after-edge":
						info.lineAlignment = StringAlignment.Far;
						info.addDescent = false;
						break;
					case "text-before-edge":
						info.lineAlignment = StringAlignment.Near;
						info.addDescent = false;
						break;
					default:
						info.lineAlignment = StringAlignment.Far;
						info.addDescent = true;
						break;
					}
					var span = new TextSpan(info, new String(chars.ToArray(), previousI, i - previousI));
					if (line == null) {
						line = new TextLine(Text.Alignment, Text.Vertical, Text.RightToLeft);
					}
					line.AddSpan(span);
				}
				if (i < chars.Count) {
					if (this.fontName[i] != null) {
						fontName = this.fontName[i];
					}
					if (this.fontSize[i] != null) {
						fontSize = (float)this.fontSize[i];
					}
					if (this.bold[i] != null) {
						bold = (bool)this.bold[i];
					}
					if (this.italic[i] != null) {
						italic = (bool)this.italic[i];
					}
					if (fill[i] != null) {
						fillInfo = (FillInfo)fill[i];
					}
					if (stroke[i] != null) {
						strokeInfo = (StrokeInfo)stroke[i];
					}
				}
				// Skipping one '\r' and then one '\n' makes "\r\n" a single break. Example:
				// "ab\r\ncd" emits "ab" at index 2 and sets previousI to 4; at the '\n' i is 3, so
				// nothing is emitted; "cd" is emitted at the end.
				previousI = i;
				if (previousI < chars.Count && chars[previousI] == '\r') {
					previousI++;
				}
				if (previousI < chars.Count && chars[previousI] == '\n') {
					previousI++;
				}
				// A line is added only if a span went into it, so the '\n' of a "\r\n" pair adds
				// no second line.
				if (drawSpan) {
					if (line != null) {
						lines.Add(line);
					}
					line = null;
				}
			}
		}

		public void Draw(Graphics g) {
			foreach (TextLine line in lines) {
				line.Draw(g);
			}
		}

		/// <summary>
		/// Writes one text element per line, with x and y taken from the line's position, and tspan
		/// elements for later segments whose formatting differs or that are embedded. It uses the
		/// same boundaries as Rebuild and takes the next TextSpan from lines at each one, so lines
		/// must match the current characters.
		/// </summary>
		public String ToXml() {
			if (chars.Count == 0) {
				return "";
			}
			
			int i;
			int previousI;

			StringBuilder result = new StringBuilder();
			TextLine line = null;
			int lineIterator = 0;
			IEnumerator<TextSpan> span = null;
			
			// These hold what the open text element already declares, reset to the Text's defaults
			// for each line; the variables ending in 2 hold the formatting in effect for the
			// current segment.
			String fontName = Text.FontName;
			float fontSize = Text.FontSize;
			bool bold = Text.Bold;
			bool italic = Text.Italic;
			FillInfo fillInfo = new FillInfo(Text.Fill);
			StrokeInfo strokeInfo = new StrokeInfo(Text.Stroke);
			
			String fontName2 = GetFontName(-1);
			float fontSize2 = GetFontSize(-1);
			bool bold2 = GetBold(-1);
			bool italic2 = GetItalic(-1);
			FillInfo fillInfo2 = GetFillInfo(-1);
			StrokeInfo strokeInfo2 = GetStrokeInfo(-1);

			previousI = 0;
			for (i = 0; i <= chars.Count; i++) {
				bool drawSpan = (i == chars.Count ||
						(i < chars.Count && chars[i] == '\r') ||
						(i < chars.Count && chars[i] == '\n'));
				if (!drawSpan && this.fontName[i] == null && this.fontSize[i] == null && this.bold[i] == null && this.italic[i] == null && fill[i] == null && stroke[i] == null) {
					continue;
				}
				bool openText = false;
				bool closeTspan = false;
				// An empty line still gets its text element, as Rebuild gave it a line.
				if (i > previousI || (i == previousI && drawSpan)) {
					if (line == null) {
						line = lines[lineIterator];
						lineIterator++;
						openText = true;
						span = line.GetEnumerator();
					}
					if (openText) {
						result.Append("<text");
						result.AppendFormat(" x=\"{0}\"", Svg.FloatToString(line.Position.X));
						result.AppendFormat(" y=\"{0}\"", Svg.FloatToString(line.Position.Y));
						fontName = Text.FontName;
						fontSize = Text.FontSize;
						bold = Text.Bold;
						italic = Text.Italic;
						fillInfo = new FillInfo(Text.Fill);
						strokeInfo = new StrokeInfo(Text.Stroke);
					}
					// Only properties that differ from the text element's baseline are written.
					StringBuilder attribute = new StringBuilder();
					if (fontName != fontName2) {
						attribute.AppendFormat(" font-family=\"{0}\"", ComicInfo.XmlEncode(fontName2));
					}
					if (fontSize != fontSize2) {
						attribute.AppendFormat(" font-size=\"{0}\"", Svg.FloatToString(fontSize2));
					}
					if (bold != bold2) {
						if (bold2) {
							attribute.Append(" font-weight=\"bold\"");
						} else {
							attribute.Append(" font-weight=\"normal\"");
						}
					}
					if (italic != italic2) {
						if (italic2) {
							attribute.Append(" font-style=\"italic\"");
						} else {
							attribute.Append(" font-style=\"normal\"");
						}
					}
					if (fillInfo != fillInfo2) {
						// The baseline's alpha, taken from the Text's fill when the baseline has
						// none, or 255 when both are null, is passed to Svg.FillToString along
						// with the new fill.
						byte currentAlpha = 255; 
						if (fillInfo.Fill != null) {
							currentAlpha = ((SolidBrush)fillInfo.Fill).Color.A;
						} else if (Text.Fill != null) {
							currentAlpha = ((SolidBrush)Text.Fill).Color.A;
						}
						attribute.Append(Svg.FillToString(fillInfo2.Fill, currentAlpha));
					}
					if (strokeInfo != strokeInfo2) {
						byte currentAlpha = 255;
						if (strokeInfo.Stroke != null) {
							currentAlpha = strokeInfo.Stroke.Color.A;
						} else if (Text.Stroke != null) {
							currentAlpha = Text.Stroke.Color.A;
						}
						attribute.Append(Svg.StrokeToString(strokeInfo2.Stroke, currentAlpha));
					}
					StringBuilder attribute2 = new StringBuilder();
					// Advances the line's span enumerator once per emitted segment; an embedded
					// span adds path and box attributes, which always go on a tspan.
					if (span.MoveNext() && span.Current.Embedded) {
						attribute2.AppendFormat(" path=\"{0}\" box=\"{1},{2},{3},{4}\"",
								span.Current.Path, 
								Svg.FloatToString(span.Current.Box.X),
								Svg.FloatToString(span.Current.Box.Y),
								Svg.FloatToString(span.Current.Box.Width),
								Svg.FloatToString(span.Current.Box.Height));
					}
					// On a line's first segment the differences go on the text element and become
					// its baseline. Later segments get a tspan that closes at once, so their
					// differences are measured against the text element, not against an earlier
					// tspan.
					if (openText) {
						result.Append(attribute.ToString());
						result.Append(">");
						if (attribute2.Length > 0) {
							result.AppendFormat("<tspan{0}>", attribute2.ToString());
							closeTspan = true;
						}
						fontName = fontName2;
						fontSize = fontSize2;
						bold = bold2;
						italic = italic2;
						fillInfo = fillInfo2;
						strokeInfo = strokeInfo2;
					} else if (attribute.Length > 0 || attribute2.Length > 0) {
						result.AppendFormat("<tspan{0}{1}>", attribute.ToString(), attribute2.ToString());
						closeTspan = true;
					}
					// Replacing & first keeps the entities inserted afterwards from being escaped
					// again.
					result.Append(new String(chars.ToArray(), previousI, i - previousI).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
					if (closeTspan) {
						result.Append("</tspan>");
					}
					// Only a line break or the end of the text closes the text element.
					if (drawSpan) {
						result.Append("</text>\n");
					}
				}
				if (i < chars.Count) {
					if (this.fontName[i] != null) {
						fontName2 = this.fontName[i];
					}
					if (this.fontSize[i] != null) {
						fontSize2 = (float)this.fontSize[i];
					}
					if (this.bold[i] != null) {
						bold2 = (bool)this.bold[i];
					}
					if (this.italic[i] != null) {
						italic2 = (bool)this.italic[i];
					}
					if (fill[i] != null) {
						fillInfo2 = (FillInfo)fill[i];
					}
					if (stroke[i] != null) {
						strokeInfo2 = (StrokeInfo)stroke[i];
					}
				}
				previousI = i;
				if (previousI < chars.Count && chars[previousI] == '\r') {
					previousI++;
				}
				if (previousI < chars.Count && chars[previousI] == '\n') {
					previousI++;
				}
				if (drawSpan) {
					line = null;
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// Each text child becomes a TextLine in lines, and its spans are appended to the
		/// characters. Only properties that differ from the previous span's are set over the new
		/// range; unchanged ones are already inherited.
		/// </summary>
		public TextFormatted(Text Text, XPathNavigator nav) {
			this.Text = Text;
			
			var info = TextInfo.Default;
			info.LoadInfo(nav);
			info.transform = new Matrix();
			TextInfo previousInfo = info;
			
			var iterator = nav.Select("text");
			while (iterator.MoveNext()) {
				// Lines are joined with "\r\n", which Rebuild and ToXml treat as one line break.
				// The break is formatted with the line's first span, since Rebuild gives an empty
				// line the formatting of the break before it.
				int start = chars.Count;
				if (chars.Count > 0) {
					Replace(chars.Count, 0, "\r\n");
				}
				TextLine line = new TextLine(info, iterator.Current);
				lines.Add(line);
				foreach (TextSpan span in line) {
					Replace(chars.Count, 0, span.Text);
					int length = chars.Count - start;
					TextInfo spanInfo = span.TextInfo;
					if (previousInfo.fontFamily != spanInfo.fontFamily) {
						SetFontName(start, length, spanInfo.fontFamily);
					}
					if (previousInfo.fontSize != spanInfo.fontSize) {
						SetFontSize(start, length, spanInfo.fontSize);
					}
					if (previousInfo.fontWeight != spanInfo.fontWeight) {
						SetBold(start, length, spanInfo.fontWeight == FontStyle.Bold);
					}
					if (previousInfo.fontStyle != spanInfo.fontStyle) {
						SetItalic(start, length, spanInfo.fontStyle == FontStyle.Italic);
					}
					if (new FillInfo(previousInfo.fill) != new FillInfo(spanInfo.fill)) {
						SetFill(start, length, spanInfo.fill);
					}
					if (new StrokeInfo(previousInfo.stroke) != new StrokeInfo(spanInfo.stroke)) {
						SetStroke(start, length, spanInfo.stroke);
					}
					previousInfo = spanInfo;
					start = chars.Count;
				}
			}
		}
	}
}
