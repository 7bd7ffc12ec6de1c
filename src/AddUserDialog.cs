/*
 * A modal form that collects a user or group name plus allow and deny choices for read, write and
 * full control. The name box and checkboxes are public so the caller can read them once the dialog
 * closes. The CheckedChanged handlers keep each right from being both allowed and denied. OK tries
 * several lookups in turn (current session user, local accounts and groups through WMI, a Windows
 * identity, then Active Directory) and stops at the first match. Only a match closes the form with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

public sealed class AddUserDialog : Form {
    private IContainer components;
    private Button buttonOk;
    private Button buttonCancel;
    private Label labelUserOrGroup;
    public TextBox UserNameBox;
    private GroupBox groupAllow;
    private GroupBox groupDeny;
    /// <summary>
    /// Checking a box in one column always clears the box for the same right in the other column,
    /// so after any click at most one of Allow or Deny is checked for each of read, write and full
    /// control.
    /// </summary>
    public CheckBox ReadAllowBox;
    public CheckBox WriteAllowBox;
    public CheckBox FullControlAllowBox;
    public CheckBox ReadDenyBox;
    public CheckBox WriteDenyBox;
    public CheckBox FullControlDenyBox;

    public AddUserDialog() {
        InitializeComponent();
    }
    protected override void Dispose(bool dispose) {
        if (dispose && components != null) {
            components.Dispose();
        }
        base.Dispose(dispose);
    }

    private void InitializeComponent() {
        this.buttonOk=new Button();
        this.buttonCancel=new Button();
        this.labelUserOrGroup=new Label();
        this.UserNameBox=new TextBox();
        this.groupAllow=new GroupBox();
        this.ReadAllowBox=new CheckBox();
        this.WriteAllowBox=new CheckBox();
        this.FullControlAllowBox=new CheckBox();
        this.groupDeny=new GroupBox();
        this.ReadDenyBox=new CheckBox();
        this.WriteDenyBox=new CheckBox();
        this.FullControlDenyBox=new CheckBox();
        this.groupAllow.SuspendLayout();
        this.groupDeny.SuspendLayout();
        this.SuspendLayout();
        //
        // buttonOk
        //
        this.buttonOk.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonOk.Location=new System.Drawing.Point(196, 154);
        this.buttonOk.Name="buttonOk";
        this.buttonOk.Size=new System.Drawing.Size(75, 23);
        this.buttonOk.TabIndex=4;
        this.buttonOk.Text="&OK";
        this.buttonOk.UseVisualStyleBackColor=true;
        this.buttonOk.Click+=new System.EventHandler(this.buttonOk_Click);
        //
        // buttonCancel
        //
        this.buttonCancel.Anchor=((AnchorStyles)((AnchorStyles.Bottom|AnchorStyles.Right)));
        this.buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
        this.buttonCancel.Location=new System.Drawing.Point(277, 154);
        this.buttonCancel.Name="buttonCancel";
        this.buttonCancel.Size=new System.Drawing.Size(75, 23);
        this.buttonCancel.TabIndex=3;
        this.buttonCancel.Text="C&ANCEL";
        this.buttonCancel.UseVisualStyleBackColor=true;
        //
        // labelUserOrGroup
        //
        this.labelUserOrGroup.AutoSize=true;
        this.labelUserOrGroup.Location=new System.Drawing.Point(12, 9);
        this.labelUserOrGroup.Name="labelUserOrGroup";
        this.labelUserOrGroup.Size=new System.Drawing.Size(151, 13);
        this.labelUserOrGroup.TabIndex=8;
        this.labelUserOrGroup.Text="User or group name:";
        //
        // UserNameBox
        //
        this.UserNameBox.Location=new System.Drawing.Point(15, 25);
        this.UserNameBox.Name="textUserOrGroup";
        this.UserNameBox.Size=new System.Drawing.Size(334, 20);
        this.UserNameBox.TabIndex=0;
        //
        // groupAllow
        //
        this.groupAllow.Controls.Add(this.ReadAllowBox);
        this.groupAllow.Controls.Add(this.WriteAllowBox);
        this.groupAllow.Controls.Add(this.FullControlAllowBox);
        this.groupAllow.Location=new System.Drawing.Point(15, 51);
        this.groupAllow.Name="groupAllow";
        this.groupAllow.Size=new System.Drawing.Size(163, 92);
        this.groupAllow.TabIndex=19;
        this.groupAllow.TabStop=false;
        this.groupAllow.Text="Allow";
        //
        // ReadAllowBox
        //
        this.ReadAllowBox.AutoSize=true;
        this.ReadAllowBox.Location=new System.Drawing.Point(6, 65);
        this.ReadAllowBox.Name="checkAllowRead";
        this.ReadAllowBox.Size=new System.Drawing.Size(59, 17);
        this.ReadAllowBox.TabIndex=20;
        this.ReadAllowBox.Text="Read";
        this.ReadAllowBox.UseVisualStyleBackColor=true;
        this.ReadAllowBox.CheckedChanged+=new System.EventHandler(this.checkAllowRead_CheckedChanged);
        //
        // WriteAllowBox
        //
        this.WriteAllowBox.AutoSize=true;
        this.WriteAllowBox.Location=new System.Drawing.Point(6, 42);
        this.WriteAllowBox.Name="checkAllowWrite";
        this.WriteAllowBox.Size=new System.Drawing.Size(52, 17);
        this.WriteAllowBox.TabIndex=19;
        this.WriteAllowBox.Text="Write";
        this.WriteAllowBox.UseVisualStyleBackColor=true;
        this.WriteAllowBox.CheckedChanged+=new System.EventHandler(this.checkAllowWrite_CheckedChanged);
        //
        // FullControlAllowBox
        //
        this.FullControlAllowBox.AutoSize=true;
        this.FullControlAllowBox.Location=new System.Drawing.Point(6, 19);
        this.FullControlAllowBox.Name="checkAllowFull";
        this.FullControlAllowBox.Size=new System.Drawing.Size(96, 17);
        this.FullControlAllowBox.TabIndex=18;
        this.FullControlAllowBox.Text="Full Control";
        this.FullControlAllowBox.UseVisualStyleBackColor=true;
        this.FullControlAllowBox.CheckedChanged+=new System.EventHandler(this.checkAllowFull_CheckedChanged);
        //
        // groupDeny
        //
        this.groupDeny.Controls.Add(this.ReadDenyBox);
        this.groupDeny.Controls.Add(this.WriteDenyBox);
        this.groupDeny.Controls.Add(this.FullControlDenyBox);
        this.groupDeny.Location=new System.Drawing.Point(184, 51);
        this.groupDeny.Name="groupDeny";
        this.groupDeny.Size=new System.Drawing.Size(165, 92);
        this.groupDeny.TabIndex=21;
        this.groupDeny.TabStop=false;
        this.groupDeny.Text="Deny";
        //
        // ReadDenyBox
        //
        this.ReadDenyBox.AutoSize=true;
        this.ReadDenyBox.Location=new System.Drawing.Point(6, 65);
        this.ReadDenyBox.Name="checkDenyRead";
        this.ReadDenyBox.Size=new System.Drawing.Size(59, 17);
        this.ReadDenyBox.TabIndex=20;
        this.ReadDenyBox.Text="Read";
        this.ReadDenyBox.UseVisualStyleBackColor=true;
        this.ReadDenyBox.CheckedChanged+=new System.EventHandler(this.checkDenyRead_CheckedChanged);
        //
        // WriteDenyBox
        //
        this.WriteDenyBox.AutoSize=true;
        this.WriteDenyBox.Location=new System.Drawing.Point(6, 42);
        this.WriteDenyBox.Name="checkDenyWrite";
        this.WriteDenyBox.Size=new System.Drawing.Size(52, 17);
        this.WriteDenyBox.TabIndex=19;
        this.WriteDenyBox.Text="Write";
        this.WriteDenyBox.UseVisualStyleBackColor=true;
        this.WriteDenyBox.CheckedChanged+=new System.EventHandler(this.checkDenyWrite_CheckedChanged);
        //
        // FullControlDenyBox
        //
        this.FullControlDenyBox.AutoSize=true;
        this.FullControlDenyBox.Location=new System.Drawing.Point(6, 19);
        this.FullControlDenyBox.Name="checkDenyFull";
        this.FullControlDenyBox.Size=new System.Drawing.Size(96, 17);
        this.FullControlDenyBox.TabIndex=18;
        this.FullControlDenyBox.Text="Full Control";
        this.FullControlDenyBox.UseVisualStyleBackColor=true;
        this.FullControlDenyBox.CheckedChanged+=new System.EventHandler(this.checkDenyFull_CheckedChanged);
        //
        // dsPermissions
        //
        this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize=new System.Drawing.Size(364, 189);
        this.Controls.Add(this.groupDeny);
        this.Controls.Add(this.groupAllow);
        this.Controls.Add(this.UserNameBox);
        this.Controls.Add(this.labelUserOrGroup);
        this.Controls.Add(this.buttonOk);
        this.Controls.Add(this.buttonCancel);
        this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox=false;
        this.MinimizeBox=false;
        this.Name="dsPermissions";
        this.ShowInTaskbar=false;
        this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text="Add User Permissions";
        this.Load+=new System.EventHandler(this.dsPermissions_Load);
        this.groupAllow.ResumeLayout(false);
        this.groupAllow.PerformLayout();
        this.groupDeny.ResumeLayout(false);
        this.groupDeny.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    /// <summary>
    /// Setting Checked raises the target box's own CheckedChanged, so WriteDenyBox turning on runs
    /// its handler and clears WriteAllowBox again, which is harmless. Unchecking full control does
    /// nothing, and write and read stay checked.
    /// </summary>
    private void checkDenyFull_CheckedChanged(object sender, EventArgs e) {
        if (FullControlDenyBox.Checked) {
            WriteDenyBox.Checked=true;
            ReadDenyBox.Checked=true;
            FullControlAllowBox.Checked=false;
            WriteAllowBox.Checked=false;
            ReadAllowBox.Checked=false;
        }
    }
    /// <summary>
    /// This mirrors checkDenyFull_CheckedChanged: allow full control implies allow write and read
    /// and clears every deny box. Unchecking it leaves the others as they are.
    /// </summary>
    private void checkAllowFull_CheckedChanged(object sender, EventArgs e) {
        if (FullControlAllowBox.Checked) {
            WriteAllowBox.Checked=true;
            ReadAllowBox.Checked=true;
            FullControlDenyBox.Checked=false;
            WriteDenyBox.Checked=false;
            ReadDenyBox.Checked=false;
        }
    }
    /// <summary>
    /// Deny write does not imply deny read, so a right can be denied for writing while reading
    /// stays allowed.
    /// </summary>
    private void checkDenyWrite_CheckedChanged(object sender, EventArgs e) {
        if (WriteDenyBox.Checked) {
            WriteAllowBox.Checked=false;
        }
    }
    /// <summary>
    /// Allow write implies allow read. Setting ReadAllowBox also runs
    /// checkAllowRead_CheckedChanged, which clears ReadDenyBox a second time.
    /// </summary>
    private void checkAllowWrite_CheckedChanged(object sender, EventArgs e) {
        if (WriteAllowBox.Checked) {
            ReadAllowBox.Checked=true;
            WriteDenyBox.Checked=false;
            ReadDenyBox.Checked=false;
        }
    }
    private void checkDenyRead_CheckedChanged(object sender, EventArgs e) {
        if (ReadDenyBox.Checked) {
            ReadAllowBox.Checked=false;
        }
    }
    private void checkAllowRead_CheckedChanged(object sender, EventArgs e) {
        if (ReadAllowBox.Checked) {
            ReadDenyBox.Checked=false;
        }
    }
    /// <summary>
    /// The name comparisons are case-insensitive through ToLower. Each lookup runs only while ok is
    /// still false. An exception inside a lookup is swallowed and leaves ok false, so the next
    /// lookup still runs.
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e) {
        bool ok = false;
        string uname = SessionInfo.CurrentUserName;
        if (uname.ToLower()==UserNameBox.Text.ToLower()) {
            ok=true;
        }
        if (!ok) {
            // Enumerates every Win32_UserAccount instance and compares its Name property with the
            // typed text.
            SelectQuery sq = new SelectQuery("Win32_UserAccount");
            try {
                ManagementObjectSearcher mos = new ManagementObjectSearcher(sq);
                foreach (ManagementObject mo in mos.Get()) {
                    if (UserNameBox.Text.ToLower()==((string)mo["Name"]).ToLower()) {
                        ok=true;
                        break;
                    }
                }
            } catch {
                ok=false;
            }
        }

        if (!ok) {
            SelectQuery sq = new SelectQuery("Win32_Group");
            try {
                ManagementObjectSearcher mos = new ManagementObjectSearcher(sq);
                foreach (ManagementObject mo in mos.Get()) {
                    if (UserNameBox.Text.ToLower()==((string)mo["Name"]).ToLower()) {
                        ok=true;
                        break;
                    }
                }
            } catch {
                ok=false;
            }
        }
        if (!ok) {
            try {
                // The constructed identity is discarded. Only the absence of an exception counts
                // as a match.
                new WindowsIdentity(UserNameBox.Text);
                ok=true;
            } catch {
                ok=false;
            }
        }
        if (!ok) {
            // Try again in Active Directory
            try {
                using (DirectoryEntry entry = new DirectoryEntry()) {
                    entry.Username=UserNameBox.Text;

                    DirectorySearcher search = new DirectorySearcher(entry);
                    // Escapes LDAP filter metacharacters, with the backslash replaced first so the
                    // later escapes are not escaped again. For example, "a(b)" becomes "a\28b\29"
                    // and "x*" becomes "x\2a". Only sAMAccountName is matched.
                    search.Filter="(&(objectClass=User)(sAMAccountName="+UserNameBox.Text.Replace("\\","\\5c").Replace("*","\\2a").Replace("(","\\28").Replace(")","\\29")+"))";
                    try {
                        // FindOne returns null when no object matches, which leaves ok false.
                        ok=search.FindOne()!=null;
                    } catch (Exception) {
                        ok=false;

                        // Runs only when the user search throws. It accepts the text if it equals
                        // a domain entry's name with "DC=" removed, so typed "corp" matches an
                        // entry named "DC=corp".
                        try {
                            DirectoryEntry rootEntry = new DirectoryEntry();
                            DirectorySearcher searcher = new DirectorySearcher(rootEntry);
                            searcher.Filter="(objectClass=Domain)";
                            foreach (SearchResult res in searcher.FindAll()) {
                                DirectoryEntry de = res.GetDirectoryEntry();
                                if (de.Name.StartsWith("DC="))
                                {
                                    string theName = de.Name.Replace("DC=", string.Empty);
                                    if (theName.ToLower() == UserNameBox.Text.ToLower()) ok=true;
                                }
                            }
                        } catch {
                            ok=false;
                        }
                    }
                }
            } catch {
                ok=false;
            }
        }


        // buttonOk has no DialogResult of its own, so the form stays open on failure and the user
        // can correct the name.
        if (ok) {
            DialogResult=DialogResult.OK;
            Close();
        } else {
            kControls.ExMsgBox.Show(kControls.McMsg.MSG_NOUSERINAD, true);
        }
    }
    /// <summary>
    /// Replaces the designer captions with kControls.McMsg texts. The colon on the label is
    /// appended here.
    /// </summary>
    private void dsPermissions_Load(object sender, EventArgs e) {
        this.Text=kControls.McMsg.LBL_ADDUSER;
        labelUserOrGroup.Text=kControls.McMsg.LBL_USERORGROUPNAME+":";
        groupAllow.Text=kControls.McMsg.LBL_ALLOW;
        groupDeny.Text=kControls.McMsg.LBL_DENY;
        FullControlAllowBox.Text=kControls.McMsg.LBL_FULLCONTROL;
        WriteAllowBox.Text=kControls.McMsg.LBL_WRITE;
        ReadAllowBox.Text=kControls.McMsg.LBL_READ;
        FullControlDenyBox.Text=kControls.McMsg.LBL_FULLCONTROL;
        WriteDenyBox.Text=kControls.McMsg.LBL_WRITE;
        ReadDenyBox.Text=kControls.McMsg.LBL_READ;
        buttonCancel.Text=kControls.McMsg.BTN_CANCEL;
        buttonOk.Text=kControls.McMsg.BTN_OK;
    }
}
