/*
 * ToolEntry holds one saved entry, and its static Entries list is shared by the whole program;
 * ItemListDialog edits that list in place. The list box shows Entries in the same order, so a list
 * box index is an Entries index. Every add, edit, remove, clear or default move changes Entries
 * first, then SaveList refills the box, reselects a row and saves the settings. Apply stores the
 * selected entry for GetSelectedItem, and a double-click applies and closes the dialog with OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed class ToolEntry
{
    public string DisplayName = null;
    public string Description = null;
    public string ExecutablePath = null;
    public string Arguments = null;
    public string Checksum = null;
    public bool IsEnabled = false;
    public bool IsDefault = false;
    public bool IsInstalled = false;
    public bool IsHidden = false;
    public string Category = null;

    // all, the list
    public static System.Collections.Generic.List<ToolEntry> Entries = new System.Collections.Generic.List<ToolEntry>();
    // is loaded
    public static bool IsLoaded = false;

    public override string ToString()
    {
        // The list box shows this text for each entry.
        return DisplayName;
    }
}


public sealed partial class ItemListDialog : System.Windows.Forms.Form
{
    private ToolEntry selectedProfile;

    private System.Windows.Forms.Label lblProfile;
    private System.Windows.Forms.ListBox lsbProfiles;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnSetAsDef;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnApply;
    private System.ComponentModel.IContainer components = null;

    public ItemListDialog()
    {
        InitializeComponent();
        selectedProfile = null;
    }

    public ToolEntry GetSelectedItem()
    {
        return selectedProfile;
    }

    private void ItemListDialog_Load(object sender, System.EventArgs e)
    {
        this.Text = kControls.McMsg.MNU_NET_FTPLIST.Replace("&", string.Empty);
        this.lblProfile.Text = kControls.McMsg.LBL_FTPPROFILE + StringTable.Get(-2119117868);
        this.btnAdd.Text = kControls.McMsg.BTN_ADD;
        this.btnRemove.Text = kControls.McMsg.BTN_REMOVE;
        this.btnSetAsDef.Text = kControls.McMsg.BTN_DEFAULT;
        this.btnEdit.Text = kControls.McMsg.BTN_EDIT;
        FillList(0);
    }

    // the saved server profiles, the one at index selected
    private void FillList(int selected)
    {
        this.lsbProfiles.Items.Clear();
        foreach (ToolEntry entry in ToolEntry.Entries)
        {
            this.lsbProfiles.Items.Add(entry);
        }
        // An index outside the list, such as -1, leaves no row selected.
        if (selected >= 0 && selected < this.lsbProfiles.Items.Count)
        {
            this.lsbProfiles.SelectedIndex = selected;
        }
    }

    private void SaveList(int selected)
    {
        FillList(selected);
        try
        {
            // The list has already changed in memory; a failed save is only shown, not undone.
            AppSettings.Save();
        }
        catch (System.Exception ex)
        {
            kControls.ExMsgBox.Show(ex);
        }
    }

    private void btnAdd_Click(object sender, System.EventArgs e)
    {
        ServerProfileForm form = new ServerProfileForm();
        if (form.ShowDialog(this) == DialogResult.OK && form.GetProfile() != null)
        {
            ToolEntry.Entries.Add(form.GetProfile());
            // The new entry goes last, so with three entries it is selected at index 3.
            SaveList(ToolEntry.Entries.Count - 1);
        }
        form.Dispose();
    }

    private void btnEdit_Click(object sender, System.EventArgs e)
    {
        int index = this.lsbProfiles.SelectedIndex;
        if (index < 0)
        {
            return;
        }
        ServerProfileForm form = new ServerProfileForm();
        // The form starts from the selected entry; its result replaces that entry at the same
        // index, and cancelling keeps the old one.
        form.SetProfile(ToolEntry.Entries[index]);
        if (form.ShowDialog(this) == DialogResult.OK && form.GetProfile() != null)
        {
            ToolEntry.Entries[index] = form.GetProfile();
            SaveList(index);
        }
        form.Dispose();
    }

    private void btnRemove_Click(object sender, System.EventArgs e)
    {
        int index = this.lsbProfiles.SelectedIndex;
        if (index >= 0)
        {
            ToolEntry.Entries.RemoveAt(index);
            // Keeps a row near the removed one selected: removing index 2 of three leaves two
            // entries and selects index 1; removing the only entry gives -1 and no selection.
            SaveList(System.Math.Min(index, ToolEntry.Entries.Count - 1));
        }
    }

    private void btnClear_Click(object sender, System.EventArgs e)
    {
        // Removes every entry without asking and saves the empty list.
        ToolEntry.Entries.Clear();
        SaveList(-1);
    }

    // the default profile is the first one, selected when the list opens
    private void btnSetAsDef_Click(object sender, System.EventArgs e)
    {
        int index = this.lsbProfiles.SelectedIndex;
        // Index 0 is already first, so only a later row moves: [A, B, C] with C selected becomes
        // [C, A, B].
        if (index > 0)
        {
            ToolEntry entry = ToolEntry.Entries[index];
            ToolEntry.Entries.RemoveAt(index);
            ToolEntry.Entries.Insert(0, entry);
            SaveList(0);
        }
    }

    // the chosen profile connects the active pane
    private void btnApply_Click(object sender, System.EventArgs e)
    {
        // The as cast gives null when no row is selected, so GetSelectedItem then returns null.
        selectedProfile = this.lsbProfiles.SelectedItem as ToolEntry;
    }

    private void lsbProfiles_DoubleClick(object sender, System.EventArgs e)
    {
        if (this.lsbProfiles.SelectedItem != null)
        {
            // Stores the entry first; the OK result then closes the modal dialog.
            btnApply_Click(sender, e);
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
                components.Dispose();
        }
        base.Dispose( disposing );
    }
}
