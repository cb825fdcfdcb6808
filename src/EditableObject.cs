using System.Drawing.Drawing2D;

namespace ComicsEditor
{
    /// <summary>
    /// Drawing orders of editable objects: text areas draw above balloons (Order 0) and below the
    /// balloon circle brush (Order 2).
    /// </summary>
    public static class EditableType
    {
        public const int TextArea = 1;
    }

    /// <summary>
    /// Base for page objects with an edit mode; Editing is read by Draw overrides to add the dashed
    /// outline.
    /// </summary>
    public abstract class EditableObject : PageObject
    {
        public bool Editing;
        public EditableObject(Page Page)
            : base(Page)
        {
        }
        public EditableObject(Page Page, int Order)
            : base(Page, Order)
        {
        }
        public virtual void BeginEdit()
        {
            Editing = true;
        }
        public virtual void EndEdit()
        {
            Editing = false;

        }
    }
}
