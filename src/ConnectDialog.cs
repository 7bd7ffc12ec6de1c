/*
 * Shows a dialog that collects connection choices: a connection text picked from
 * AppSettings.RecentConnections, plus anonymous, SSL, keep-alive and proxy options and a proxy
 * chosen from AppSettings.Proxies. On Load, localized captions are applied, the proxy list is
 * filled and the stored SelectedProxy restored, and the proxy checkbox is set from
 * ActiveOptions.UseProxy. Picking a proxy writes its index to AppSettings.SelectedProxy at once,
 * not on OK. The public control fields expose the user's choices, and OK and Cancel close the form
 * through their DialogResult values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed class ConnectDialog : Form
{
    public ConnectDialog()
    {
        InitializeComponent();
    }

    private void ConnectDialog_Load(object sender, EventArgs e)
    {
        SetText();
        // Setting proxyCheck.Checked below raises CheckedChanged, which enables the picker and
        // edit button; both start disabled.
        PopulateComboWithProxies();

        //if user was last time using a proxy, check the checkbox
        if (AppSettings.ActiveOptions.UseProxy == true)
        { proxyCheck.Checked = true; }

        //Fill in the listbox with previously used connection strings
        foreach (string item in AppSettings.RecentConnections)
        {
            // Items keep the order of AppSettings.RecentConnections, and none is preselected.
            this.nameCombo.Items.Add(item);
        }

        //Focus the connection box
        this.nameCombo.Focus();
        return;
    }

    private void SetText()
    {
        //Localisation
        this.Text = kControls.McMsg.LBL_NEWCONNECTION;
        // The caption joins the localized prefix, the product name and a closing parenthesis.
        this.lb_connect.Text = kControls.McMsg.LBL_CONNECTWITH + Application.ProductName + ")";
        this.anonymousCheck.Text = kControls.McMsg.LBL_ANONYMOUSCONN;
        this.proxyCheck.Text = kControls.McMsg.LBL_USEPROXY;
        this.sslCheck.Text = kControls.McMsg.LBL_USESSL;
        this.btn_proxyedit.Text = kControls.McMsg.BTN_EDIT;
        this.keepAliveCheck.Text = kControls.McMsg.LBL_KEEPALIVE;
        this.btn_cancel.Text = kControls.McMsg.BTN_CANCEL;
        this.btn_ok.Text = kControls.McMsg.BTN_OK;
    }

    private void PopulateComboWithProxies()
    {
        int countproxies = AppSettings.Proxies.GetCount();
        // Clearing first lets this run again after the proxy editor closes without duplicating
        // entries.
        this.cb_proxyselect.Items.Clear();
        for (int i = 0; i < countproxies; i++)
        {
            cb_proxyselect.Items.Add(AppSettings.Proxies.GetItem(i));
        }

        // A stored index of -1 or past the list, e.g. 3 with two proxies, leaves nothing selected
        // instead of throwing. Setting SelectedIndex raises SelectedIndexChanged, which writes the
        // same index back.
        if (AppSettings.SelectedProxy >= 0 && AppSettings.SelectedProxy < cb_proxyselect.Items.Count)
        {
            cb_proxyselect.SelectedIndex = AppSettings.SelectedProxy;
        }
    }

    //user clicked ok
    private void btn_ok_Click(object sender, EventArgs e)
    {
        return;
    }

    //Enables/disables proxy selection
    private void cb_useproxy_CheckedChanged(object sender, EventArgs e)
    {
        if (this.proxyCheck.Checked == true)
        {
            this.cb_proxyselect.Enabled = true;
            this.btn_proxyedit.Enabled = true;
        }
        else
        {
            this.cb_proxyselect.Enabled = false;
            this.btn_proxyedit.Enabled = false;
        }
        return;
    }


    private void btn_proxyedit_Click(object sender, EventArgs e)
    {
        // Any exception from the editor dialog or the refill is shown in a message box rather than
        // leaving the click handler.
        try
        {
            using FavoriteEditDialog formprox = new FavoriteEditDialog();
            formprox.ShowDialog();

            // The list is refilled whatever the editor returned, and the stored selection is
            // restored if still in range.
            PopulateComboWithProxies();
        }

        catch (Exception errr)
        {
            kControls.ExMsgBox.Show(errr);
        }
        return;
    }

    private void cb_proxyselect_SelectedIndexChanged(object sender, EventArgs e)
    {
        int selindex = cb_proxyselect.SelectedIndex;
        // The index must fit both the combo and AppSettings.Proxies, so -1 when nothing is
        // selected is ignored and the stored choice survives a refill.
        if (selindex >= 0 && selindex < cb_proxyselect.Items.Count && selindex < AppSettings.Proxies.GetCount())
        {
            AppSettings.SelectedProxy = selindex;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing == true && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Designer generated code

    /// <summary>  
    /// Required method for Designer support - do not modify  
    /// the contents of this method with the code editor.  
    /// </summary>  
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDialog));
        this.btn_ok = new System.Windows.Forms.Button();
        this.btn_cancel = new System.Windows.Forms.Button();
        this.lb_connect = new System.Windows.Forms.Label();
        this.nameCombo = new System.Windows.Forms.ComboBox();
        this.anonymousCheck = new System.Windows.Forms.CheckBox();
        this.proxyCheck = new System.Windows.Forms.CheckBox();
        this.cb_proxyselect = new System.Windows.Forms.ComboBox();
        this.btn_proxyedit = new System.Windows.Forms.Button();
        this.sslCheck = new System.Windows.Forms.CheckBox();
        this.keepAliveCheck = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // btn_ok
        // 
        this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btn_ok.Location = new System.Drawing.Point(223, 134);
        this.btn_ok.Name = "btn_ok";
        this.btn_ok.Size = new System.Drawing.Size(75, 23);
        this.btn_ok.TabIndex = 3;
        this.btn_ok.Text = "&OK";
        this.btn_ok.UseVisualStyleBackColor = true;
        this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
        // 
        // btn_cancel
        // 
        this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_cancel.Location = new System.Drawing.Point(304, 134);
        this.btn_cancel.Name = "btn_cancel";
        this.btn_cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_cancel.TabIndex = 2;
        this.btn_cancel.Text = StringTable.Get(-2119118644);
        this.btn_cancel.UseVisualStyleBackColor = true;
        // 
        // lb_connect
        // 
        this.lb_connect.AutoSize = true;
        this.lb_connect.Location = new System.Drawing.Point(12, 9);
        this.lb_connect.Name = StringTable.Get(-2119117908);
        this.lb_connect.Size = new System.Drawing.Size(159, 13);
        this.lb_connect.TabIndex = 8;
        this.lb_connect.Text = StringTable.Get(-2119115713);
        // 
        // nameCombo
        // 
        this.nameCombo.FormattingEnabled = true;
        this.nameCombo.Location = new System.Drawing.Point(15, 25);
        this.nameCombo.Name = StringTable.Get(-2119115526);
        this.nameCombo.Size = new System.Drawing.Size(364, 21);
        this.nameCombo.TabIndex = 0;
        // 
        // anonymousCheck
        // 
        this.anonymousCheck.AutoSize = true;
        this.anonymousCheck.Checked = true;
        this.anonymousCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.anonymousCheck.Location = new System.Drawing.Point(15, 52);
        this.anonymousCheck.Name = StringTable.Get(-2119115570);
        this.anonymousCheck.Size = new System.Drawing.Size(137, 17);
        this.anonymousCheck.TabIndex = 1;
        this.anonymousCheck.Text = StringTable.Get(-2119115553);
        this.anonymousCheck.UseVisualStyleBackColor = true;
        // 
        // proxyCheck
        // 
        this.proxyCheck.AutoSize = true;
        this.proxyCheck.Location = new System.Drawing.Point(15, 75);
        this.proxyCheck.Name = StringTable.Get(-2119117297);
        this.proxyCheck.Size = new System.Drawing.Size(114, 17);
        this.proxyCheck.TabIndex = 9;
        this.proxyCheck.Text = StringTable.Get(-2119117312);
        this.proxyCheck.UseVisualStyleBackColor = true;
        this.proxyCheck.CheckedChanged += new System.EventHandler(this.cb_useproxy_CheckedChanged);
        // 
        // cb_proxyselect
        // 
        this.cb_proxyselect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_proxyselect.Enabled = false;
        this.cb_proxyselect.FormattingEnabled = true;
        this.cb_proxyselect.Location = new System.Drawing.Point(15, 98);
        this.cb_proxyselect.Name = StringTable.Get(-2119115600);
        this.cb_proxyselect.Size = new System.Drawing.Size(283, 21);
        this.cb_proxyselect.TabIndex = 10;
        this.cb_proxyselect.SelectedIndexChanged += new System.EventHandler(this.cb_proxyselect_SelectedIndexChanged);
        // 
        // btn_proxyedit
        // 
        this.btn_proxyedit.Enabled = false;
        this.btn_proxyedit.Location = new System.Drawing.Point(304, 98);
        this.btn_proxyedit.Name = StringTable.Get(-2119115646);
        this.btn_proxyedit.Size = new System.Drawing.Size(75, 23);
        this.btn_proxyedit.TabIndex = 11;
        this.btn_proxyedit.Text = "&Edit";
        this.btn_proxyedit.UseVisualStyleBackColor = true;
        this.btn_proxyedit.Click += new System.EventHandler(this.btn_proxyedit_Click);
        // 
        // sslCheck
        // 
        this.sslCheck.AutoSize = true;
        this.sslCheck.Location = new System.Drawing.Point(223, 52);
        this.sslCheck.Name = StringTable.Get(-2119115629);
        this.sslCheck.Size = new System.Drawing.Size(46, 17);
        this.sslCheck.TabIndex = 12;
        this.sslCheck.Text = StringTable.Get(-2119115418);
        this.sslCheck.UseVisualStyleBackColor = true;
        // 
        // keepAliveCheck
        // 
        this.keepAliveCheck.AutoSize = true;
        this.keepAliveCheck.Location = new System.Drawing.Point(223, 75);
        this.keepAliveCheck.Name = StringTable.Get(-2119115396);
        this.keepAliveCheck.Size = new System.Drawing.Size(122, 17);
        this.keepAliveCheck.TabIndex = 13;
        this.keepAliveCheck.Text = StringTable.Get(-2119115444);
        this.keepAliveCheck.UseVisualStyleBackColor = true;
        // 
        // ConnectDialog
        // 
        this.AcceptButton = this.btn_ok;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btn_cancel;
        this.ClientSize = new System.Drawing.Size(391, 169);
        this.Controls.Add(this.keepAliveCheck);
        this.Controls.Add(this.sslCheck);
        this.Controls.Add(this.btn_proxyedit);
        this.Controls.Add(this.cb_proxyselect);
        this.Controls.Add(this.proxyCheck);
        this.Controls.Add(this.anonymousCheck);
        this.Controls.Add(this.nameCombo);
        this.Controls.Add(this.lb_connect);
        this.Controls.Add(this.btn_ok);
        this.Controls.Add(this.btn_cancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(-2119118626))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(-2119115457);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-2119115506);
        this.Load += new System.EventHandler(this.ConnectDialog_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.Label lb_connect;
    public System.Windows.Forms.ComboBox nameCombo;
    public System.Windows.Forms.CheckBox anonymousCheck;
    private System.Windows.Forms.ComboBox cb_proxyselect;
    private System.Windows.Forms.Button btn_proxyedit;
    public System.Windows.Forms.CheckBox proxyCheck;
    public System.Windows.Forms.CheckBox sslCheck;
    public System.Windows.Forms.CheckBox keepAliveCheck;
}
