/*
 * Collects the settings for sharing a folder and turns the chosen permissions into a WMI security
 * descriptor. The path, share name, comment and user limit sit in public controls that this class
 * only lays out and labels. Each permission row comes from AddUserDialog and keeps its allow and
 * deny access masks in its Tag. ShareAccess reads those rows back and builds one Win32_ACE per
 * non-zero mask through CreateAce. On Load the designer texts are replaced with strings from
 * kControls.McMsg.
 */
using System;
using System.Drawing;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

/// <summary>
/// Share a folder: share name, description, user limit and the permissions of users and groups
/// (added with AddUserDialog). Also gives the name of the logged-on user.
/// </summary>
public sealed class SessionInfo : Form
{
    /// <summary>
    /// These are the three access levels the dialog offers. Mask produces only these values or 0,
    /// and MaskText names only these.
    /// </summary>
    private const uint ReadMask = 0x1200A9;
    private const uint WriteMask = 0x1301BF;
    private const uint FullControlMask = 0x1F01FF;

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label pathLabel;
    private System.Windows.Forms.Label shareNameLabel;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.Label maxUsersLabel;
    private System.Windows.Forms.ListView permissionListView;
    private System.Windows.Forms.ColumnHeader userColumn;
    private System.Windows.Forms.ColumnHeader allowColumn;
    private System.Windows.Forms.ColumnHeader denyColumn;
    private System.Windows.Forms.Button btnAddUser;
    private System.Windows.Forms.Button btnRemoveUser;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.TextBox PathBox;
    public System.Windows.Forms.TextBox ShareNameBox;
    public System.Windows.Forms.TextBox DescriptionBox;
    public System.Windows.Forms.NumericUpDown MaxUsersBox;

    public SessionInfo()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Name of the logged-on user.
    /// </summary>
    public static string CurrentUserName
    {
        get { return Environment.UserName; }
    }

    /// <summary>
    /// The share's permissions as a Win32_SecurityDescriptor, or null (the system's default) when none were added.
    /// </summary>
    public ManagementBaseObject ShareAccess
    {
        get
        {
            if ( permissionListView.Items.Count == 0 )
            {
                return null;
            }
            System.Collections.Generic.List<ManagementObject> aces = new System.Collections.Generic.List<ManagementObject>();
            foreach ( ListViewItem item in permissionListView.Items )
            {
                // Each Tag is the two-element array set in btnAddUser_Click, with the allow mask
                // at index 0 and the deny mask at index 1; a zero mask adds no entry.
                uint[] masks = (uint[]) item.Tag;
                if ( masks[0] != 0 )
                {
                    aces.Add( CreateAce( item.Text, masks[0], 0 ) );
                }
                // Each deny entry is inserted at index 0, so deny entries end up ahead of all
                // allow entries and in reverse row order. For example, row A (allow and deny) then
                // row B (deny only) give [deny B, deny A, allow A].
                if ( masks[1] != 0 )
                {
                    // deny entries first, in the order Windows keeps: an allow entry read before a deny grants its rights past the deny
                    aces.Insert( 0, CreateAce( item.Text, masks[1], 1 ) );
                }
            }
            // The descriptor, the trustees and the ACEs are only built in memory here; this class
            // does not apply them to any share.
            ManagementObject descriptor = new ManagementClass( "Win32_SecurityDescriptor" ).CreateInstance();
            descriptor["ControlFlags"] = 4;
            descriptor["DACL"] = aces.ToArray();
            return descriptor;
        }
    }

    /// <summary>
    /// Resolves account to its SID with NTAccount.Translate, which throws
    /// IdentityNotMappedException for a name Windows cannot resolve, so ShareAccess throws for such
    /// a row. The SID's binary form and the name go into a Win32_Trustee, which the Win32_ACE
    /// carries with the mask. ShareAccess passes aceType 0 for allow entries and 1 for deny
    /// entries.
    /// </summary>
    static ManagementObject CreateAce( string account, uint mask, uint aceType )
    {
        SecurityIdentifier sid = (SecurityIdentifier) new NTAccount( account ).Translate( typeof( SecurityIdentifier ) );
        byte[] sidBytes = new byte[sid.BinaryLength];
        sid.GetBinaryForm( sidBytes, 0 );
        ManagementObject trustee = new ManagementClass( "Win32_Trustee" ).CreateInstance();
        trustee["Name"] = account;
        trustee["SID"] = sidBytes;
        ManagementObject ace = new ManagementClass( "Win32_ACE" ).CreateInstance();
        ace["AccessMask"] = mask;
        ace["AceFlags"] = 3;
        ace["AceType"] = aceType;
        ace["Trustee"] = trustee;
        return ace;
    }

