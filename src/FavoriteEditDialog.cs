/*
 * Hosts a ProxySettingsControl above a single close button and calls AppSettings.Save once the
 * form has closed. A failing save is shown in a message box. The form is gone by then either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits the proxy list (ProxySettingsControl) and saves it when closed.
/// </summary>
public sealed class FavoriteEditDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    private ProxySettingsControl proxySettings;
    private System.Windows.Forms.Button btnClose;

    public FavoriteEditDialog()
    {
        InitializeComponent();
    }

    void FavoriteEditDialog_Load( object sender, EventArgs e )
    {
        Text = kControls.McMsg.LBL_PROXYLIST;
        btnClose.Text = kControls.McMsg.BTN_CLOSE;
        // the list fills the scaled dialog above the button (its anchored buttons follow the size)
        proxySettings.Size = new Size( ClientSize.Width, btnClose.Top - 6 );
    }

    /// <summary>
    /// FormClosed fires after closing can no longer be cancelled, so edits are saved whether the
    /// user pressed Close, Escape (the cancel button) or the title-bar button.
    /// </summary>
    void FavoriteEditDialog_FormClosed( object sender, FormClosedEventArgs e )
    {
        try
        {
            AppSettings.Save();
        }
        catch ( Exception ex )
        {
            kControls.ExMsgBox.Show( ex );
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

    private void InitializeComponent()
    {
        this.proxySettings = new ProxySettingsControl();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // proxySettings
        // 
        this.proxySettings.Location = new System.Drawing.Point(0, 0);
        this.proxySettings.Name = "proxySettings";
        this.proxySettings.Size = new System.Drawing.Size(390, 370);
        this.proxySettings.TabIndex = 0;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnClose.Location = new System.Drawing.Point(303, 376);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "Close";
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // FavoriteEditDialog
        // 
        this.AcceptButton = this.btnClose;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(390, 410);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.proxySettings);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FavoriteEditDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Proxy list";
        this.Load += new System.EventHandler(this.FavoriteEditDialog_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FavoriteEditDialog_FormClosed);
        this.ResumeLayout(false);
    }

    #endregion
}
