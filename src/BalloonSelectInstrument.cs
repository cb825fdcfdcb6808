/*
 * Lets the user pick a balloon by clicking and move it by dragging. Activate remembers the clicked
 * balloon, Drag shifts it by each move delta and marks the page changed, and Deactivate forgets
 * it.
 */
using System;
using System.Drawing;

namespace ComicsEditor
{
	public class BalloonSelectInstrument: Instrument
	{
		private Balloon selectedBalloon = null;

		public BalloonSelectInstrument() { }

		public override bool Activate(Point point, out Point offset)
		{
			offset = Point.Empty;
			// Every balloon containing the point is passed to BalloonSelect in turn, so where
			// balloons overlap the last one in the list is kept for dragging.
			foreach (Balloon balloon in pageInfo.Balloons)
				if (balloon.Contains(point))
				{
					pageInfo.BalloonSelect(balloon);
					selectedBalloon = balloon;
				}
			return true;
		}

		public override void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
		{
			if (selectedBalloon != null)
			{
				selectedBalloon.Translate(deltaMove.X, deltaMove.Y);
				this.Page.Changed = true;
			}
		}

		public override void Deactivate()
		{
			selectedBalloon = null;
		}
	}
}
