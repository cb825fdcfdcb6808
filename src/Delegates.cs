/*
 * Handler signatures: a dashed-rectangle change, and a point move with old and new centers.
 */
using System.Drawing;

namespace ComicsEditor
{
    public delegate void ActiveDashedRectChangeHandler(ActiveDashedRect activeDashedRect);
    public delegate void ActivePointMoveHandler(ActivePoint activePoint, Point oldCenter, Point newCenter);
}
