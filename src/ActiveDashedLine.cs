/*
 * A dashed line with a draggable point at each end. Moving either point rewrites the matching end
 * of the line through the point's move event, and Show, Hide and Dispose pass on to the line and
 * both points.
 */
using System.Drawing;

namespace ComicsEditor
{
    public class ActiveDashedLine : PageObject
    {
        public DashedLine Line;
        public ActivePoint Start;
        public ActivePoint End;
        public ActiveDashedLine(Page Page, Point Start, Point End) : base(Page)
        {
            this.Line = new DashedLine(Page, Start, End);
            this.Start = new ActivePoint(Page, Start);
            // Only the new center is used, so Line.Start always follows this point's center after
            // every move; the handler for End below does the same for Line.End.
            this.Start.ActivePointMove += delegate (ActivePoint activePoint, Point oldCenter, Point newCenter) { Line.Start = newCenter; };
            this.End = new ActivePoint(Page, End);
            this.End.ActivePointMove += delegate(ActivePoint activePoint, Point oldCenter, Point newCenter) { Line.End = newCenter; };
        }
        public override void Dispose()
        {
            Line.Dispose();
            Start.Dispose();
            End.Dispose();
            base.Dispose();
        }
        public override void Show()
        {
            base.Show();
            Line.Show();
            Start.Show();
            End.Show();
        }
        public override void Hide()
        {
            base.Hide();
            Line.Hide();
            Start.Hide();
            End.Hide();
        }
    }
}
