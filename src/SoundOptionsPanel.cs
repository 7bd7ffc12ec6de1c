/*
 * Options page with a single check box that mirrors the PlayFinishSound setting in
 * SettingsDialog.Options. On load it replaces the designer texts with localized ones and shows the
 * stored value. Each click writes the box's new state straight back to that setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Summary description for SoundOptionsPanel.
/// </summary>
public sealed class SoundOptionsPanel : System.Windows.Forms.UserControl
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox gbxSounds;
	private System.Windows.Forms.CheckBox cbxUseSounds;

	public SoundOptionsPanel()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.gbxSounds = new System.Windows.Forms.GroupBox();
		this.cbxUseSounds = new System.Windows.Forms.CheckBox();
		this.gbxSounds.SuspendLayout();
		this.SuspendLayout();
		// 
		// gbxSounds
		// 
		this.gbxSounds.Controls.Add(this.cbxUseSounds);
		this.gbxSounds.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gbxSounds.Location = new System.Drawing.Point(0, 0);
		this.gbxSounds.Name = "gbxSounds";
		this.gbxSounds.Size = new System.Drawing.Size(390, 370);
		this.gbxSounds.TabIndex = 2;
		this.gbxSounds.TabStop = false;
		this.gbxSounds.Text = "Sounds";
		// 
		// cbxUseSounds
		// 
		this.cbxUseSounds.AutoSize = true;
		this.cbxUseSounds.Location = new System.Drawing.Point(12, 24);
		this.cbxUseSounds.Name = "cbxUseSounds";
		this.cbxUseSounds.Size = new System.Drawing.Size(296, 17);
		this.cbxUseSounds.TabIndex = 0;
		this.cbxUseSounds.Text = "Sounds integrate all of the functionality with windows.";
		this.cbxUseSounds.UseVisualStyleBackColor = true;
		this.cbxUseSounds.Click += new System.EventHandler(this.cbxUseSoundsClick);
		// 
		// SoundOptionsPanel
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.gbxSounds);
		this.Name = "McSounds";
		this.Size = new System.Drawing.Size(390, 370);
		this.Load += new System.EventHandler(this.McSoundsLoad);
		this.gbxSounds.ResumeLayout(false);
		this.gbxSounds.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion

	private void cbxUseSoundsClick(object sender, System.EventArgs e)
	{
		// A check box toggles its state before raising Click, so Checked already holds the new
		// value here.
		SettingsDialog.Options.PlayFinishSound = cbxUseSounds.Checked;
	}

	private void loadLocalize()
	{
		gbxSounds.Text = kControls.McMsg.LBL_SOUNDS;
		cbxUseSounds.Text = kControls.McMsg.LBL_USESOUNDS;
	}

	private void McSoundsLoad(object sender, System.EventArgs e)
	{
		loadLocalize();
		// Setting Checked in code does not raise Click, so loading the stored value doesn't write
		// it back.
		cbxUseSounds.Checked = SettingsDialog.Options.PlayFinishSound;
	}
}
