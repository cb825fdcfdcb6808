/*
 * A panel rectangle on a page, drawn as a strict blue outline, with a dashed rectangle that shows
 * only while editing. When the dashed rectangle changes, its new bounds are copied to Rectangle
 * and the outline.
 */
using System.Drawing;

namespace ComicsEditor
{
	public class Frame: EditableObject
	{
		public Rectangle Rectangle;
		public ActiveDashedRect DashedRect;
		public ColorRect ColorRect;

		public Frame(Page Page, Rectangle Rect, bool Visible)
			: base(Page)
		{
			Rectangle = Rect;
			ColorRect = new ColorRect(Page, Rect, Color.Blue, 3);
			ColorRect.Strict = true;

			DashedRect = new ActiveDashedRect(Page, Rect);
			// Keeps Rectangle and the blue outline in step with edits made through the dashed
			// rectangle.
			DashedRect.ActiveDashedRectChange += delegate(ActiveDashedRect activeDashedRect)
			{
				Rectangle = DashedRect.Rectangle;
				ColorRect.Rectangle = Rectangle;
			};
			DashedRect.Hide();

			if (!Visible)
				Hide();
		}

		public override void Dispose()
		{
			ColorRect.Dispose();
			DashedRect.Dispose();
			
			base.Dispose();	
		}

		public override void Show()
		{
			base.Show();
			ColorRect.Show();
			// The dashed rectangle appears only while editing, and Hide always hides it.
			if (Editing) DashedRect.Show();
		}

		public override void Hide()
		{
			base.Hide();
			ColorRect.Hide();
			DashedRect.Hide();
		}

		public override void BeginEdit()
		{
			base.BeginEdit();
			DashedRect.Show();
		}

		public override void EndEdit()
		{
			DashedRect.Hide();
			base.EndEdit();
		}
	}
}
