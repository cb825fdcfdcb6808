/*
 * Plain data holder for one comic page: its source and identifying fields, byte size and hash, the
 * frames, balloons and texts on it, loaded images, and delegate fields holding handlers for
 * creating and selecting frames, balloons and texts.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ComicsEditor
{
    public class PageInfo
    {
        public delegate void FrameCallback(Frame frame);

        public delegate void BalloonCallback(Balloon balloon);

        public delegate void TextCallback(Text text);

        public ComicInfo ComicInfo;
        public string Type;
        public bool DoublePage;
        public string Date;
        public string FileName;
        public string Key;
        public string URL;
        public string SaveKey;
        public long Size;
        public byte[] Hash;
        /// <summary>
        /// The three lists start empty rather than null, so items can be added right away.
        /// </summary>
        public List<Frame> Frames = new List<Frame>();
        public List<Balloon> Balloons = new List<Balloon>();
        public List<Text> Texts = new List<Text>();

        public Image Preview;
        public Image Image;
        public Page Page;

        public FrameCallback FrameCreate;
        public FrameCallback FrameSelect;
        public BalloonCallback BalloonCreate;
        public BalloonCallback BalloonSelect;
        public TextCallback TextCreate;
        public TextCallback TextSelect;
    }
}
