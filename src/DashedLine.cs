namespace ComicsEditor
{
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// DashedLine is a PageObject that draws dashed line.
	/// </summary>
	public class DashedLine : PageObject
	{
		/// <summary>
		/// Start point for line.
		/// </summary>
		public Point Start;
		
		/// <summary>
		/// End point for line.
		/// </summary>
		public Point End;
		
		/// <summary>
		/// Pen resource for even positions (white).
		/// </summary>
		internal static Pen penEven = null;
		
		/// <summary>
		/// Pen resource for odd positions (black).
		/// </summary>
		internal static Pen penOdd = null;
		
		/// <summary>
		/// Both pens use 4-on/4-off dashes. The black pen is offset by 4, so its dashes fall in the
		/// white pen's gaps and the line stays visible on light or dark artwork.
		/// </summary>
		static DashedLine()
		{
			penEven = new Pen(Color.White);
			penEven.DashStyle = DashStyle.Dash;
			penEven.DashPattern = new float[2] { 4, 4 };
			
			penOdd = new Pen(Color.Black);
			penOdd.DashStyle = DashStyle.Dash;
			penOdd.DashPattern = new float[2] { 4, 4 };
			penOdd.DashOffset = 4;
		}

		#region Constructors

		public DashedLine(Page Page, Point Start, Point End) : base(Page)
		{
			this.Start = Start;
			this.End = End;
		}
		#endregion

		#region Drawing

		public override void Draw(Graphics Graphics)
		{
			// The same segment is drawn twice, white then black, in page-transformed coordinates.
			Graphics.DrawLine(penEven, this.Page.Transform(Start), this.Page.Transform(End));
			Graphics.DrawLine(penOdd, this.Page.Transform(Start), this.Page.Transform(End));
		}
		#endregion
	}
}
