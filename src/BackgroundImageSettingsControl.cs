/*
 * Edits the list background image options held in SettingsDialog.Options. Load copies the stored
 * flag and both paths into the checkbox and text boxes; after that, each edit goes straight back
 * to Options, the paths through TextChanged and the flag through Click. CheckedChanged turns the
 * path labels, boxes and browse buttons on or off together, and InitializeComponent starts them
 * disabled. Each browse button opens an OpenFileDialogCtrl with a new panel from
 * CreatePreviewPanel, and PreviewSelectedImage draws the selected file into that panel's
 * PictureBox.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using kControls;

/// <summary>
/// Menu section: Interface, nested within Settings control.
/// </summary>
public sealed class BackgroundImageSettingsControl : UserControl
{
	private System.ComponentModel.IContainer components;

	private GroupBox groupBoxBackgroundImages;
	private Button buttonBrowseRight;
	private TextBox textBoxRightImage;
	private Button buttonBrowseLeft;
	private TextBox textBoxLeftImage;
	private CheckBox checkBoxUseBackgroundImages;
	private Label labelRightImage;
	private Label labelLeftImage;

	/// <summary>
	/// UserControl Constructor
	/// </summary>
	public BackgroundImageSettingsControl()
	{
		InitializeComponent();
	}
	   private void BackgroundImageSettingsControl_Load(object sender, System.EventArgs e)
  {
    CultureUI();
    // Setting Checked here raises CheckedChanged, so the path controls become enabled when the
    // stored flag is true; otherwise they stay disabled as InitializeComponent left them.
    checkBoxUseBackgroundImages.Checked = SettingsDialog.Options.UseListBackgroundImages;
    // A null stored path is shown as an empty text box.
    if (SettingsDialog.Options.LeftBackgroundImage != null)
      textBoxLeftImage.Text = SettingsDialog.Options.LeftBackgroundImage;
    else
      textBoxLeftImage.Text = string.Empty;
    if (SettingsDialog.Options.RightBackgroundImage != null)
      textBoxRightImage.Text = SettingsDialog.Options.RightBackgroundImage;
    else
      textBoxRightImage.Text = string.Empty;
  }

  private void CultureUI()
  {
    // Replaces the placeholder texts set in InitializeComponent with strings from McMsg; because
    // Load calls it, the placeholders show only until the control loads.
    groupBoxBackgroundImages.Text = McMsg.LBL_BACKGROUNDIMAGES;
    checkBoxUseBackgroundImages.Text = McMsg.LBL_USELISTBACKGROUNDIMAGES;
    labelLeftImage.Text = McMsg.LBL_LISTBACKGROUNDIMAGELEFT; 
    labelRightImage.Text = McMsg.LBL_LISTBACKGROUNDIMAGERIGHT; 
  }

  private void checkBoxUseBackgroundImages_CheckedChanged(object sender, System.EventArgs e)
  {
    // The Enabled state of all six path controls follows the checkbox, in both directions.
    if (checkBoxUseBackgroundImages.Checked)
    {
      labelLeftImage.Enabled = true;
      labelRightImage.Enabled = true;
      textBoxLeftImage.Enabled = true;
      textBoxRightImage.Enabled = true;
      buttonBrowseLeft.Enabled = true;
      buttonBrowseRight.Enabled = true;
    }
    else
    {
      labelLeftImage.Enabled = false;
      labelRightImage.Enabled = false;
      textBoxLeftImage.Enabled = false;
      textBoxRightImage.Enabled = false;
      buttonBrowseLeft.Enabled = false;
      buttonBrowseRight.Enabled = false;
    }
  }

  private void buttonBrowseLeft_Click(object sender, System.EventArgs e)
  {
   try 
	    { 
      // The filter allows jpg, gif, bmp and png, the same four extensions PreviewSelectedImage
      // accepts. When Show returns true, the chosen path goes into the left box, whose TextChanged
      // stores it in Options; any exception is swallowed and the box keeps its text.
      OpenFileDialogCtrl ofd = new OpenFileDialogCtrl(
        SettingsDialog.ImageDialogTitle, 
        string.Empty, McMsg.LBL_IMAGEFILES + "(*.jpg;*.gif;*.bmp;*.png)|*.jpg;*.gif;*.bmp;*.png",
        CreatePreviewPanel()
        );
      ofd.SelectionChanged += new OpenFileDialogCtrl.SelectionChangedHandler(PreviewSelectedImage);
      if (ofd.Show()==true)
        textBoxLeftImage.Text = ofd.SelectedPath;
    } catch {}
  }

  private void PreviewSelectedImage(string path, Control previewControl)
  {
    try 
	    {
      // Each check returns without a preview: a missing file, a path without an extension, or an
      // extension outside the four compared in lower case, so "PHOTO.JPG" passes as ".jpg".
      if (!System.IO.File.Exists(path))
        return;
      if (!System.IO.Path.HasExtension(path))
        return;
      string extension = System.IO.Path.GetExtension(path).ToLower();
      if(extension == ".bmp" || extension == ".jpg" || extension == ".gif" ||
        extension == ".png")
      {
        if (previewControl != null)
        {
          // Works only on a panel whose first child is a PictureBox, which is how
          // CreatePreviewPanel builds it.
          if ((previewControl.Controls.Count > 0) && previewControl.Controls[0] is PictureBox)
          {
            PictureBox pictureBox = (PictureBox)previewControl.Controls[0];
            if (pictureBox != null)
            {
              // The new Bitmap is assigned before the old image is disposed, so the PictureBox
              // never holds a disposed image; if loading throws, the old preview stays.
              Image previousImage = pictureBox.Image;
              pictureBox.Image = new Bitmap(path);
              if (previousImage != null)
                previousImage.Dispose();
            }
          }
        }
      }
    } catch {}
  }

  private void buttonBrowseRight_Click(object sender, System.EventArgs e)
  {
    try 
	    { 
      // Same steps as the left button, but the result goes to the right box.
      OpenFileDialogCtrl ofd = new OpenFileDialogCtrl(
        SettingsDialog.ImageDialogTitle, 
        string.Empty, McMsg.LBL_IMAGEFILES + "(*.jpg;*.gif;*.bmp;*.png)|*.jpg;*.gif;*.bmp;*.png",
        CreatePreviewPanel()
        );
      ofd.SelectionChanged += new OpenFileDialogCtrl.SelectionChangedHandler(PreviewSelectedImage);
      if (ofd.Show()==true)
        textBoxRightImage.Text = ofd.SelectedPath;   
    } 
    catch {}
  }

  /// <summary>
  /// Builds a new preview panel for each dialog, with one PictureBox that fills it and stretches
  /// every image to the panel size.
  /// </summary>
  private static Panel CreatePreviewPanel()
  {
    Panel panel = new Panel();
    panel.BorderStyle = BorderStyle.FixedSingle;
    PictureBox pictureBox = new PictureBox();
    panel.Controls.Add(pictureBox);
    pictureBox.Dock = DockStyle.Fill;
    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
    return panel;
  }   

  private void checkBoxUseBackgroundImages_Click(object sender, System.EventArgs e)
  {
    // The flag is stored on Click rather than CheckedChanged, so the Checked assignment in Load
    // does not write it back.
    SettingsDialog.Options.UseListBackgroundImages = checkBoxUseBackgroundImages.Checked;
  }

  private void textBoxLeftImage_TextChanged(object sender, System.EventArgs e)
  {
    SettingsDialog.Options.LeftBackgroundImage = textBoxLeftImage.Text;
  }

  private void textBoxRightImage_TextChanged(object sender, System.EventArgs e)
  {
    SettingsDialog.Options.RightBackgroundImage = textBoxRightImage.Text;
  }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing == true)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose (disposing);
	}

	void InitializeComponent()
	{
		this.groupBoxBackgroundImages = new System.Windows.Forms.GroupBox();
		this.checkBoxUseBackgroundImages = new System.Windows.Forms.CheckBox();
		this.textBoxLeftImage = new System.Windows.Forms.TextBox();
		this.buttonBrowseLeft = new System.Windows.Forms.Button();
		this.buttonBrowseRight = new System.Windows.Forms.Button();
		this.textBoxRightImage = new System.Windows.Forms.TextBox();
		this.labelLeftImage = new System.Windows.Forms.Label();
		this.labelRightImage = new System.Windows.Forms.Label();
		this.groupBoxBackgroundImages.SuspendLayout();
		this.SuspendLayout();

		this.groupBoxBackgroundImages.Controls.Add(this.labelRightImage);
		this.groupBoxBackgroundImages.Controls.Add(this.labelLeftImage);
		this.groupBoxBackgroundImages.Controls.Add(this.buttonBrowseRight);
		this.groupBoxBackgroundImages.Controls.Add(this.textBoxRightImage);
		this.groupBoxBackgroundImages.Controls.Add(this.buttonBrowseLeft);
		this.groupBoxBackgroundImages.Controls.Add(this.textBoxLeftImage);
		this.groupBoxBackgroundImages.Controls.Add(this.checkBoxUseBackgroundImages);
		this.groupBoxBackgroundImages.Dock = System.Windows.Forms.DockStyle.Fill;
		this.groupBoxBackgroundImages.Location = new System.Drawing.Point(0,0);
		this.groupBoxBackgroundImages.Name = "groupBoxBackgroundImages";
		this.groupBoxBackgroundImages.Size = new System.Drawing.Size(390, 370);
		this.groupBoxBackgroundImages.TabIndex = 3;
		this.groupBoxBackgroundImages.TabStop = false;
		this.groupBoxBackgroundImages.Text = "BACKGROUND IMAGES";
		
	
		this.checkBoxUseBackgroundImages.AutoSize = true;
		this.checkBoxUseBackgroundImages.Location = new System.Drawing.Point(12, 27);
		this.checkBoxUseBackgroundImages.Name = "checkBoxUseBackgroundImages";
		this.checkBoxUseBackgroundImages.Size = new System.Drawing.Size(171, 17);
		this.checkBoxUseBackgroundImages.TabIndex = 0;
		this.checkBoxUseBackgroundImages.Text = "Use List Background Images";
		this.checkBoxUseBackgroundImages.UseVisualStyleBackColor = true;
		this.checkBoxUseBackgroundImages.Click += new System.EventHandler(checkBoxUseBackgroundImages_Click);
		this.checkBoxUseBackgroundImages.CheckedChanged += new System.EventHandler(checkBoxUseBackgroundImages_CheckedChanged);

		this.textBoxLeftImage.Enabled = false;
		this.textBoxLeftImage.Location = new System.Drawing.Point(31, 67);
		this.textBoxLeftImage.Name = "textBoxLeftImage";
		this.textBoxLeftImage.Size = new System.Drawing.Size(287, 20);
		this.textBoxLeftImage.TabIndex = 1;
		this.textBoxLeftImage.TextChanged += new System.EventHandler(textBoxLeftImage_TextChanged);
		
		this.buttonBrowseLeft.Enabled = false;
		this.buttonBrowseLeft.Location = new System.Drawing.Point(324, 67);
		this.buttonBrowseLeft.Name = "buttonBrowseLeft";
		this.buttonBrowseLeft.Size = new System.Drawing.Size(42, 20);
		this.buttonBrowseLeft.TabIndex = 2;
		this.buttonBrowseLeft.Text = "...";
		this.buttonBrowseLeft.UseVisualStyleBackColor = true;
		this.buttonBrowseLeft.Click += new System.EventHandler(buttonBrowseLeft_Click);
		
		this.buttonBrowseRight.Enabled = false;
		this.buttonBrowseRight.Location = new System.Drawing.Point(324, 112);
		this.buttonBrowseRight.Name = "buttonBrowseRight";
		this.buttonBrowseRight.Size = new System.Drawing.Size(42, 20);
		this.buttonBrowseRight.TabIndex = 5;
		this.buttonBrowseRight.Text = "...";
		this.buttonBrowseRight.UseVisualStyleBackColor = true;
		this.buttonBrowseRight.Click += new System.EventHandler(buttonBrowseRight_Click);
		
		this.textBoxRightImage.Enabled = false;
		this.textBoxRightImage.Location = new System.Drawing.Point(31, 113);
		this.textBoxRightImage.Name = "textBoxRightImage";
		this.textBoxRightImage.Size = new System.Drawing.Size(287, 20);
		this.textBoxRightImage.TabIndex = 4;
		this.textBoxRightImage.TextChanged += new System.EventHandler(textBoxRightImage_TextChanged);
		
		this.labelLeftImage.AutoSize = true;
		this.labelLeftImage.Enabled = false;
		this.labelLeftImage.Location = new System.Drawing.Point(28, 51);
		this.labelLeftImage.Name = "labelLeftImage";
		this.labelLeftImage.Size = new System.Drawing.Size(186, 13);
		this.labelLeftImage.TabIndex = 6;
		this.labelLeftImage.Text = "LEFT PANEL IMAGE (NOT IMPLEMENTED)";
		
		
		this.labelRightImage.AutoSize = true;
		this.labelRightImage.Enabled = false;
		this.labelRightImage.Location = new System.Drawing.Point(28, 97);
		this.labelRightImage.Name = "labelRightImage";
		this.labelRightImage.Size = new System.Drawing.Size(193, 13);
		this.labelRightImage.TabIndex = 7;
		this.labelRightImage.Text = "RIGHT PANEL IMAGE (NOT IMPLEMENTED)";
		
		
		
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		
		this.Controls.Add(this.groupBoxBackgroundImages);
		this.Name = "GuiInterfaceMenu";
		this.Size = new System.Drawing.Size(390, 370);
		this.Load += new System.EventHandler(BackgroundImageSettingsControl_Load);
		this.groupBoxBackgroundImages.ResumeLayout(false);
		this.groupBoxBackgroundImages.PerformLayout();
		this.ResumeLayout(false);

	}
}
