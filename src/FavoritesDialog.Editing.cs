/*
 * Handles the editing behaviour of a two-column favourites list, with the name as item text and
 * the path as subitem 1. Rows are added with AddFavorite. On Load, InitForm localizes the
 * captions, then selects and focuses the first row. Buttons remove the selected rows, give the
 * focused row a new folder through a browser, move it one place up or down, or switch the list to
 * ascending or descending sort. The ListView's rows are the only state. A manual move sets Sorting
 * to None, which drops any sort chosen before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public partial class FavoritesDialog : Form
{
    private void InitForm(object sender, EventArgs e)
    {
        SetText();

        // With an empty list nothing is selected, and the list only gets focus.
        if (favoritesList.Items != null && favoritesList.Items.Count > 0)
        {
            favoritesList.Items[0].Selected = true;
            favoritesList.Items[0].Focused = true;
            favoritesList.Items[0].EnsureVisible();
        }
        favoritesList.Focus();
    }

    //Set Localisation
    private void SetText()
    {
        this.Text = kControls.McMsg.LBL_MANAGEFAVLIST;
        this.btn_edit.Text = kControls.McMsg.BTN_EDIT;
        this.btn_remove.Text = kControls.McMsg.BTN_REMOVE;
        this.btn_up.Text = kControls.McMsg.BTN_UP;
        this.btn_down.Text = kControls.McMsg.BTN_DOWN;
        this.btn_sortdown.Text = kControls.McMsg.BTN_SORTAZ;
        this.btn_sortup.Text = kControls.McMsg.BTN_SORTZA;
        this.btn_cancel.Text = kControls.McMsg.BTN_CANCEL;
        this.btn_ok.Text = kControls.McMsg.BTN_OK;

        // Headers are renamed only when both the name and path columns exist.
        if (favoritesList != null && favoritesList.Columns.Count >= 2)
        {
            favoritesList.Columns[0].Text = kControls.McMsg.LBL_NAME;
            favoritesList.Columns[1].Text = kControls.McMsg.LBL_PATH;
        }
    }

    //Add item to listview
    public void AddFavorite(string itemname, string itempath)
    {
        // Putting the path in subitem 1 matches the index that the edit and move handlers read.
        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(itemname);
        item.SubItems.Add(itempath);
        favoritesList.Items.Add(item);
    }

    private void BtnRemove_Click(object sender, System.EventArgs e)
    {
        if (favoritesList.SelectedItems != null)
        {
            foreach (System.Windows.Forms.ListViewItem item in favoritesList.SelectedItems)
            {
                favoritesList.Items.Remove(item);
            }
        }
    }

    private void BtnEdit_Click(object sender, EventArgs e)
    {
        // A focused row with a path subitem is required, and rows from AddFavorite always have
        // one.
        if (favoritesList.FocusedItem != null && favoritesList.FocusedItem.SubItems != null && favoritesList.FocusedItem.SubItems.Count > 1)
        {
            System.Windows.Forms.FolderBrowserDialog browse = new System.Windows.Forms.FolderBrowserDialog();
            browse.Description = kControls.McMsg.LBL_SHOWNEWLOC + Application.ProductName + ")";
            browse.SelectedPath = FileUtils.TrimTrailingSlash(favoritesList.FocusedItem.SubItems[1].Text);
            if (browse.ShowDialog() == DialogResult.OK)
            {
                // GetFileName returns the part after the last separator, e.g. "Projects" for
                // "C:\Data\Projects", and an empty string when the path ends in a separator, so
                // the trailing slash is trimmed first. The stored path gets a trailing slash
                // added.
                favoritesList.FocusedItem.Text = System.IO.Path.GetFileName(FileUtils.TrimTrailingSlash(browse.SelectedPath));
                favoritesList.FocusedItem.SubItems[1].Text = FileUtils.AddTrailingSlash(browse.SelectedPath);
            }
            // The browser is disposed whether or not the user confirmed.
            browse.Dispose();
        }
    }

    private void BtnUp_Click(object sender, EventArgs e)
    {
        if (favoritesList.FocusedItem != null && favoritesList.FocusedItem.SubItems != null && favoritesList.FocusedItem.SubItems.Count > 1)
        {
            int i = favoritesList.FocusedItem.Index;
            // Row 0 cannot move up.
            if (i > 0)
            {
                int j = i - 1;
                // Only the text and path are copied to the new row; other properties of the old
                // row are not kept.
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(favoritesList.FocusedItem.Text);
                item.SubItems.Add(favoritesList.FocusedItem.SubItems[1].Text);
                // sorting stops, so that the moved item keeps the place it is put in
                favoritesList.Sorting = System.Windows.Forms.SortOrder.None;
                favoritesList.Items.Remove(favoritesList.FocusedItem);
                // For rows A,B,C with C focused (i=2): removing C leaves A,B, and inserting at 1
                // gives A,C,B.
                favoritesList.Items.Insert(j, item);
                if (favoritesList.Items != null && favoritesList.Items.Count > 0)
                {
                    // Reselecting the moved row lets repeated clicks keep moving the same entry.
                    favoritesList.Items[j].Selected = true;
                    favoritesList.Items[j].Focused = true;
                    favoritesList.Items[j].EnsureVisible();
                }
            }
        }
        favoritesList.Focus();
    }

    private void BtnDown_Click(object sender, EventArgs e)
    {
        if (favoritesList.FocusedItem != null && favoritesList.FocusedItem.SubItems != null && favoritesList.FocusedItem.SubItems.Count > 1)
        {
            int i = favoritesList.FocusedItem.Index;
            // The last row cannot move down.
            if (i < (favoritesList.Items.Count - 1))
            {
                int j = i + 1;
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(favoritesList.FocusedItem.Text);
                item.SubItems.Add(favoritesList.FocusedItem.SubItems[1].Text);
                // sorting stops, so that the moved item keeps the place it is put in
                favoritesList.Sorting = System.Windows.Forms.SortOrder.None;
                favoritesList.Items.Remove(favoritesList.FocusedItem);
                // For rows A,B,C with A focused (i=0): removing A leaves B,C, and inserting at 1
                // gives B,A,C. Index i+1 stays valid after the removal because i was below
                // Count-1.
                favoritesList.Items.Insert(j, item);
                if (favoritesList.Items != null && favoritesList.Items.Count > 0)
                {
                    favoritesList.Items[j].Selected = true;
                    favoritesList.Items[j].Focused = true;
                    favoritesList.Items[j].EnsureVisible();
                }
            }
        }
        favoritesList.Focus();
    }

    private void BtnSortdown_Click(object sender, EventArgs e)
    {
        // Rows are ordered by item text, the name column. The mode stays set, so later inserts
        // keep that order until Up or Down resets it.
        favoritesList.Sorting = System.Windows.Forms.SortOrder.Ascending;
        favoritesList.Focus();
    }

    private void BtnSortup_Click(object sender, EventArgs e)
    {
        // Reverse of the A-Z button: rows are ordered by name from Z to A until Up or Down resets
        // Sorting.
        favoritesList.Sorting = System.Windows.Forms.SortOrder.Descending;
        favoritesList.Focus();
    }
}
