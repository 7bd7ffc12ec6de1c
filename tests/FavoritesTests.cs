using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Reflect;

// Manage favorites (FavoritesDialog): no menu opens it yet, so the test does what its caller would do: fills it
// through AddFavorite, shows it modally and reads favoritesList after OK. Dialogs clicks its buttons.
public class FavoritesTests
{
    private static string[] Names(FavoritesDialog dialog)
    {
        return dialog.favoritesList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    // picks the favorite of that name, as a click does, and clicks the button; the moved favorite stays picked
    private static void Move(FavoritesDialog dialog, string name, string button)
    {
        ListViewItem item = dialog.favoritesList.Items.Cast<ListViewItem>().Single(i => i.Text == name);
        dialog.favoritesList.SelectedItems.Clear();
        item.Selected = true;
        item.Focused = true;
        Field<Button>(dialog, button).PerformClick();
        Assert.Equal(name, dialog.favoritesList.FocusedItem.Text);
        Assert.Equal(new[] { name }, dialog.favoritesList.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
    }

    [Fact]
    public void SortedListIsReorderedByUpAndDownAndKeptByOk()
    {
        using (FavoritesDialog dialog = new FavoritesDialog())
        {
            dialog.AddFavorite("b", "/b/");
            dialog.AddFavorite("c", "/c/");
            dialog.AddFavorite("a", "/a/");
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Expect<FavoritesDialog>(d =>
                {
                    Field<Button>(d, "btn_sortup").PerformClick();
                    Assert.Equal(new[] { "c", "b", "a" }, Names(d));
                    Move(d, "a", "btn_up");
                    Assert.Equal(new[] { "c", "a", "b" }, Names(d));
                    Field<Button>(d, "btn_sortdown").PerformClick();
                    Assert.Equal(new[] { "a", "b", "c" }, Names(d));
                    Move(d, "a", "btn_down");
                    Assert.Equal(new[] { "b", "a", "c" }, Names(d));
                    Field<Button>(d, "btn_ok").PerformClick();
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            Assert.Equal(new[] { "b", "a", "c" }, Names(dialog));
            Assert.Equal("/a/", dialog.favoritesList.Items[1].SubItems[1].Text);
        }
    }
}
