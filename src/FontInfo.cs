using System;
using ComicsEditor.Properties;
using System.Drawing.Text;
using System.Drawing;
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

        public string Name;
        public string FileName;
        public string Key;
        public string URL;

        public FontInfo(string Name)
        {
            this.Name = Name;
        }

        /// <summary>
        /// Loads the embedded comic font from resource bytes. The array is pinned only while
        /// AddMemoryFont runs.
        /// </summary>
        static unsafe FontInfo()
        {
            PrivateFontCollection FRC = new PrivateFontCollection();
            byte[] b = Properties.Resources.animeace2_reg;
            fixed (byte* f = b) FRC.AddMemoryFont((IntPtr)f, b.Length);
            FontResourceComic  = FRC.Families[0];
            Comic = FontResourceComic;
        }

    }
}