    /// <summary>
    /// Takes the strongest checked level: full control wins over write, and write over read. So
    /// read and write both checked give WriteMask, and nothing checked gives 0.
    /// </summary>
    static uint Mask( bool read, bool write, bool fullControl )
    {
        if ( fullControl )
        {
            return FullControlMask;
        }
        if ( write )
        {
            return WriteMask;
        }
        return read ? ReadMask : 0;
    }

    /// <summary>
    /// Inverse of Mask for its three levels; 0 yields an empty string, so an unset allow or deny
    /// column stays blank.
    /// </summary>
    static string MaskText( uint mask )
    {
        if ( mask == FullControlMask )
        {
            return kControls.McMsg.LBL_FULLCONTROL;
        }
        if ( mask == WriteMask )
        {
            return kControls.McMsg.LBL_WRITE;
        }
        return mask == ReadMask ? kControls.McMsg.LBL_READ : string.Empty;
    }

    void SessionInfo_Load( object sender, EventArgs e )
    {
        // The menu text is reused as the title with its "&" mnemonic markers removed; the labels
        // get a colon appended.
        Text = kControls.McMsg.MNU_NET_SHARECURRDIR.Replace( "&", string.Empty );
        pathLabel.Text = kControls.McMsg.LBL_PATH + ":";
        shareNameLabel.Text = kControls.McMsg.LBL_SHARE + ":";
        descriptionLabel.Text = kControls.McMsg.LBL_COMMENT + ":";
        userColumn.Text = kControls.McMsg.LBL_USERORGROUPNAME;
        allowColumn.Text = kControls.McMsg.LBL_ALLOW;
        denyColumn.Text = kControls.McMsg.LBL_DENY;
        btnAddUser.Text = kControls.McMsg.BTN_ADD;
        btnRemoveUser.Text = kControls.McMsg.BTN_REMOVE;
        btnOK.Text = kControls.McMsg.BTN_OK;
        btnCancel.Text = kControls.McMsg.BTN_CANCEL;
    }

    void btnAddUser_Click( object sender, EventArgs e )
    {
        AddUserDialog dialog = new AddUserDialog();
        if ( dialog.ShowDialog( this ) == DialogResult.OK )
        {
            uint allow = Mask( dialog.ReadAllowBox.Checked, dialog.WriteAllowBox.Checked, dialog.FullControlAllowBox.Checked );
            uint deny = Mask( dialog.ReadDenyBox.Checked, dialog.WriteDenyBox.Checked, dialog.FullControlDenyBox.Checked );
            ListViewItem item = new ListViewItem( dialog.UserNameBox.Text );
            item.SubItems.Add( MaskText( allow ) );
            item.SubItems.Add( MaskText( deny ) );
            // ShareAccess casts this array back, so the Tag layout here and there must change
            // together.
            item.Tag = new uint[] { allow, deny };
            permissionListView.Items.Add( item );
        }
    }

    void btnRemoveUser_Click( object sender, EventArgs e )
    {
        foreach ( ListViewItem item in permissionListView.SelectedItems )
        {
            permissionListView.Items.Remove( item );
        }
    }

