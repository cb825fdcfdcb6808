using System.Drawing;
using System.Windows.Forms;

namespace ComicsEditor
{
    /// <summary>
    /// Scrollable view of one page: draws the page image and the page objects at Scale, and hands
    /// the mouse to the page, which passes it to its objects and the active instrument.
    /// </summary>
    public class PageEditor : UserControl
    {
        public BalloonSelectInstrument BalloonSelect = new BalloonSelectInstrument();
        public BalloonFillInstrument BalloonFill = new BalloonFillInstrument();
        public BalloonRectInstrument BalloonRect = new BalloonRectInstrument();
        public BalloonCircleInstrument BalloonCircle = new BalloonCircleInstrument();
        public FrameSelectInstrument FrameSelect = new FrameSelectInstrument();
        public FrameDrawInstrument FrameDraw = new FrameDrawInstrument();
        public FrameOrderInstrument FrameOrder = new FrameOrderInstrument();
        public TextSelectInstrument TextSelect = new TextSelectInstrument();
        public TextWriteInstrument TextWrite = new TextWriteInstrument();

        private PageInfo pageInfo;
        private float scale;

        public PageEditor()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public Page Page
        {
            get { return pageInfo != null ? pageInfo.Page : null; }
        }

        /// <summary>
        /// Screen pixels per page pixel; the designer's 0 means no scale was chosen yet.
        /// </summary>
        public new float Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                if (Page == null) return;
                AutoScrollMinSize = new Size((int)(Page.Width * scale), (int)(Page.Height * scale));
                updateOutput();
                Invalidate();
            }
        }

        /// <summary>
        /// Every instrument is bound to the new page; one that was enabled stays enabled there.
        /// </summary>
        public void SetPageInfo(PageInfo pageInfo)
        {
            this.pageInfo = pageInfo;
            foreach (Instrument instrument in new Instrument[] { BalloonSelect, BalloonFill, BalloonRect, BalloonCircle, FrameSelect, FrameDraw, FrameOrder, TextSelect, TextWrite })
                instrument.Bind(pageInfo);
            Scale = scale != 0 ? scale : 1;
        }

        public void Reset()
        {
            pageInfo = null;
            AutoScrollMinSize = Size.Empty;
            Invalidate();
        }

        public void UpdatePage()
        {
            if (Page != null && Page.Changed) Invalidate();
        }

        /// <summary>
        /// The page's screen rectangle starts at the scroll offset, which is negative once scrolled.
        /// </summary>
        private void updateOutput()
        {
            Page.Output = new RectangleF(AutoScrollPosition.X, AutoScrollPosition.Y, Page.Width * scale, Page.Height * scale);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Page == null) return;
            updateOutput();
            if (pageInfo.Image != null)
                e.Graphics.DrawImage(pageInfo.Image, Page.Output);
            Page.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Page == null) return;
            updateOutput();
            Page.OnMouseDown(e.Location);
            UpdatePage();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Page == null) return;
            updateOutput();
            Page.OnMouseMove(e.Location);
            UpdatePage();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Page == null) return;
            Page.OnMouseUp();
            UpdatePage();
        }
    }
}
