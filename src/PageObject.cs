namespace ComicsEditor
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	
	public abstract class PageObject
	{
		/// <summary>
		/// Drawing order.
		/// </summary>
		public int Order;
		
		/// <summary>
		/// Hosting page.
		/// </summary>
		protected Page page;
		
		/// <summary>
		/// Default visibility.
		/// </summary>
		protected bool visible = true;
		
		#region Constructors

		/// <summary>
		/// Registers with the page only when one is given. An object built with a null page stays
		/// unattached and keeps a null Page.
		/// </summary>
		public PageObject(Page Page)
		{
			page = Page;
			
			if (Page != null)
			{
				Page.Add(this);
			}
		}
		
		public PageObject(Page Page, int Order)
		{
			this.Order = Order;
			page = Page;
			
			if (Page != null)
			{
				Page.Add(this);
			}
		}
		
		#endregion

		public virtual void Dispose()
		{
			// Requires Page to be set. An object built with a null page and never attached throws
			// here.
			this.Page.Remove(this);
		}
		
		public Page Page
		{
			get { return page; }
		}
		
		public bool Visible
		{
			get { return visible; }
		}
		
		public virtual void Show()
		{
			visible = true;
			// Marks the page as changed so the new visibility shows on the next redraw.
			this.Page.Changed = true;
		}
		
		public virtual void Hide()
		{
			visible = false;
			this.Page.Changed = true;
		}

		public virtual void Draw(Graphics Graphics)
		{
		}

		public virtual void Move(Point newPoint, Point deltaMove)
		{
		}
		
		/// <summary>
		/// Returns true if this object is activated by this point.
		/// </summary>
		public virtual bool Activate(Point point, out Point offset)
		{
			// The base object is never hit, so it cannot be dragged unless a subclass overrides
			// this.
			offset = Point.Empty;
			return false;
		}
		
		/// <summary>
		/// Drags this object.
		/// </summary>
		/// <param name="newPoint">New position for this object.</param>
		public virtual void Drag(Point newPoint, Point offset, Point deltaActivate, Point deltaMove)
		{
		}
		
		public virtual void Deactivate()
		{
		}
	}
}
