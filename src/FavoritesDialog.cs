/*
 * Builds the favourites dialog: a details-view list with name and path columns beside edit,
 * remove, move and sort buttons, plus OK and Cancel buttons whose DialogResult values close the
 * form. The constructor only creates the controls. Captions and the first-row selection are set
 * when Load runs InitForm. Dispose releases the components container before the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class FavoritesDialog : Form
{

    public FavoritesDialog()
    {
        InitializeComponent();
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
        this.btn_ok = new System.Windows.Forms.Button();
        this.btn_cancel = new System.Windows.Forms.Button();
        this.favoritesList = new System.Windows.Forms.ListView();
        this.cl_name = new System.Windows.Forms.ColumnHeader();
        this.cl_path = new System.Windows.Forms.ColumnHeader();
        this.btn_edit = new System.Windows.Forms.Button();
        this.btn_remove = new System.Windows.Forms.Button();
        this.btn_up = new System.Windows.Forms.Button();
        this.btn_down = new System.Windows.Forms.Button();
        this.btn_sortdown = new System.Windows.Forms.Button();
        this.btn_sortup = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // btn_ok
        // 
        this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btn_ok.Location = new System.Drawing.Point(526, 292);
        this.btn_ok.Name = "btn_ok";
        this.btn_ok.Size = new System.Drawing.Size(75, 23);
        this.btn_ok.TabIndex = 3;
        this.btn_ok.Text = "&OK";
        this.btn_ok.UseVisualStyleBackColor = true;
        // 
        // btn_cancel
        // 
        this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_cancel.Location = new System.Drawing.Point(526, 321);
        this.btn_cancel.Name = "btn_cancel";
        this.btn_cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_cancel.TabIndex = 4;
        this.btn_cancel.Text = "Cancell";
        this.btn_cancel.UseVisualStyleBackColor = true;
        // 
        // favoritesList
        // 
        this.favoritesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.cl_name,
        this.cl_path});
        this.favoritesList.FullRowSelect = true;
        this.favoritesList.Location = new System.Drawing.Point(12, 12);
        this.favoritesList.Name = "lv_favs";
        this.favoritesList.Size = new System.Drawing.Size(508, 332);
        this.favoritesList.TabIndex = 0;
        this.favoritesList.UseCompatibleStateImageBehavior = false;
        this.favoritesList.View = System.Windows.Forms.View.Details;
        // 
        // cl_name
        // 
        this.cl_name.Text = "Connection";
        this.cl_name.Width = 120;
        // 
        // cl_path
        // 
        this.cl_path.Text = "Name | UserName | Server | FolderPath";
        this.cl_path.Width = 360;
        // 
        // btn_edit
        // 
        this.btn_edit.Location = new System.Drawing.Point(526, 12);
        this.btn_edit.Name = "btn_edit";
        this.btn_edit.Size = new System.Drawing.Size(75, 23);
        this.btn_edit.TabIndex = 2;
        this.btn_edit.Text = "&Edit";
        this.btn_edit.UseVisualStyleBackColor = true;
        this.btn_edit.Click += new System.EventHandler(this.BtnEdit_Click);
        // 
        // btn_remove
        // 
        this.btn_remove.Location = new System.Drawing.Point(526, 41);
        this.btn_remove.Name = "btn_remove";
        this.btn_remove.Size = new System.Drawing.Size(75, 23);
        this.btn_remove.TabIndex = 1;
        this.btn_remove.Text = "&Remove";
        this.btn_remove.UseVisualStyleBackColor = true;
        this.btn_remove.Click += new System.EventHandler(this.BtnRemove_Click);
        // 
        // btn_up
        // 
        this.btn_up.Location = new System.Drawing.Point(526, 70);
        this.btn_up.Name = "btn_up";
        this.btn_up.Size = new System.Drawing.Size(75, 23);
        this.btn_up.TabIndex = 5;
        this.btn_up.Text = "&Up";
        this.btn_up.UseVisualStyleBackColor = true;
        this.btn_up.Click += new System.EventHandler(this.BtnUp_Click);
        // 
        // btn_down
        // 
        this.btn_down.Location = new System.Drawing.Point(526, 99);
        this.btn_down.Name = "btn_down";
        this.btn_down.Size = new System.Drawing.Size(75, 23);
        this.btn_down.TabIndex = 6;
        this.btn_down.Text = "&Down";
        this.btn_down.UseVisualStyleBackColor = true;
        this.btn_down.Click += new System.EventHandler(this.BtnDown_Click);
        // 
        // btn_sortdown
        // 
        this.btn_sortdown.Location = new System.Drawing.Point(526, 128);
        this.btn_sortdown.Name = "btn_sortdown";
        this.btn_sortdown.Size = new System.Drawing.Size(75, 23);
        this.btn_sortdown.TabIndex = 7;
        this.btn_sortdown.Text = "Sort &A-Z";
        this.btn_sortdown.UseVisualStyleBackColor = true;
        this.btn_sortdown.Click += new System.EventHandler(this.BtnSortdown_Click);
        // 
        // btn_sortup
        // 
        this.btn_sortup.Location = new System.Drawing.Point(526, 157);
        this.btn_sortup.Name = "btn_sortup";
        this.btn_sortup.Size = new System.Drawing.Size(75, 23);
        this.btn_sortup.TabIndex = 8;
        this.btn_sortup.Text = "S&ort Z-A";
        this.btn_sortup.UseVisualStyleBackColor = true;
        this.btn_sortup.Click += new System.EventHandler(this.BtnSortup_Click);
        // 
        // FavoritesDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(608, 366);
        this.Controls.Add(this.btn_sortup);
        this.Controls.Add(this.btn_sortdown);
        this.Controls.Add(this.btn_down);
        this.Controls.Add(this.btn_up);
        this.Controls.Add(this.btn_remove);
        this.Controls.Add(this.btn_edit);
        this.Controls.Add(this.favoritesList);
        this.Controls.Add(this.btn_ok);
        this.Controls.Add(this.btn_cancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "FavoritesDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Manage my Favourites";
        this.Load += new System.EventHandler(this.InitForm);
        this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.ColumnHeader cl_name;
    private System.Windows.Forms.ColumnHeader cl_path;
    /// <summary>
    /// Public so that code outside the dialog can fill and read the rows.
    /// </summary>
    public System.Windows.Forms.ListView favoritesList;
    private System.Windows.Forms.Button btn_edit;
    private System.Windows.Forms.Button btn_remove;
    private System.Windows.Forms.Button btn_up;
    private System.Windows.Forms.Button btn_down;
    private System.Windows.Forms.Button btn_sortdown;
    private System.Windows.Forms.Button btn_sortup;
}
