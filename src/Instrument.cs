namespace ComicsEditor
{
	/// <summary>
	/// Instrument is a some ComicsEditor object that can use mouse in some way.
	/// </summary>
	public class Instrument : PageObject
	{
		/// <summary>
		/// Set by Bind. It stays null until the instrument is bound to page settings.
		/// </summary>
		protected PageInfo pageInfo;

		#region Construstors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Instrument() : base(null)
		{
			// Instruments start unattached (null page) and hidden until Bind gives them a page.
			visible = false;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Bind this instrument to page settings instance.
		/// </summary>
		/// <param name="PageInfo">Page settings instance to bind this instrument.</param>
		public virtual void Bind(PageInfo PageInfo)
		{
			// If this instrument was active on its old page, it is disabled there and enabled
			// again on the new page, so rebinding keeps it active.
			bool enabled = false;
			
			if (page != null)
			{
				enabled = this.Page.Instrument == this;
				
				if (enabled)
				{
					Disable();
				}
				
				page.Remove(this);
			}
			
			pageInfo = PageInfo;
			page = PageInfo.Page;

			this.Page.Add(this);
			
			if (enabled)
			{
				Enable();
			}
		}

		/// <summary>
		/// Enable this instrument.
		/// </summary>
		public virtual void Enable()
		{
			// A page has at most one active instrument. The previous one gets its Disable call
			// before being replaced.
			if (this.Page.Instrument != null)
			{
				this.Page.Instrument.Disable();
			}
			
			this.Page.Instrument = this;
		}
		
		/// <summary>
		/// Disable this instrument.
		/// </summary>
		public virtual void Disable()
		{
			this.Page.Instrument = null;
		}
		
		#endregion
	}
}
