/*
 * Checks that a new Form1, never shown, already has its title, File and Edit menus, page list and
 * first toolStrip2 button image. The assembly attribute makes xUnit run every test class here one
 * at a time.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComicsEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithMenusPageListAndToolbars()
        {
            using (Form1 form = new Form1())
            {
                Assert.Equal("Comics Editor", form.Text);
                MenuStrip menu = Helpers.Get<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "File", "Edit" }, new[] { menu.Items[0].Text, menu.Items[1].Text });
                Assert.NotNull(Helpers.Get<ListView>(form, "listViewPages"));
                Assert.NotNull(Helpers.Get<ToolStrip>(form, "toolStrip2").Items[0].Image);
            }
        }
    }
}
