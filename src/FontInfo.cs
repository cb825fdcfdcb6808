using System;
using ComicsEditor.Properties;
using System.Drawing.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml.XPath;

namespace ComicsEditor
{
    public class FontInfo
    {
        public static PrivateFontCollection EmbeddedFonts = new PrivateFontCollection();

        public static FontFamily Comic;
        public static FontFamily Serif = FontFamily.GenericSerif;
        public static FontFamily SansSerif = FontFamily.GenericSansSerif;
        public static FontFamily Monospace = FontFamily.GenericMonospace;

        public static readonly FontFamily FontResourceComic;

        /// <summary>
        /// Kept for the program's lifetime, since its families are only valid while it lives.
        /// </summary>
        static readonly PrivateFontCollection resourceFonts = new PrivateFontCollection();

        public string Name;
        public string FileName;
        public string Key;
        public string URL;

        public FontInfo(string Name)
        {
            this.Name = Name;
        }

        /// <summary>
        /// Loads the embedded comic font from resource bytes. The array stays pinned, because the
        /// collection reads the font from that memory for as long as it is used.
        /// </summary>
        static FontInfo()
        {
            byte[] b = Properties.Resources.animeace2_reg;
            resourceFonts.AddMemoryFont(GCHandle.Alloc(b, GCHandleType.Pinned).AddrOfPinnedObject(), b.Length);
            FontResourceComic  = resourceFonts.Families[0];
            Comic = FontResourceComic;
        }

    }
}