    protected override void Dispose( bool disposing )
    {
        if ( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer layout. OK and Cancel carry their DialogResult and are the form's AcceptButton and
    /// CancelButton, so Enter and Esc close it. PathBox is read-only, and MaxUsersBox accepts 1 to
    /// 16777216, starting at 4.
    /// </summary>
    private void InitializeComponent()
    {
        this.pathLabel = new System.Windows.Forms.Label();
        this.PathBox = new System.Windows.Forms.TextBox();
        this.shareNameLabel = new System.Windows.Forms.Label();
        this.ShareNameBox = new System.Windows.Forms.TextBox();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.DescriptionBox = new System.Windows.Forms.TextBox();
        this.maxUsersLabel = new System.Windows.Forms.Label();
        this.MaxUsersBox = new System.Windows.Forms.NumericUpDown();
        this.permissionListView = new System.Windows.Forms.ListView();
        this.userColumn = new System.Windows.Forms.ColumnHeader();
        this.allowColumn = new System.Windows.Forms.ColumnHeader();
        this.denyColumn = new System.Windows.Forms.ColumnHeader();
        this.btnAddUser = new System.Windows.Forms.Button();
        this.btnRemoveUser = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.MaxUsersBox)).BeginInit();
        this.SuspendLayout();
        // 
        // pathLabel
        // 
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new System.Drawing.Point(12, 9);
        this.pathLabel.Name = "pathLabel";
        this.pathLabel.Size = new System.Drawing.Size(32, 13);
        this.pathLabel.TabIndex = 0;
        this.pathLabel.Text = "Path:";
        // 
        // PathBox
        // 
        this.PathBox.Location = new System.Drawing.Point(15, 25);
        this.PathBox.Name = "PathBox";
        this.PathBox.ReadOnly = true;
        this.PathBox.Size = new System.Drawing.Size(380, 20);
        this.PathBox.TabIndex = 1;
        // 
        // shareNameLabel
        // 
        this.shareNameLabel.AutoSize = true;
        this.shareNameLabel.Location = new System.Drawing.Point(12, 54);
        this.shareNameLabel.Name = "shareNameLabel";
        this.shareNameLabel.Size = new System.Drawing.Size(68, 13);
        this.shareNameLabel.TabIndex = 2;
        this.shareNameLabel.Text = "Share name:";
        // 
        // ShareNameBox
        // 
        this.ShareNameBox.Location = new System.Drawing.Point(15, 70);
        this.ShareNameBox.Name = "ShareNameBox";
        this.ShareNameBox.Size = new System.Drawing.Size(240, 20);
        this.ShareNameBox.TabIndex = 3;
        // 
        // maxUsersLabel
        // 
        this.maxUsersLabel.AutoSize = true;
        this.maxUsersLabel.Location = new System.Drawing.Point(272, 54);
        this.maxUsersLabel.Name = "maxUsersLabel";
        this.maxUsersLabel.Size = new System.Drawing.Size(60, 13);
        this.maxUsersLabel.TabIndex = 4;
        this.maxUsersLabel.Text = "User limit:";
        // 
        // MaxUsersBox
        // 
        this.MaxUsersBox.Location = new System.Drawing.Point(275, 70);
        this.MaxUsersBox.Maximum = new decimal(new int[] {
        16777216,
        0,
        0,
        0});
        this.MaxUsersBox.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.MaxUsersBox.Name = "MaxUsersBox";
        this.MaxUsersBox.Size = new System.Drawing.Size(120, 20);
        this.MaxUsersBox.TabIndex = 5;
        this.MaxUsersBox.Value = new decimal(new int[] {
        4,
        0,
        0,
        0});
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.Location = new System.Drawing.Point(12, 99);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Size = new System.Drawing.Size(54, 13);
        this.descriptionLabel.TabIndex = 6;
        this.descriptionLabel.Text = "Comment:";
        // 
        // DescriptionBox
        // 
        this.DescriptionBox.Location = new System.Drawing.Point(15, 115);
        this.DescriptionBox.Name = "DescriptionBox";
        this.DescriptionBox.Size = new System.Drawing.Size(380, 20);
        this.DescriptionBox.TabIndex = 7;
        // 
        // permissionListView
        // 
        this.permissionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.userColumn,
        this.allowColumn,
        this.denyColumn});
        this.permissionListView.FullRowSelect = true;
        this.permissionListView.HideSelection = false;
        this.permissionListView.Location = new System.Drawing.Point(15, 146);
        this.permissionListView.Name = "permissionListView";
        this.permissionListView.Size = new System.Drawing.Size(299, 120);
        this.permissionListView.TabIndex = 8;
        this.permissionListView.UseCompatibleStateImageBehavior = false;
        this.permissionListView.View = System.Windows.Forms.View.Details;
        // 
        // userColumn
        // 
        this.userColumn.Text = "User or group";
        this.userColumn.Width = 140;
        // 
        // allowColumn
        // 
        this.allowColumn.Text = "Allow";
        this.allowColumn.Width = 75;
        // 
        // denyColumn
        // 
        this.denyColumn.Text = "Deny";
        this.denyColumn.Width = 75;
        // 
        // btnAddUser
        // 
        this.btnAddUser.Location = new System.Drawing.Point(320, 146);
        this.btnAddUser.Name = "btnAddUser";
        this.btnAddUser.Size = new System.Drawing.Size(75, 23);
        this.btnAddUser.TabIndex = 9;
        this.btnAddUser.Text = "Add";
        this.btnAddUser.UseVisualStyleBackColor = true;
        this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
        // 
        // btnRemoveUser
        // 
        this.btnRemoveUser.Location = new System.Drawing.Point(320, 175);
        this.btnRemoveUser.Name = "btnRemoveUser";
        this.btnRemoveUser.Size = new System.Drawing.Size(75, 23);
        this.btnRemoveUser.TabIndex = 10;
        this.btnRemoveUser.Text = "Remove";
        this.btnRemoveUser.UseVisualStyleBackColor = true;
        this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(239, 280);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 11;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(320, 280);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 12;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // SessionInfo
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(407, 315);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnRemoveUser);
        this.Controls.Add(this.btnAddUser);
        this.Controls.Add(this.permissionListView);
        this.Controls.Add(this.DescriptionBox);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.MaxUsersBox);
        this.Controls.Add(this.maxUsersLabel);
        this.Controls.Add(this.ShareNameBox);
        this.Controls.Add(this.shareNameLabel);
        this.Controls.Add(this.PathBox);
        this.Controls.Add(this.pathLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SessionInfo";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Share";
        this.Load += new System.EventHandler(this.SessionInfo_Load);
        ((System.ComponentModel.ISupportInitialize)(this.MaxUsersBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
