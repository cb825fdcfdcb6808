/*
 * Holds a closed pixel outline as an ordered ring of points and answers membership queries from
 * two per-row span tables, which are rebuilt whenever the ring changes. Contains tests inclusive
 * spans, and ContainsBody tests exclusive ones. Through the IShape members a contour can be walked
 * point by point and probed for neighbour directions. Include and Exclude use this to trace around
 * this contour and another shape, switching between them where they meet, and then store the
 * traced ring as the new outline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ComicsEditor;


namespace ComicsEditor
{
	public class Contour: IShape
	{
		/// <summary>
		/// The eight neighbour offsets; every direction number here indexes this array modulo 8.
		/// </summary>
		internal static Point[] Dirs = BalloonFillInstrument.Dirs;

		/// <summary>
		/// Include and Exclude look up the step between consecutive entries, including last to
		/// first, in Dirs.
		/// </summary>
		private Point[] points;
		/// <summary>
		/// The topmost point, taking the leftmost on ties; rebuilding the tables scans the ring
		/// starting from it.
		/// </summary>
		private Point topLeft;
		/// <summary>
		/// Maps each row Y to sorted X values, read in consecutive pairs as inclusive spans.
		/// </summary>
		private Dictionary<int, int[]> lines;
		private Dictionary<int, int[]> body;


		public Contour(Point[] points)
		{
			// The array is kept by reference, so Translate also shifts the caller's array.
			this.points = points;
			RebuildLines();
		}

		/// <summary>
		/// Copies another shape by stepping NextPoint from its TopLeft until it returns there; that
		/// shape's GetPosition must find TopLeft.
		/// </summary>
		public Contour(IShape shape)
		{
			List<Point> list = new List<Point>();
			Point curPoint = shape.TopLeft;
			object position = shape.GetPosition(curPoint);
			do
			{
				list.Add(curPoint);
				curPoint = shape.NextPoint(ref position);
			} while (curPoint != shape.TopLeft);
			this.points = list.ToArray();
			RebuildLines();
		}

		public int Count { get { return points.Length; } }

		public Point this[int index]
		{
			get { return points[index]; }
		}

		public void Translate(int dx, int dy)
		{
			for (int i = 0; i < points.Length; i++)
			{
				points[i].X += dx;
				points[i].Y += dy;
			}
			// Both tables hold absolute coordinates, so they must be rebuilt after any shift.
			RebuildLines();
		}

		#region Контур
		private void RebuildLines()
		{
			int i;
			int curTopLeft = 0;
			topLeft = points[0];
			for (i = 1; i < points.Length; i++)
				if (topLeft.Y > points[i].Y || topLeft.Y == points[i].Y && topLeft.X > points[i].X)
				{
					topLeft = points[i];
					curTopLeft = i;
				}
			// Each point is visited once, together with its ring neighbours. It adds its X when
			// the outline crosses the row there, adds it twice (a one-pixel span) at a qualifying
			// local top or bottom, and at a horizontal run adds it only at one end, depending on
			// the direction of travel.
			Dictionary<int, List<int>> dict = new Dictionary<int, List<int>>();
			for (i = 0; i < points.Length; i++)
			{
				Point curP = points[(curTopLeft + i) % points.Length];
				Point nextP = points[(curTopLeft + i + 1) % points.Length];
				Point prevP = points[(curTopLeft + i + points.Length - 1) % points.Length];
				List<int> xs;
				if (!dict.ContainsKey(curP.Y))
					dict.Add(curP.Y, xs = new List<int>());
				else
					xs = dict[curP.Y];
				if (prevP.Y < curP.Y && curP.Y > nextP.Y && prevP.X < nextP.X)
				{
					xs.Add(curP.X);
					xs.Add(curP.X);
				}
				if (prevP.Y > curP.Y && curP.Y < nextP.Y && prevP.X > nextP.X)
				{
					xs.Add(curP.X);
					xs.Add(curP.X);
				}
				if (prevP.Y > curP.Y && curP.Y > nextP.Y)
					xs.Add(curP.X);
				if (prevP.Y < curP.Y && curP.Y < nextP.Y)
					xs.Add(curP.X);
				if (prevP.Y > curP.Y && curP.Y == nextP.Y && curP.X > nextP.X)
					xs.Add(curP.X);
				if (prevP.Y < curP.Y && curP.Y == nextP.Y && curP.X < nextP.X)
					xs.Add(curP.X);
				if (prevP.Y == curP.Y && curP.Y > nextP.Y && prevP.X < curP.X)
					xs.Add(curP.X);
				if (prevP.Y == curP.Y && curP.Y < nextP.Y && prevP.X > curP.X)
					xs.Add(curP.X);
			}
			lines = new Dictionary<int, int[]>();
			foreach (KeyValuePair<int, List<int>> kvp in dict)
			{
				kvp.Value.Sort();
				lines.Add(kvp.Key, kvp.Value.ToArray());
			}

			dict.Clear();
			for (i = 0; i < points.Length; i++)
			{
				Point curP = points[(curTopLeft + i) % points.Length];
				Point nextP = points[(curTopLeft + i + 1) % points.Length];
				Point prevP = points[(curTopLeft + i + points.Length - 1) % points.Length];
				List<int> xs;
				if (!dict.ContainsKey(curP.Y))
					dict.Add(curP.Y, xs = new List<int>());
				else
					xs = dict[curP.Y];
				if (prevP.Y < curP.Y && curP.Y > nextP.Y && prevP.X > nextP.X)
				{
					// Left ends are stored as -1 - X so they can be counted apart from right ends.
					// For example, X 5 is stored as -6 and decoded back to 5 below.
					xs.Add(-1 - curP.X);
					xs.Add(curP.X);
				}
				if (prevP.Y > curP.Y && curP.Y < nextP.Y && prevP.X < nextP.X)
				{
					xs.Add(-1 - curP.X);
					xs.Add(curP.X);
				}
				if (prevP.Y > curP.Y && curP.Y > nextP.Y)
					xs.Add(-1 - curP.X);
				if (prevP.Y < curP.Y && curP.Y < nextP.Y)
					xs.Add(curP.X);
				if (prevP.Y > curP.Y && curP.Y == nextP.Y && curP.X < nextP.X)
					xs.Add(-1 - curP.X);
				if (prevP.Y < curP.Y && curP.Y == nextP.Y && curP.X > nextP.X)
					xs.Add(curP.X);
				if (prevP.Y == curP.Y && curP.Y > nextP.Y && prevP.X > curP.X)
					xs.Add(-1 - curP.X);
				if (prevP.Y == curP.Y && curP.Y < nextP.Y && prevP.X < curP.X)
					xs.Add(curP.X);
			}
			body = new Dictionary<int, int[]>();
			foreach (KeyValuePair<int, List<int>> kvp in dict)
			{
				int n1 = 0;
				int n2 = 0;
				for (i = 0; i < kvp.Value.Count; i++)
				{
					if (kvp.Value[i] < 0)
					{
						kvp.Value[i] = -1 - kvp.Value[i];
						n2++;
					}
					else
						n1++;
				}
				// A row whose left and right end counts differ cannot be paired into spans, so the
				// rebuild throws.
				if (n1 != n2)
					throw new Exception();
				kvp.Value.Sort();
				body.Add(kvp.Key, kvp.Value.ToArray());
			}
		}

		public bool Contains(int x, int y)
		{
			if (lines.ContainsKey(y))
			{
				int[] xs = lines[y];
				// For example, lines[5] = {3, 7, 10, 12} puts (7, 5) and (11, 5) inside and (8, 5)
				// outside.
				for (int i = 0; i < xs.Length; i += 2)
					if (x >= xs[i] && x <= xs[i + 1])
						return true;
			}
			return false;
		}

		public bool ContainsBody(int x, int y)
		{
			if (body.ContainsKey(y))
			{
				int[] xs = body[y];
				// End pixels are excluded: a body span {3, 7} admits only X 4 to 6.
				for (int i = 0; i < xs.Length; i += 2)
					if (x > xs[i] && x < xs[i + 1])
						return true;
			}
			return false;
		}
		#endregion
		#region IShape members
		Point IShape.TopLeft { get { return topLeft; } }

		bool IShape.Contains(Point p)
		{
			return Contains(p.X, p.Y);
		}

		/// <summary>
		/// Rotates from curDir, skips the leading contained neighbours and then the uncontained
		/// ones, and returns the first contained neighbour after that gap, cyclically. It returns
		/// curDir when all eight neighbours are contained and -1 when none are.
		/// </summary>
		int IShape.GetOutsideDir(Point p, int curDir)
		{
			int i;
			for (i = 0; i < 8; i++)
				if (!Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			int n1 = i;
			for (i = n1; i < 8; i++)
				if (Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			if (i == 8 && n1 == 0)
				return -1;
			return (i + curDir) % 8;
		}

		/// <summary>
		/// Runs the same search in the reverse order: curDir, then curDir - 1, curDir - 2 and so
		/// on, modulo 8.
		/// </summary>
		int IShape.GetOutsideCWDir(Point p, int curDir)
		{
			int i;
			for (i = 8; i > 0; i--)
				if (!Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			int n1 = i;
			for (i = n1; i > 0; i--)
				if (Contains(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			if (i == 0 && n1 == 8)
				return -1;
			return (i + curDir) % 8;
		}

		/// <summary>
		/// Runs the same pattern on ContainsBody with the tests swapped. It returns the first
		/// non-body neighbour after a body one, curDir when none are in the body, and -1 when all
		/// are.
		/// </summary>
		int IShape.GetInsideDir(Point p, int curDir)
		{
			int i;
			for (i = 0; i < 8; i++)
				if (ContainsBody(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			int n1 = i;
			for (i = n1; i < 8; i++)
				if (!ContainsBody(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			if (i == 8 && n1 == 0)
				return -1;
			return (i + curDir) % 8;
		}

		int IShape.GetInsideCWDir(Point p, int curDir)
		{
			int i;
			for (i = 8; i > 0; i--)
				if (ContainsBody(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			int n1 = i;
			for (i = n1; i > 0; i--)
				if (!ContainsBody(p.X + Dirs[(i + curDir) % 8].X, p.Y + Dirs[(i + curDir) % 8].Y))
					break;
			if (i == 0 && n1 == 8)
				return -1;
			return (i + curDir) % 8;
		}

		object IShape.GetPosition(Point p)
		{
			for (int i = 0; i < points.Length; i++)
				if (p.X == points[i].X && p.Y == points[i].Y)
					return i;
			return null;
		}

		Point IShape.NextPoint(ref object position)
		{
			// The position is an unwrapped counter, and only the array read wraps. For example,
			// with 10 points a position of 12 reads points[2].
			int index = (int)position;
			index++;
			position = index;
			return points[index % points.Length];
		}

		Point IShape.PrevPoint(ref object position)
		{
			int index = (int)position;
			index--;
			position = index;
			return points[(index + points.Length) % points.Length];
		}
		#endregion

		/// <summary>
		/// Starts from the higher of the two TopLeft points, walks that shape's ring, and at each
		/// point asks the other shape for a contained neighbour. Rotation rank is (d - curDir + 7)
		/// % 8, so curDir itself ranks last; with curDir 2, direction 3 ranks 0. A neighbour of
		/// better rank than the next ring point moves the walk onto the other shape, and the two
		/// shapes swap roles.
		/// </summary>
		public bool Include(IShape shape)
		{
			bool result = false;
			IShape shape1 = this;
			IShape shape2 = shape;
			IShape tmp;
			Point curPoint = shape1.TopLeft;
			if (curPoint.Y > shape2.TopLeft.Y || curPoint.Y == shape2.TopLeft.Y && curPoint.X > shape2.TopLeft.X)
			{
				tmp = shape1;
				shape1 = shape2;
				shape2 = tmp;
				curPoint = shape1.TopLeft;
			}
			object position = shape1.GetPosition(curPoint);
			List<Point> ptList = new List<Point>();
			Point prevPoint = curPoint;
			int curDir = 0;
			do
			{
				// A trace that never returns to its start gives up with false after a million
				// points.
				if (ptList.Count > 1000000)
					return false;
				ptList.Add(prevPoint);
				Point next = shape1.NextPoint(ref position);
				int nextDir;
				for (nextDir = 0; nextDir < 8; nextDir++)
					if (prevPoint.X + Dirs[nextDir].X == next.X && prevPoint.Y + Dirs[nextDir].Y == next.Y)
						break;
				int crossDir = shape2.GetOutsideDir(prevPoint, curDir);
				if (crossDir != -1 && (crossDir - curDir + 7) % 8 < (nextDir - curDir + 7) % 8)
				{
					next = prevPoint;
					next.X += Dirs[crossDir].X;
					next.Y += Dirs[crossDir].Y;
					position = shape2.GetPosition(next);
					// The crossing neighbour must be a ring point of the other shape, or the walk
					// has no position to continue from.
					if (position == null)
						throw new Exception();
					nextDir = crossDir;

					tmp = shape1;
					shape1 = shape2;
					shape2 = tmp;

					result = true;
				}
				prevPoint = next;
				// The next scan starts four directions on from the step just taken.
				curDir = (nextDir + 4) % 8;
			} while (prevPoint != curPoint);
			if (result)
			{
				points = ptList.ToArray();
				RebuildLines();
			}
			return result;
		}

		public bool Exclude(IShape shape) // Непересекающийся контур не обрабатывается!
		{
			// The walk begins at the first ring point outside shape and follows this ring forward.
			// Where shape offers a neighbour ranked higher by (d - curDir + 8) % 8 that lies in
			// this body, the walk moves onto shape and goes backwards along it. GetInsideCWDir
			// brings the walk back onto this ring.
			bool result = false;
			IShape shape1 = this;
			Point curPoint = shape1.TopLeft;
			object position = shape1.GetPosition(curPoint);
			while (shape.Contains(curPoint))
			{
				curPoint = shape1.NextPoint(ref position);
				if (curPoint == shape1.TopLeft)
					return false;
			}
			List<Point> ptList = new List<Point>();
			Point prevPoint = curPoint;
			// A value of -1 means there is no incoming direction yet; the first crossing direction
			// found becomes curDir.
			int curDir = -1;
			bool onShape = false;
			do
			{
				if (ptList.Count > 1000000)
					return false;
				ptList.Add(prevPoint);
				Point next;
				int nextDir;
				if (!onShape)
				{
					next = shape1.NextPoint(ref position);
					for (nextDir = 0; nextDir < 8; nextDir++)
						if (prevPoint.X + Dirs[nextDir].X == next.X && prevPoint.Y + Dirs[nextDir].Y == next.Y)
							break;
					int crossDir = shape.GetOutsideCWDir(prevPoint, curDir);
					if (curDir < 0)
						curDir = crossDir;
					if (crossDir != -1 && (crossDir - curDir + 8) % 8 > (nextDir - curDir + 8) % 8)
					{
						Point p = prevPoint;
						p.X += Dirs[crossDir].X;
						p.Y += Dirs[crossDir].Y;
						if (ContainsBody(p.X, p.Y))
						{
							next = p;
							position = shape.GetPosition(next);
							if (position == null)
								throw new Exception();
							nextDir = crossDir;
							result = true;
							onShape = true;
						}
					}
				}
				else
				{
					next = shape.PrevPoint(ref position);
					for (nextDir = 0; nextDir < 8; nextDir++)
						if (prevPoint.X + Dirs[nextDir].X == next.X && prevPoint.Y + Dirs[nextDir].Y == next.Y)
							break;
					int crossDir = shape1.GetInsideCWDir(prevPoint, curDir);
					if (crossDir != -1 && (crossDir - curDir + 8) % 8 > (nextDir - curDir + 8) % 8)
					{
						next = prevPoint;
						next.X += Dirs[crossDir].X;
						next.Y += Dirs[crossDir].Y;
						position = shape1.GetPosition(next);
						if (position == null)
							throw new Exception();
						nextDir = crossDir;
						onShape = false;
					}
				}
				prevPoint = next;
				curDir = (nextDir + 4) % 8;
			} while (prevPoint != curPoint);
			// The ring is replaced only if a cut happened and more than ten points were traced.
			if (result && ptList.Count > 10)
			{
				points = ptList.ToArray();
				RebuildLines();
			}
			return result;
		}
	}
}
