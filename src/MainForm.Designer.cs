using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using kControls;

public sealed partial class MainForm {

void InitializeComponent() {

components = new System.ComponentModel.Container();
var i = new ComponentResourceManager (typeof (MainForm));
mainToolStrip= new ToolStrip();
toolButton10= new ToolStripButton();
separator02= new ToolStripSeparator();
toolButton01= new ToolStripButton();
toolButton02= new ToolStripButton();
toolButton03= new ToolStripButton();
toolButton04= new ToolStripButton();
separator18= new ToolStripSeparator();
toolButton11= new ToolStripButton();
toolButton12= new ToolStripButton();
separator03= new ToolStripSeparator();
toolButton08= new ToolStripButton();
toolButton09= new ToolStripButton();
separator01= new ToolStripSeparator();
toolButton05= new ToolStripButton();
toolButton06= new ToolStripButton();
separator27= new ToolStripSeparator();
toolButton07= new ToolStripButton();
toolButton13= new ToolStripButton();
separator34= new ToolStripSeparator();
toolButton15= new ToolStripButton();
separator35= new ToolStripSeparator();
toolButton23= new ToolStripButton();
toolButton24= new ToolStripButton();
toolButton22= new ToolStripButton();
separator36= new ToolStripSeparator();
toolButton17= new ToolStripButton();
toolButton16= new ToolStripButton();
separator22= new ToolStripSeparator();
toolButton14= new ToolStripButton();
leftPanel= new Panel();
contentPanel= new Panel();
StatusBar= new StatusStrip();
SizedButton1= new ToolStripDropDownButton();
SizedButton3= new ToolStripDropDownButton();
SizedButton2= new ToolStripDropDownButton();
SizedButton4= new ToolStripDropDownButton();
SizedButton5= new ToolStripDropDownButton();
SizedButton6= new ToolStripDropDownButton();
SizedButton7= new ToolStripDropDownButton();
SizedButton8= new ToolStripDropDownButton();
addressBox= new ComboBox();
PathLabel= new Label();
rightPanel= new Panel();
MainSplitter= new SplitContainer();
topPanel= new Panel();
bottomPanel= new Panel();
LeftTabs= new DraggableTabControl();
secondTabPage= new TabPage();
secondaryToolStrip= new ToolStrip();
leftDriveBox= new ToolStripComboBox();
LeftVolumeLabel= new ToolStripLabel();
toolButton18= new ToolStripButton();
toolButton20= new ToolStripButton();
separator29= new ToolStripSeparator();
primaryStatusStrip= new StatusStrip();
LeftStatusLabel= new ToolStripStatusLabel();
LeftDriveToolStrip= new ToolStrip();
leftSidePanel= new Panel();
rightSidePanel= new Panel();
RightTabs= new DraggableTabControl();
firstTabPage= new TabPage();
navigationToolStrip= new ToolStrip();
rightDriveBox= new ToolStripComboBox();
RightVolumeLabel= new ToolStripLabel();
toolButton19= new ToolStripButton();
toolButton21= new ToolStripButton();
separator30= new ToolStripSeparator();
secondaryStatusStrip= new StatusStrip();
RightStatusLabel= new ToolStripStatusLabel();
RightDriveToolStrip= new ToolStrip();
contextMenu= new ContextMenuStrip(components);
menuItem80= new ToolStripMenuItem();
menuItem81= new ToolStripMenuItem();
IconList= new ImageList(components);
toolTip= new ToolTip(components);
largeIcons= new ImageList(components);
smallIcons= new ImageList(components);
refreshTimer= new System.Windows.Forms.Timer(components);
TreeImageList= new ImageList(components);
menuItem01= new ToolStripMenuItem();
menuItem55= new ToolStripMenuItem();
menuItem02= new ToolStripMenuItem();
menuItem03= new ToolStripMenuItem();
menuItem04= new ToolStripMenuItem();
menuItem05= new ToolStripMenuItem();
menuItem52= new ToolStripMenuItem();
separator33= new ToolStripSeparator();
menuItem87= new ToolStripMenuItem();
menuItem88= new ToolStripMenuItem();
separator24= new ToolStripSeparator();
menuItem90= new ToolStripMenuItem();
separator41= new ToolStripSeparator();
menuItem06= new ToolStripMenuItem();
menuItem07= new ToolStripMenuItem();
menuItem91= new ToolStripMenuItem();
separator19= new ToolStripSeparator();
menuItem65= new ToolStripMenuItem();
separator04= new ToolStripSeparator();
menuItem08= new ToolStripMenuItem();
menuItem09= new ToolStripMenuItem();
separator37= new ToolStripSeparator();
menuItem82= new ToolStripMenuItem();
separator05= new ToolStripSeparator();
menuItem74= new ToolStripMenuItem();
menuItem75= new ToolStripMenuItem();
menuItem76= new ToolStripMenuItem();
separator31= new ToolStripSeparator();
menuItem10= new ToolStripMenuItem();
menuItem11= new ToolStripMenuItem();
separator42= new ToolStripSeparator();
menuItem12= new ToolStripMenuItem();
menuItem53= new ToolStripMenuItem();
menuItem54= new ToolStripMenuItem();
separator39= new ToolStripSeparator();
menuItem84= new ToolStripMenuItem();
separator06= new ToolStripSeparator();
menuItem13= new ToolStripMenuItem();
menuItem14= new ToolStripMenuItem();
separator07= new ToolStripSeparator();
menuItem15= new ToolStripMenuItem();
separator08= new ToolStripSeparator();
menuItem16= new ToolStripMenuItem();
menuItem17= new ToolStripMenuItem();
menuItem18= new ToolStripMenuItem();
separator09= new ToolStripSeparator();
menuItem19= new ToolStripMenuItem();
menuItem56= new ToolStripMenuItem();
separator26= new ToolStripSeparator();
menuItem69= new ToolStripMenuItem();
menuItem70= new ToolStripMenuItem();
separator38= new ToolStripSeparator();
menuItem83= new ToolStripMenuItem();
menuItem20= new ToolStripMenuItem();
menuItem21= new ToolStripMenuItem();
menuItem22= new ToolStripMenuItem();
menuItem23= new ToolStripMenuItem();
menuItem24= new ToolStripMenuItem();
menuItem25= new ToolStripMenuItem();
separator10= new ToolStripSeparator();
menuItem26= new ToolStripMenuItem();
menuItem27= new ToolStripMenuItem();
menuItem28= new ToolStripMenuItem();
menuItem66= new ToolStripMenuItem();
menuItem29= new ToolStripMenuItem();
separator25= new ToolStripSeparator();
menuItem67= new ToolStripMenuItem();
menuItem68= new ToolStripMenuItem();
menuItem89= new ToolStripMenuItem();
menuItem30= new ToolStripMenuItem();
detailsMenuItem= new ToolStripMenuItem();
largeIconsMenuItem= new ToolStripMenuItem();
menuItem33= new ToolStripMenuItem();
listMenuItem= new ToolStripMenuItem();
separator11= new ToolStripSeparator();
SyncViewMenuItem= new ToolStripMenuItem();
LeftViewMenuItem= new ToolStripMenuItem();
RightViewMenuItem= new ToolStripMenuItem();
separator12= new ToolStripSeparator();
menuItem41= new ToolStripMenuItem();
separator13= new ToolStripSeparator();
menuItem39= new ToolStripMenuItem();
menuItem40= new ToolStripMenuItem();
separator14= new ToolStripSeparator();
menuItem58= new ToolStripMenuItem();
menuItem59= new ToolStripMenuItem();
menuItem60= new ToolStripMenuItem();
menuItem61= new ToolStripMenuItem();
menuItem62= new ToolStripMenuItem();
separator21= new ToolStripSeparator();
menuItem63= new ToolStripMenuItem();
separator20= new ToolStripSeparator();
menuItem38= new ToolStripMenuItem();
menuItem42= new ToolStripMenuItem();
menuItem64= new ToolStripMenuItem();
menuItem94= new ToolStripMenuItem();
separator23= new ToolStripSeparator();
menuItem57= new ToolStripMenuItem();
separator15= new ToolStripSeparator();
menuItem78= new ToolStripMenuItem();
menuItem85= new ToolStripMenuItem();
menuItem43= new ToolStripMenuItem();
menuItem44= new ToolStripMenuItem();
menuItem45= new ToolStripMenuItem();
menuItem46= new ToolStripMenuItem();
separator16= new ToolStripSeparator();
menuItem71= new ToolStripMenuItem();
menuItem72= new ToolStripMenuItem();
separator28= new ToolStripSeparator();
menuItem79= new ToolStripMenuItem();
separator32= new ToolStripSeparator();
menuItem73= new ToolStripMenuItem();
menuItem95= new ToolStripMenuItem();
separator43= new ToolStripSeparator();
menuItem96= new ToolStripMenuItem();
separator44= new ToolStripSeparator();
menuItem77= new ToolStripMenuItem();
menuItem47= new ToolStripMenuItem();
menuItem48= new ToolStripMenuItem();
separator17= new ToolStripSeparator();
menuItem49= new ToolStripMenuItem();
menuItem50= new ToolStripMenuItem();
menuItem86= new ToolStripMenuItem();
menuItem93= new ToolStripMenuItem();
menuItem92= new ToolStripMenuItem();
separator40= new ToolStripSeparator();
menuItem51= new ToolStripMenuItem();
mainMenu= new MenuStrip();
treeIconList= new ImageList(components);
loadTimer= new System.Windows.Forms.Timer(components);
listIconList= new ImageList(components);
mainToolStrip.SuspendLayout();
leftPanel.SuspendLayout();
contentPanel.SuspendLayout();
StatusBar.SuspendLayout();
rightPanel.SuspendLayout();
MainSplitter.Panel1.SuspendLayout();
MainSplitter.Panel2.SuspendLayout();
MainSplitter.SuspendLayout();
topPanel.SuspendLayout();
bottomPanel.SuspendLayout();
LeftTabs.SuspendLayout();
secondaryToolStrip.SuspendLayout();
primaryStatusStrip.SuspendLayout();
leftSidePanel.SuspendLayout();
rightSidePanel.SuspendLayout();
RightTabs.SuspendLayout();
navigationToolStrip.SuspendLayout();
secondaryStatusStrip.SuspendLayout();
contextMenu.SuspendLayout();
mainMenu.SuspendLayout();
SuspendLayout();
mainToolStrip.AllowItemReorder = true;
mainToolStrip.BackColor = SystemColors.Control;
mainToolStrip.Font = new Font(StringTable.abg(-2119115208), 9F);
mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
mainToolStrip.ImageScalingSize = new Size(36, 36);
mainToolStrip.ImeMode = ImeMode.Off;
mainToolStrip.Items.AddRange(new ToolStripItem[] {
toolButton10,
separator02,
toolButton01,
toolButton02,
toolButton03,
toolButton04,
separator18,
toolButton11,
toolButton12,
separator03,
toolButton08,
toolButton09,
separator01,
toolButton05,
toolButton06,
separator27,
toolButton07,
toolButton13,
separator34,
toolButton15,
separator35,
toolButton23,
toolButton24,
toolButton22,
separator36,
toolButton17,
toolButton16,
separator22,
toolButton14});
mainToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
mainToolStrip.Location = new Point(0, 24);
mainToolStrip.Name = StringTable.abg(-2119132348);
mainToolStrip.Size = new Size(1205, 43);
mainToolStrip.TabIndex = 2;
mainToolStrip.Text = StringTable.abg(-2119111773);
toolButton10.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton10.Image = ((Image)(i.GetObject (StringTable.abg(-2119132334))));
toolButton10.ImageTransparentColor = Color.Magenta;
toolButton10.Name = StringTable.abg(-2119132357);
toolButton10.Size = new Size(40, 40);
toolButton10.Text = StringTable.abg(-2119132406);
toolButton10.Click += new System.EventHandler(this.OnReloadClick);
separator02.Name = StringTable.abg(-2119132395);
separator02.Size = new Size(6, 43);
toolButton01.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton01.Image = ((Image)(i.GetObject (StringTable.abg(-2119132165))));
toolButton01.ImageTransparentColor = Color.Magenta;
toolButton01.Name = StringTable.abg(-2119132220);
toolButton01.Size = new Size(40, 40);
toolButton01.Text = StringTable.abg(-2119132205);
toolButton01.Click += new System.EventHandler(this.OnDetailsViewClick);
toolButton02.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton02.Image = ((Image)(i.GetObject (StringTable.abg(-2119132230))));
toolButton02.ImageTransparentColor = Color.Magenta;
toolButton02.Name = StringTable.abg(-2119132286);
toolButton02.Size = new Size(40, 40);
toolButton02.Text = StringTable.abg(-2119132272);
toolButton02.Click += new System.EventHandler(this.OnLargeIconsClick);
toolButton03.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton03.Image = ((Image)(i.GetObject (StringTable.abg(-2119133067))));
toolButton03.ImageTransparentColor = Color.Magenta;
toolButton03.Name = StringTable.abg(-2119133091);
toolButton03.Size = new Size(40, 40);
toolButton03.Text = StringTable.abg(-2119133141);
toolButton03.Click += new System.EventHandler(this.OnSmallIconsClick);
toolButton04.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton04.Image = ((Image)(i.GetObject (StringTable.abg(-2119133136))));
toolButton04.ImageTransparentColor = Color.Magenta;
toolButton04.Name = StringTable.abg(-2119133156);
toolButton04.Size = new Size(40, 40);
toolButton04.Text = StringTable.abg(-2119119553);
toolButton04.Click += new System.EventHandler(this.OnListViewClick);
separator18.Name = StringTable.abg(-2119132946);
separator18.Size = new Size(6, 43);
toolButton11.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton11.Image = ((Image)(i.GetObject (StringTable.abg(-2119132940))));
toolButton11.ImageTransparentColor = Color.Magenta;
toolButton11.Name = StringTable.abg(-2119132992);
toolButton11.Size = new Size(40, 40);
toolButton11.Text = StringTable.abg(-2119132974);
toolButton11.Click += new System.EventHandler(this.OnBackClick);
toolButton12.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton12.Image = ((Image)(i.GetObject (StringTable.abg(-2119133019))));
toolButton12.ImageTransparentColor = Color.Magenta;
toolButton12.Name = StringTable.abg(-2119133042);
toolButton12.Size = new Size(40, 40);
toolButton12.Text = StringTable.abg(-2119133027);
toolButton12.Click += new System.EventHandler(this.OnForwardClick);
separator03.Name = StringTable.abg(-2119132819);
separator03.Size = new Size(6, 43);
toolButton08.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton08.Image = ((Image)(i.GetObject (StringTable.abg(-2119132813))));
toolButton08.ImageTransparentColor = Color.Magenta;
toolButton08.Name = StringTable.abg(-2119132833);
toolButton08.Size = new Size(40, 40);
toolButton08.Text = StringTable.abg(-2119132847);
toolButton08.Click += new System.EventHandler(this.OnPackClick);
toolButton09.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton09.Image = ((Image)(i.GetObject (StringTable.abg(-2119132892))));
toolButton09.ImageTransparentColor = Color.Magenta;
toolButton09.Name = StringTable.abg(-2119132914);
toolButton09.Size = new Size(40, 40);
toolButton09.Text = StringTable.abg(-2119132898);
toolButton09.Click += new System.EventHandler(this.OnUnpackClick);
separator01.Name = StringTable.abg(-2119132689);
separator01.Size = new Size(6, 43);
toolButton05.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton05.Image = ((Image)(i.GetObject (StringTable.abg(-2119132683))));
toolButton05.ImageTransparentColor = Color.Magenta;
toolButton05.Name = StringTable.abg(-2119132706);
toolButton05.Size = new Size(40, 40);
toolButton05.Text = StringTable.abg(-2119132755);
toolButton05.Click += new System.EventHandler(this.OnCopyMenuClick);
toolButton06.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton06.Image = ((Image)(i.GetObject (StringTable.abg(-2119132737))));
toolButton06.ImageTransparentColor = Color.Magenta;
toolButton06.Name = StringTable.abg(-2119132792);
toolButton06.Size = new Size(40, 40);
toolButton06.Text = StringTable.abg(-2119132777);
toolButton06.Click += new System.EventHandler(this.OnMoveMenuClick);
separator27.Name = StringTable.abg(-2119137689);
separator27.Size = new Size(6, 43);
toolButton07.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton07.Image = ((Image)(i.GetObject (StringTable.abg(-2119137715))));
toolButton07.ImageTransparentColor = Color.Magenta;
toolButton07.Name = StringTable.abg(-2119137705);
toolButton07.Size = new Size(40, 40);
toolButton07.Text = StringTable.abg(-2119137753);
toolButton07.Click += new System.EventHandler(this.OnSearchClick);
toolButton13.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton13.Image = ((Image)(i.GetObject (StringTable.abg(-2119137734))));
toolButton13.ImageTransparentColor = Color.Magenta;
toolButton13.Name = StringTable.abg(-2119137791);
toolButton13.Size = new Size(40, 40);
toolButton13.Text = StringTable.abg(-2119137554);
toolButton13.Click += new System.EventHandler(this.OpenMultiRename);
separator34.Name = StringTable.abg(-2119137621);
separator34.Size = new Size(6, 43);
toolButton15.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton15.Image = ((Image)(i.GetObject (StringTable.abg(-2119137615))));
toolButton15.ImageTransparentColor = Color.Magenta;
toolButton15.Name = StringTable.abg(-2119137640);
toolButton15.Size = new Size(40, 40);
toolButton15.Text = StringTable.abg(-2119137435);
toolButton15.Click += new System.EventHandler(this.OpenMultiEdit);
separator35.Name = StringTable.abg(-2119135213);
separator35.Size = new Size(6, 43);
toolButton23.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton23.Image = ((Image)(i.GetObject (StringTable.abg(-2119137422))));
toolButton23.ImageTransparentColor = Color.Magenta;
toolButton23.Name = StringTable.abg(-2119137445);
toolButton23.Size = new Size(40, 40);
toolButton23.Text = StringTable.abg(-2119137494);
toolButton23.Click += new System.EventHandler(this.ShowDownloadDialog);
toolButton24.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton24.Image = ((Image)(i.GetObject (StringTable.abg(-2119137533))));
toolButton24.ImageTransparentColor = Color.Magenta;
toolButton24.Name = StringTable.abg(-2119137300);
toolButton24.Size = new Size(40, 40);
toolButton24.Text = StringTable.abg(-2119137285);
toolButton24.Click += new System.EventHandler(this.OnFtpListClick);
toolButton22.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton22.Image = ((Image)(i.GetObject (StringTable.abg(-2119137342))));
toolButton22.ImageTransparentColor = Color.Magenta;
toolButton22.Name = StringTable.abg(-2119137361);
toolButton22.Size = new Size(40, 40);
toolButton22.Text = StringTable.abg(-2119118660);
toolButton22.Click += new System.EventHandler(this.ConnectRemote);
separator36.Name = StringTable.abg(-2119135087);
separator36.Size = new Size(6, 43);
toolButton17.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton17.Image = ((Image)(i.GetObject (StringTable.abg(-2119137374))));
toolButton17.ImageTransparentColor = Color.Magenta;
toolButton17.Name = StringTable.abg(-2119137394);
toolButton17.Size = new Size(40, 40);
toolButton17.Text = StringTable.abg(-2119137408);
toolButton17.Click += new System.EventHandler(this.SynchronizeFolders);
toolButton16.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton16.Image = ((Image)(i.GetObject (StringTable.abg(-2119138203))));
toolButton16.ImageTransparentColor = Color.Magenta;
toolButton16.Name = StringTable.abg(-2119138226);
toolButton16.Size = new Size(40, 40);
toolButton16.Text = StringTable.abg(-2119138211);
toolButton16.Click += new System.EventHandler(this.CompareFiles);
separator22.Name = StringTable.abg(-2119138302);
separator22.Size = new Size(6, 43);
toolButton14.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton14.Image = ((Image)(i.GetObject (StringTable.abg(-2119138073))));
toolButton14.ImageTransparentColor = Color.Magenta;
toolButton14.Name = StringTable.abg(-2119138061);
toolButton14.Size = new Size(40, 40);
toolButton14.Text = StringTable.abg(-2119111258);
toolButton14.Click += new System.EventHandler(this.ShowProcesses);
leftPanel.BackgroundImageLayout = ImageLayout.None;
leftPanel.Controls.Add(contentPanel);
leftPanel.Controls.Add(addressBox);
leftPanel.Controls.Add(PathLabel);
leftPanel.Dock = DockStyle.Bottom;
leftPanel.Location = new Point(0, 605);
leftPanel.Name = StringTable.abg(-2119138107);
leftPanel.Size = new Size(1205, 52);
leftPanel.TabIndex = 4;
contentPanel.BorderStyle = BorderStyle.FixedSingle;
contentPanel.Controls.Add(StatusBar);
contentPanel.Dock = DockStyle.Bottom;
contentPanel.Location = new Point(0, 29);
contentPanel.Name = StringTable.abg(-2119138094);
contentPanel.Size = new Size(1205, 23);
contentPanel.TabIndex = 3;
StatusBar.AutoSize = false;
StatusBar.BackgroundImageLayout = ImageLayout.None;
StatusBar.Font = new Font(StringTable.abg(-2119115208), 9F);
StatusBar.ImageScalingSize = new Size(18, 18);
StatusBar.Items.AddRange(new ToolStripItem[] {
SizedButton1,
SizedButton3,
SizedButton2,
SizedButton4,
SizedButton5,
SizedButton6,
SizedButton7,
SizedButton8});
StatusBar.Location = new Point(0, -1);
StatusBar.Name = StringTable.abg(-2119138143);
StatusBar.Size = new Size(1203, 22);
StatusBar.SizingGrip = false;
StatusBar.TabIndex = 2;
StatusBar.Text = StringTable.abg(-2119138166);
SizedButton1.AutoSize = false;
SizedButton1.Image = ((Image)(i.GetObject (StringTable.abg(-2119138147))));
SizedButton1.ImageTransparentColor = Color.Magenta;
SizedButton1.Name = StringTable.abg(-2119137928);
SizedButton1.ShowDropDownArrow = false;
SizedButton1.Size = new Size(125, 20);
SizedButton1.Text = StringTable.abg(-2119137959);
SizedButton1.Click += new System.EventHandler(this.OnRenameButtonClick);
SizedButton3.AutoSize = false;
SizedButton3.Image = ((Image)(i.GetObject (StringTable.abg(-2119137998))));
SizedButton3.ImageTransparentColor = Color.Magenta;
SizedButton3.Name = StringTable.abg(-2119137811);
SizedButton3.ShowDropDownArrow = false;
SizedButton3.Size = new Size(125, 20);
SizedButton3.Text = StringTable.abg(-2119137842);
SizedButton3.Click += new System.EventHandler(this.OnViewButtonClick);
SizedButton2.AutoSize = false;
SizedButton2.Image = ((Image)(i.GetObject (StringTable.abg(-2119137879))));
SizedButton2.ImageTransparentColor = Color.Magenta;
SizedButton2.Name = StringTable.abg(-2119137916);
SizedButton2.ShowDropDownArrow = false;
SizedButton2.Size = new Size(125, 20);
SizedButton2.Text = StringTable.abg(-2119138715);
SizedButton2.Click += new System.EventHandler(this.OnEditButtonClick);
SizedButton4.AutoSize = false;
SizedButton4.Image = ((Image)(i.GetObject (StringTable.abg(-2119138701))));
SizedButton4.ImageTransparentColor = Color.Magenta;
SizedButton4.Name = StringTable.abg(-2119138770);
SizedButton4.ShowDropDownArrow = false;
SizedButton4.Size = new Size(125, 20);
SizedButton4.Text = StringTable.abg(-2119138801);
SizedButton4.Click += new System.EventHandler(this.OnCopyButtonClick);
SizedButton5.AutoSize = false;
SizedButton5.Image = ((Image)(i.GetObject (StringTable.abg(-2119138787))));
SizedButton5.ImageTransparentColor = Color.Magenta;
SizedButton5.Name = StringTable.abg(-2119138568);
SizedButton5.ShowDropDownArrow = false;
SizedButton5.Size = new Size(125, 20);
SizedButton5.Text = StringTable.abg(-2119138599);
SizedButton5.Click += new System.EventHandler(this.OnMoveButtonClick);
SizedButton6.AutoSize = false;
SizedButton6.Image = ((Image)(i.GetObject (StringTable.abg(-2119138632))));
SizedButton6.ImageTransparentColor = Color.Magenta;
SizedButton6.Name = StringTable.abg(-2119138669);
SizedButton6.ShowDropDownArrow = false;
SizedButton6.Size = new Size(125, 20);
SizedButton6.Text = StringTable.abg(-2119138444);
SizedButton6.Click += new System.EventHandler(this.OnNewFolderButtonClick);
SizedButton7.AutoSize = false;
SizedButton7.Image = ((Image)(i.GetObject (StringTable.abg(-2119138469))));
SizedButton7.ImageTransparentColor = Color.Magenta;
SizedButton7.Name = StringTable.abg(-2119138506);
SizedButton7.ShowDropDownArrow = false;
SizedButton7.Size = new Size(125, 20);
SizedButton7.Text = StringTable.abg(-2119138537);
SizedButton7.Click += new System.EventHandler(this.OnDeleteButtonClick);
SizedButton8.AutoSize = false;
SizedButton8.Image = ((Image)(i.GetObject (StringTable.abg(-2119138306))));
SizedButton8.ImageTransparentColor = Color.Magenta;
SizedButton8.Name = StringTable.abg(-2119138343);
SizedButton8.ShowDropDownArrow = false;
SizedButton8.Size = new Size(125, 20);
SizedButton8.Text = StringTable.abg(-2119138374);
SizedButton8.Click += new System.EventHandler(this.OnExitButtonClick);
addressBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
addressBox.AutoCompleteMode = AutoCompleteMode.Suggest;
addressBox.AutoCompleteSource = AutoCompleteSource.HistoryList;
addressBox.BackColor = Color.Teal;
addressBox.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Bold);
addressBox.FormattingEnabled = true;
addressBox.Location = new Point(395, 4);
addressBox.Name = StringTable.abg(-2119138413);
addressBox.Size = new Size(805, 23);
addressBox.TabIndex = 1;
addressBox.TabStop = false;
addressBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnAddressBoxKeyDown);
PathLabel.Font = new Font(StringTable.abg(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
PathLabel.Location = new Point(3, 8);
PathLabel.Name = StringTable.abg(-2119139229);
PathLabel.Size = new Size(386, 19);
PathLabel.TabIndex = 0;
PathLabel.Text = StringTable.abg(-2119122800);
PathLabel.TextAlign = ContentAlignment.MiddleRight;
rightPanel.BackColor = SystemColors.Control;
rightPanel.Controls.Add(MainSplitter);
rightPanel.Dock = DockStyle.Fill;
rightPanel.Location = new Point(0, 67);
rightPanel.Name = StringTable.abg(-2119112629);
rightPanel.Size = new Size(1205, 538);
rightPanel.TabIndex = 5;
MainSplitter.BorderStyle = BorderStyle.FixedSingle;
MainSplitter.Cursor = Cursors.Default;
MainSplitter.Dock = DockStyle.Fill;
MainSplitter.Location = new Point(0, 0);
MainSplitter.Name = StringTable.abg(-2119139213);
MainSplitter.Panel1.Controls.Add(topPanel);
MainSplitter.Panel1.Controls.Add(primaryStatusStrip);
MainSplitter.Panel1.Controls.Add(LeftDriveToolStrip);
MainSplitter.Panel2.Controls.Add(leftSidePanel);
MainSplitter.Panel2.Controls.Add(secondaryStatusStrip);
MainSplitter.Panel2.Controls.Add(RightDriveToolStrip);
MainSplitter.Size = new Size(1205, 538);
MainSplitter.SplitterDistance = 583;
MainSplitter.SplitterWidth = 2;
MainSplitter.TabIndex = 1;
MainSplitter.TabStop = false;
topPanel.Controls.Add(bottomPanel);
topPanel.Controls.Add(secondaryToolStrip);
topPanel.Dock = DockStyle.Fill;
topPanel.Location = new Point(0, 25);
topPanel.Name = StringTable.abg(-2119112367);
topPanel.Size = new Size(581, 489);
topPanel.TabIndex = 2;
bottomPanel.Controls.Add(LeftTabs);
bottomPanel.Dock = DockStyle.Fill;
bottomPanel.Location = new Point(0, 25);
bottomPanel.Name = StringTable.abg(-2119139234);
bottomPanel.Size = new Size(581, 464);
bottomPanel.TabIndex = 1;
LeftTabs.Controls.Add(secondTabPage);
LeftTabs.Dock = DockStyle.Fill;
LeftTabs.Font = new Font(StringTable.abg(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftTabs.Location = new Point(0, 0);
LeftTabs.Multiline = true;
LeftTabs.Name = StringTable.abg(-2119139282);
LeftTabs.SelectedIndex = 0;
LeftTabs.Size = new Size(581, 464);
LeftTabs.TabIndex = 0;
LeftTabs.TabStop = false;
LeftTabs.Click += new System.EventHandler(this.OnLeftEnter);
LeftTabs.Enter += new System.EventHandler(this.OnLeftActivated);
LeftTabs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnLeftTabsMouseClick);
LeftTabs.TabIndexChanged += new System.EventHandler(this.OnItemFocusChanged);
LeftTabs.SelectedIndexChanged += new System.EventHandler(this.OnLeftTabChanged);
LeftTabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnLeftTabsKeyDown);
secondTabPage.BackColor = System.Drawing.Color.Teal;
secondTabPage.Location = new System.Drawing.Point(4, 22);
secondTabPage.Name = StringTable.abg(-2119121166);
secondTabPage.Padding = new System.Windows.Forms.Padding(3);
secondTabPage.Size = new System.Drawing.Size(573, 438);
secondTabPage.TabIndex = 0;
secondTabPage.Text = StringTable.abg(-2119121166);
secondaryToolStrip.BackColor = System.Drawing.SystemColors.Control;
secondaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
secondaryToolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
secondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
leftDriveBox,
LeftVolumeLabel,
toolButton18,
toolButton20,
separator29});
secondaryToolStrip.Location = new System.Drawing.Point(0, 0);
secondaryToolStrip.Name = StringTable.abg(-2119139293);
secondaryToolStrip.Size = new System.Drawing.Size(581, 25);
secondaryToolStrip.TabIndex = 0;
secondaryToolStrip.Text = StringTable.abg(-2119139276);
leftDriveBox.AutoSize = false;
leftDriveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
leftDriveBox.DropDownWidth = 250;
leftDriveBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
leftDriveBox.Font = new System.Drawing.Font(StringTable.abg(-2119115208), 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
leftDriveBox.IntegralHeight = false;
leftDriveBox.MaxDropDownItems = 16;
leftDriveBox.Name = StringTable.abg(-2119139325);
leftDriveBox.Size = new System.Drawing.Size(45, 23);
leftDriveBox.SelectedIndexChanged += new System.EventHandler(this.OnLeftDriveChanged);
leftDriveBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnLeftDriveKeyDown);
leftDriveBox.DropDown += new System.EventHandler(this.OnLeftDriveDropDown);
leftDriveBox.DropDownClosed += new System.EventHandler(this.OnLeftDriveDropDownClosed);
leftDriveBox.TextChanged += new System.EventHandler(this.OnLeftDriveTextChanged);
LeftVolumeLabel.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftVolumeLabel.Name = StringTable.abg(-2119139309);
LeftVolumeLabel.Size = new Size(31, 22);
LeftVolumeLabel.Text = StringTable.abg(-2119139073);
toolButton18.Alignment = ToolStripItemAlignment.Right;
toolButton18.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton18.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119139084))));
toolButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
toolButton18.Name = StringTable.abg(-2119139134);
toolButton18.Size = new System.Drawing.Size(23, 22);
toolButton18.Text = StringTable.abg(-2119114443);
toolButton18.ToolTipText = StringTable.abg(-2119115381);
toolButton18.Click += new System.EventHandler(this.LeftGoUp);
toolButton20.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
toolButton20.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton20.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119139114))));
toolButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
toolButton20.Name = StringTable.abg(-2119139166);
toolButton20.Size = new System.Drawing.Size(23, 22);
toolButton20.Text = StringTable.abg(-2119139148);
toolButton20.ToolTipText = StringTable.abg(-2119139188);
toolButton20.Click += new System.EventHandler(this.LeftGoToRoot);
separator29.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
separator29.Name = StringTable.abg(-2119138967);
separator29.Size = new System.Drawing.Size(6, 25);
primaryStatusStrip.Items.AddRange(new ToolStripItem[] {
LeftStatusLabel});
primaryStatusStrip.Location = new System.Drawing.Point(0, 514);
primaryStatusStrip.Name = StringTable.abg(-2119138994);
primaryStatusStrip.Size = new Size(581, 22);
primaryStatusStrip.SizingGrip = false;
primaryStatusStrip.TabIndex = 1;
primaryStatusStrip.Text = StringTable.abg(-2119138981);
LeftStatusLabel.Font = new Font(StringTable.abg(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftStatusLabel.Name = StringTable.abg(-2119139032);
LeftStatusLabel.Size = new Size(56, 17);
LeftStatusLabel.Text = StringTable.abg(-2119139016);
LeftDriveToolStrip.BackColor = Color.LightSteelBlue;
LeftDriveToolStrip.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Bold);
LeftDriveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
LeftDriveToolStrip.ImageScalingSize = new Size(25, 26);
LeftDriveToolStrip.Location = new Point(0, 0);
LeftDriveToolStrip.Name = StringTable.abg(-2119139063);
LeftDriveToolStrip.Size = new Size(581, 25);
LeftDriveToolStrip.TabIndex = 0;
LeftDriveToolStrip.Text = StringTable.abg(-2119119385);
LeftDriveToolStrip.Click += new System.EventHandler(this.OnLeftPaneActivated);
leftSidePanel.Controls.Add(rightSidePanel);
leftSidePanel.Controls.Add(navigationToolStrip);
leftSidePanel.Dock = DockStyle.Fill;
leftSidePanel.Location = new Point(0, 25);
leftSidePanel.Name = StringTable.abg(-2119139046);
leftSidePanel.Size = new Size(618, 489);
leftSidePanel.TabIndex = 2;
rightSidePanel.Controls.Add(RightTabs);
rightSidePanel.Dock = DockStyle.Fill;
rightSidePanel.Location = new Point(0, 25);
rightSidePanel.Name = StringTable.abg(-2119138835);
rightSidePanel.Size = new Size(618, 464);
rightSidePanel.TabIndex = 1;
RightTabs.Controls.Add(firstTabPage);
RightTabs.Dock = DockStyle.Fill;
RightTabs.Font = new Font(StringTable.abg(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightTabs.Location = new Point(0, 0);
RightTabs.Name = StringTable.abg(-2119138820);
RightTabs.SelectedIndex = 0;
RightTabs.Size = new Size(618, 464);
RightTabs.TabIndex = 1;
RightTabs.TabStop = false;
RightTabs.Click += new System.EventHandler(this.OnRightEnter);
RightTabs.Enter += new System.EventHandler(this.OnRightGotFocus);
RightTabs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnRightTabsMouseClick);
RightTabs.TabIndexChanged += new System.EventHandler(this.OnItemFocusChanged);
RightTabs.SelectedIndexChanged += new System.EventHandler(this.OnRightTabChanged);
firstTabPage.BackColor = System.Drawing.Color.Teal;
firstTabPage.Location = new System.Drawing.Point(4, 22);
firstTabPage.Name = StringTable.abg(-2119121596);
firstTabPage.Padding = new System.Windows.Forms.Padding(3);
firstTabPage.Size = new System.Drawing.Size(610, 438);
firstTabPage.TabIndex = 0;
firstTabPage.Text = StringTable.abg(-2119121596);
navigationToolStrip.BackColor = System.Drawing.SystemColors.Control;
navigationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
navigationToolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
navigationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
rightDriveBox,
RightVolumeLabel,
toolButton19,
toolButton21,
separator30});
navigationToolStrip.Location = new System.Drawing.Point(0, 0);
navigationToolStrip.Name = StringTable.abg(-2119138831);
navigationToolStrip.Size = new System.Drawing.Size(618, 25);
navigationToolStrip.TabIndex = 0;
navigationToolStrip.Text = StringTable.abg(-2119138879);
rightDriveBox.AutoSize = false;
rightDriveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
rightDriveBox.DropDownWidth = 250;
rightDriveBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
rightDriveBox.Font = new System.Drawing.Font(StringTable.abg(-2119115208), 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
rightDriveBox.IntegralHeight = false;
rightDriveBox.MaxDropDownItems = 16;
rightDriveBox.Name = StringTable.abg(-2119138864);
rightDriveBox.Size = new System.Drawing.Size(45, 23);
rightDriveBox.SelectedIndexChanged += new System.EventHandler(this.OnRightDriveChanged);
rightDriveBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnRightDriveKeyDown);
rightDriveBox.DropDown += new System.EventHandler(this.OnRightDriveDropDown);
rightDriveBox.DropDownClosed += new System.EventHandler(this.OnRightDriveDropDownClosed);
rightDriveBox.TextChanged += new System.EventHandler(this.OnRightDriveTextChanged);
RightVolumeLabel.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightVolumeLabel.Name = StringTable.abg(-2119138881);
RightVolumeLabel.Size = new Size(31, 22);
RightVolumeLabel.Text = StringTable.abg(-2119139073);
toolButton19.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
toolButton19.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton19.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119138934))));
toolButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
toolButton19.Name = StringTable.abg(-2119138920);
toolButton19.Size = new System.Drawing.Size(23, 22);
toolButton19.Text = StringTable.abg(-2119114443);
toolButton19.ToolTipText = StringTable.abg(-2119115381);
toolButton19.Click += new System.EventHandler(this.RightGoUp);
toolButton21.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
toolButton21.DisplayStyle = ToolStripItemDisplayStyle.Image;
toolButton21.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119135636))));
toolButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
toolButton21.Name = StringTable.abg(-2119135624);
toolButton21.Size = new System.Drawing.Size(23, 22);
toolButton21.Text = StringTable.abg(-2119139148);
toolButton21.ToolTipText = StringTable.abg(-2119139188);
toolButton21.Click += new System.EventHandler(this.RightGoToRoot);
separator30.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
separator30.Name = StringTable.abg(-2119135670);
separator30.Size = new System.Drawing.Size(6, 25);
secondaryStatusStrip.Items.AddRange(new ToolStripItem[] {
RightStatusLabel});
secondaryStatusStrip.Location = new System.Drawing.Point(0, 514);
secondaryStatusStrip.Name = StringTable.abg(-2119135697);
secondaryStatusStrip.Size = new Size(618, 22);
secondaryStatusStrip.SizingGrip = false;
secondaryStatusStrip.TabIndex = 1;
secondaryStatusStrip.Text = StringTable.abg(-2119135684);
RightStatusLabel.Font = new Font(StringTable.abg(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightStatusLabel.Name = StringTable.abg(-2119135735);
RightStatusLabel.Size = new Size(56, 17);
RightStatusLabel.Text = StringTable.abg(-2119139016);
RightDriveToolStrip.BackColor = Color.LightSteelBlue;
RightDriveToolStrip.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Bold);
RightDriveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
RightDriveToolStrip.ImageScalingSize = new Size(26, 26);
RightDriveToolStrip.Location = new Point(0, 0);
RightDriveToolStrip.Name = StringTable.abg(-2119135720);
RightDriveToolStrip.Size = new Size(618, 25);
RightDriveToolStrip.TabIndex = 0;
RightDriveToolStrip.Text = StringTable.abg(-2119119385);
RightDriveToolStrip.Click += new System.EventHandler(this.OnRightPaneActivated);
contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem80,
menuItem81});
contextMenu.Name = StringTable.abg(-2119135511);
contextMenu.Size = new Size(234, 48);
contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTabMenuOpening);
menuItem80.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119135501))));
menuItem80.Name = StringTable.abg(-2119135524);
menuItem80.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
menuItem80.Size = new Size(233, 22);
menuItem80.Text = StringTable.abg(-2119135573);
menuItem80.Click += new System.EventHandler(this.OnTabMenuNewTabClick);
menuItem81.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119135590))));
menuItem81.Name = StringTable.abg(-2119135391);
menuItem81.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
menuItem81.Size = new Size(233, 22);
menuItem81.Text = StringTable.abg(-2119135410);
menuItem81.Click += new System.EventHandler(this.OnTabMenuCloseTabClick);
IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(i.GetObject (StringTable.abg(-2119135451))));
IconList.TransparentColor = System.Drawing.Color.Transparent;
IconList.Images.SetKeyName (0, StringTable.abg(-2119135479));
IconList.Images.SetKeyName (1, StringTable.abg(-2119135252));
IconList.Images.SetKeyName (2, StringTable.abg(-2119135291));
IconList.Images.SetKeyName (3, StringTable.abg(-2119135279));
IconList.Images.SetKeyName (4, StringTable.abg(-2119135298));
IconList.Images.SetKeyName (5, StringTable.abg(-2119135349));
IconList.Images.SetKeyName (6, StringTable.abg(-2119135340));
IconList.Images.SetKeyName (7, StringTable.abg(-2119136131));
IconList.Images.SetKeyName (8, StringTable.abg(-2119136182));
IconList.Images.SetKeyName (9, StringTable.abg(-2119136169));
IconList.Images.SetKeyName (10, StringTable.abg(-2119136195));
IconList.Images.SetKeyName (11, StringTable.abg(-2119136241));
IconList.Images.SetKeyName (12, StringTable.abg(-2119136226));
IconList.Images.SetKeyName (13, StringTable.abg(-2119136027));
IconList.Images.SetKeyName (14, StringTable.abg(-2119136049));
IconList.Images.SetKeyName (15, StringTable.abg(-2119136043));
IconList.Images.SetKeyName (16, StringTable.abg(-2119136073));
IconList.Images.SetKeyName (17, StringTable.abg(-2119136125));
IconList.Images.SetKeyName (18, StringTable.abg(-2119135891));
toolTip.BackColor = System.Drawing.SystemColors.ControlLightLight;
largeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(i.GetObject (StringTable.abg(-2119135878))));
largeIcons.TransparentColor = System.Drawing.Color.Transparent;
largeIcons.Images.SetKeyName (0, StringTable.abg(-2119135911));
largeIcons.Images.SetKeyName (1, StringTable.abg(-2119135966));
largeIcons.Images.SetKeyName (2, StringTable.abg(-2119135986));
largeIcons.Images.SetKeyName (3, StringTable.abg(-2119135974));
largeIcons.Images.SetKeyName (4, StringTable.abg(-2119135769));
largeIcons.Images.SetKeyName (5, StringTable.abg(-2119135755));
largeIcons.Images.SetKeyName (6, StringTable.abg(-2119135805));
largeIcons.Images.SetKeyName (7, StringTable.abg(-2119135791));
largeIcons.Images.SetKeyName (8, StringTable.abg(-2119135838));
largeIcons.Images.SetKeyName (9, StringTable.abg(-2119135849));
largeIcons.Images.SetKeyName (10, StringTable.abg(-2119136672));
smallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(i.GetObject (StringTable.abg(-2119136694))));
smallIcons.TransparentColor = System.Drawing.Color.Transparent;
smallIcons.Images.SetKeyName (0, StringTable.abg(-2119135911));
smallIcons.Images.SetKeyName (1, StringTable.abg(-2119135966));
smallIcons.Images.SetKeyName (2, StringTable.abg(-2119135986));
smallIcons.Images.SetKeyName (3, StringTable.abg(-2119135974));
smallIcons.Images.SetKeyName (4, StringTable.abg(-2119135769));
smallIcons.Images.SetKeyName (5, StringTable.abg(-2119135755));
smallIcons.Images.SetKeyName (6, StringTable.abg(-2119135805));
smallIcons.Images.SetKeyName (7, StringTable.abg(-2119135791));
smallIcons.Images.SetKeyName (8, StringTable.abg(-2119135838));
smallIcons.Images.SetKeyName (9, StringTable.abg(-2119135849));
smallIcons.Images.SetKeyName (10, StringTable.abg(-2119136672));
refreshTimer.Interval = 1000;
refreshTimer.Tick += new System.EventHandler(this.OnDriveTimerTick);
TreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(i.GetObject (StringTable.abg(-2119136724))));
TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
TreeImageList.Images.SetKeyName (0, StringTable.abg(-2119135479));
TreeImageList.Images.SetKeyName (1, StringTable.abg(-2119135252));
TreeImageList.Images.SetKeyName (2, StringTable.abg(-2119135291));
TreeImageList.Images.SetKeyName (3, StringTable.abg(-2119135279));
TreeImageList.Images.SetKeyName (4, StringTable.abg(-2119135298));
TreeImageList.Images.SetKeyName (5, StringTable.abg(-2119135349));
TreeImageList.Images.SetKeyName (6, StringTable.abg(-2119135340));
TreeImageList.Images.SetKeyName (7, StringTable.abg(-2119136131));
TreeImageList.Images.SetKeyName (8, StringTable.abg(-2119136182));
TreeImageList.Images.SetKeyName (9, StringTable.abg(-2119136169));
TreeImageList.Images.SetKeyName (10, StringTable.abg(-2119136195));
TreeImageList.Images.SetKeyName (11, StringTable.abg(-2119135986));
TreeImageList.Images.SetKeyName (12, StringTable.abg(-2119113034));
TreeImageList.Images.SetKeyName (13, StringTable.abg(-2119136756));
TreeImageList.Images.SetKeyName (14, StringTable.abg(-2119135849));
menuItem01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem55,
menuItem02,
menuItem03,
menuItem04,
menuItem05,
menuItem52,
separator33,
menuItem87,
menuItem88,
separator24,
menuItem90,
separator41,
menuItem06,
menuItem07,
menuItem91,
separator19,
menuItem65,
separator04,
menuItem08,
menuItem09,
separator37,
menuItem82,
separator05,
menuItem74,
separator31,
menuItem10,
menuItem11,
separator42,
menuItem12,
separator06,
menuItem13,
menuItem14,
separator07,
menuItem15,
separator08,
menuItem16});
menuItem01.Name = StringTable.abg(-2119136742);
menuItem01.Size = new Size(39, 20);
menuItem01.Text = StringTable.abg(-2119136514);
menuItem55.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136526))));
menuItem55.Name = StringTable.abg(-2119136595);
menuItem55.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3)));
menuItem55.Size = new Size(293, 24);
menuItem55.Text = StringTable.abg(-2119136626);
menuItem55.Click += new System.EventHandler(this.OnViewClick);
menuItem02.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136612))));
menuItem02.Name = StringTable.abg(-2119136392);
menuItem02.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4)));
menuItem02.Size = new Size(293, 24);
menuItem02.Text = StringTable.abg(-2119118940);
menuItem02.Click += new System.EventHandler(this.OnEditClick);
menuItem03.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119113213))));
menuItem03.Name = StringTable.abg(-2119112961);
menuItem03.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5)));
menuItem03.Size = new Size(293, 24);
menuItem03.Text = StringTable.abg(-2119136422);
menuItem03.Click += new System.EventHandler(this.OnCopyClick);
menuItem04.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136468))));
menuItem04.Name = StringTable.abg(-2119136281);
menuItem04.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6)));
menuItem04.Size = new Size(293, 24);
menuItem04.Text = StringTable.abg(-2119136338);
menuItem04.Click += new System.EventHandler(this.OnMoveClick);
menuItem05.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136331))));
menuItem05.Name = StringTable.abg(-2119137160);
menuItem05.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8)));
menuItem05.Size = new Size(293, 24);
menuItem05.Text = StringTable.abg(-2119137241);
menuItem05.Click += new System.EventHandler(this.OnDeleteClick);
menuItem52.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119137226))));
menuItem52.Name = StringTable.abg(-2119137095);
menuItem52.Size = new Size(293, 24);
menuItem52.Text = StringTable.abg(-2119136984);
menuItem52.Click += new System.EventHandler(this.OnWipeClick);
separator33.Name = StringTable.abg(-2119136995);
separator33.Size = new Size(290, 6);
menuItem87.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136797))));
menuItem87.Name = StringTable.abg(-2119136806);
menuItem87.Size = new Size(293, 24);
menuItem87.Text = StringTable.abg(-2119136841);
menuItem87.Click += new System.EventHandler(this.CreateShortcuts);
menuItem88.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119136892))));
menuItem88.Name = StringTable.abg(-2119125391);
menuItem88.ShortcutKeyDisplayString = "";
menuItem88.Size = new Size(293, 24);
menuItem88.Text = StringTable.abg(-2119125468);
menuItem88.Click += new System.EventHandler(this.CreateSymbolicLinks);
separator24.Name = StringTable.abg(-2119125499);
separator24.Size = new Size(290, 6);
menuItem90.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119125269))));
menuItem90.Name = StringTable.abg(-2119125364);
menuItem90.Size = new Size(293, 24);
menuItem90.Text = StringTable.abg(-2119125159);
menuItem90.Click += new System.EventHandler(this.ConvertCodePage);
separator41.Name = StringTable.abg(-2119125244);
separator41.Size = new Size(290, 6);
menuItem06.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119125013))));
menuItem06.Name = StringTable.abg(-2119125086);
menuItem06.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2)));
menuItem06.Size = new Size(293, 24);
menuItem06.Text = StringTable.abg(-2119125915);
menuItem06.Click += new System.EventHandler(this.OnRenameClick);
menuItem07.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119125946))));
menuItem07.Name = StringTable.abg(-2119125993);
menuItem07.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9)));
menuItem07.Size = new Size(293, 24);
menuItem07.Text = StringTable.abg(-2119125804);
menuItem07.Click += new System.EventHandler(this.OnAttributesClick);
menuItem91.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119125873))));
menuItem91.Name = StringTable.abg(-2119125726);
menuItem91.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
menuItem91.Size = new Size(293, 24);
menuItem91.Text = StringTable.abg(-2119125567);
menuItem91.Click += new System.EventHandler(this.OpenMultiRename);
separator19.Name = StringTable.abg(-2119125604);
separator19.Size = new Size(290, 6);
menuItem65.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126429))));
menuItem65.Name = StringTable.abg(-2119126498);
menuItem65.Size = new Size(293, 24);
menuItem65.Text = StringTable.abg(-2119138211);
menuItem65.Click += new System.EventHandler(this.CompareFiles);
separator04.Name = StringTable.abg(-2119126363);
separator04.Size = new Size(290, 6);
menuItem08.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126389))));
menuItem08.Name = StringTable.abg(-2119126172);
menuItem08.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
menuItem08.Size = new Size(293, 24);
menuItem08.Text = StringTable.abg(-2119126205);
menuItem08.Click += new System.EventHandler(this.OnPackClick);
menuItem09.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126190))));
menuItem09.Name = StringTable.abg(-2119126261);
menuItem09.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
menuItem09.Size = new Size(293, 24);
menuItem09.Text = StringTable.abg(-2119126038);
menuItem09.Click += new System.EventHandler(this.OnUnpackClick);
separator37.Name = StringTable.abg(-2119126025);
separator37.Size = new Size(290, 6);
menuItem82.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126051))));
menuItem82.Name = StringTable.abg(-2119126130);
menuItem82.Size = new Size(293, 24);
menuItem82.Text = StringTable.abg(-2119126939);
menuItem82.Click += new System.EventHandler(this.CreateIsoImage);
separator05.Name = StringTable.abg(-2119126968);
separator05.Size = new Size(290, 6);
menuItem74.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem75,
menuItem76});
menuItem74.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126993))));
menuItem74.Name = StringTable.abg(-2119127010);
menuItem74.Size = new Size(293, 24);
menuItem74.Text = StringTable.abg(-2119126797);
menuItem75.Name = StringTable.abg(-2119126818);
menuItem75.Size = new Size(327, 22);
menuItem75.Text = StringTable.abg(-2119126905);
menuItem75.Click += new System.EventHandler(this.CreateChecksumFiles);
menuItem76.Name = StringTable.abg(-2119126667);
menuItem76.Size = new Size(327, 22);
menuItem76.Text = StringTable.abg(-2119126722);
menuItem76.Click += new System.EventHandler(this.VerifyChecksumsClick);
separator31.Name = StringTable.abg(-2119126753);
separator31.Size = new Size(290, 6);
menuItem10.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126555))));
menuItem10.Name = StringTable.abg(-2119126561);
menuItem10.Size = new Size(293, 24);
menuItem10.Text = StringTable.abg(-2119126593);
menuItem10.Click += new System.EventHandler(this.OnCopyMenuClick);
menuItem11.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119126643))));
menuItem11.Name = StringTable.abg(-2119123354);
menuItem11.Size = new Size(293, 24);
menuItem11.Text = StringTable.abg(-2119123387);
menuItem11.Click += new System.EventHandler(this.OnMoveMenuClick);
separator42.Name = StringTable.abg(-2119123375);
separator42.Size = new Size(290, 6);
menuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem53,
menuItem54,
separator39,
menuItem84});
menuItem12.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123400))));
menuItem12.Name = StringTable.abg(-2119123225);
menuItem12.Size = new Size(293, 24);
menuItem12.Text = StringTable.abg(-2119123236);
menuItem53.Name = StringTable.abg(-2119123296);
menuItem53.Size = new Size(212, 22);
menuItem53.Text = StringTable.abg(-2119123299);
menuItem53.Click += new System.EventHandler(this.OnDeleteMenuClick);
menuItem54.Name = StringTable.abg(-2119123093);
menuItem54.Size = new Size(212, 22);
menuItem54.Text = StringTable.abg(-2119123133);
menuItem54.Click += new System.EventHandler(this.OnVerifySignatureClick);
separator39.Name = StringTable.abg(-2119123154);
separator39.Size = new Size(209, 6);
menuItem84.Name = StringTable.abg(-2119123148);
menuItem84.Size = new Size(212, 22);
menuItem84.Text = StringTable.abg(-2119122977);
menuItem84.Click += new System.EventHandler(this.ExportSelectionTo);
separator06.Name = StringTable.abg(-2119123068);
separator06.Size = new Size(290, 6);
menuItem13.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123861))));
menuItem13.Name = StringTable.abg(-2119123898);
menuItem13.Size = new Size(293, 24);
menuItem13.Text = StringTable.abg(-2119123929);
menuItem13.Click += new System.EventHandler(this.OnSplitFileClick);
menuItem14.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123915))));
menuItem14.Name = StringTable.abg(-2119123949);
menuItem14.Size = new Size(293, 24);
menuItem14.Text = StringTable.abg(-2119123721);
menuItem14.Click += new System.EventHandler(this.OnMergeClick);
separator07.Name = StringTable.abg(-2119123768);
separator07.Size = new Size(290, 6);
menuItem15.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123794))));
menuItem15.Name = StringTable.abg(-2119123830);
menuItem15.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
menuItem15.Size = new Size(293, 24);
menuItem15.Text = StringTable.abg(-2119123604);
menuItem15.Click += new System.EventHandler(this.OnSearchClick);
separator08.Name = StringTable.abg(-2119123589);
separator08.Size = new Size(290, 6);
menuItem16.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123646))));
menuItem16.Name = StringTable.abg(-2119123650);
menuItem16.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
menuItem16.Size = new Size(293, 24);
menuItem16.Text = StringTable.abg(-2119123712);
menuItem16.Click += new System.EventHandler(this.OnExitClick);
menuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem18,
separator09,
menuItem19,
menuItem56,
separator26,
menuItem69,
menuItem70,
separator38,
menuItem83});
menuItem17.Name = StringTable.abg(-2119123479);
menuItem17.Size = new Size(54, 20);
menuItem17.Text = StringTable.abg(-2119123509);
menuItem18.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119123491))));
menuItem18.Name = StringTable.abg(-2119123527);
menuItem18.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7)));
menuItem18.Size = new Size(200, 24);
menuItem18.Text = StringTable.abg(-2119123557);
menuItem18.Click += new System.EventHandler(this.OnNewFolderClick);
separator09.Name = StringTable.abg(-2119124383);
separator09.Size = new Size(197, 6);
menuItem19.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124408))));
menuItem19.Name = StringTable.abg(-2119124419);
menuItem19.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12)));
menuItem19.Size = new Size(200, 24);
menuItem19.Text = StringTable.abg(-2119124456);
menuItem19.Click += new System.EventHandler(this.OnChangeFolderClick);
menuItem56.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124233))));
menuItem56.Name = StringTable.abg(-2119124342);
menuItem56.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11)));
menuItem56.Size = new Size(200, 24);
menuItem56.Text = StringTable.abg(-2119124151);
menuItem56.Click += new System.EventHandler(this.GoToDirectory);
separator26.Name = StringTable.abg(-2119124162);
separator26.Size = new Size(197, 6);
menuItem69.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124220))));
menuItem69.Name = StringTable.abg(-2119123981);
menuItem69.Size = new Size(200, 24);
menuItem69.Text = StringTable.abg(-2119124056);
menuItem69.Click += new System.EventHandler(this.SynchronizeFolders);
menuItem70.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124084))));
menuItem70.Name = StringTable.abg(-2119124890);
menuItem70.Size = new Size(200, 24);
menuItem70.Text = StringTable.abg(-2119124922);
menuItem70.Click += new System.EventHandler(this.MarkDifferences);
separator38.Name = StringTable.abg(-2119124909);
separator38.Size = new Size(197, 6);
menuItem83.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124935))));
menuItem83.Name = StringTable.abg(-2119124792);
menuItem83.Size = new Size(200, 24);
menuItem83.Text = StringTable.abg(-2119124861);
menuItem83.Click += new System.EventHandler(this.RenameVolumeLabel);
menuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem21,
menuItem22,
menuItem23,
menuItem24,
menuItem25,
separator10,
menuItem26,
menuItem27,
menuItem28,
menuItem66,
menuItem29,
separator25,
menuItem67,
menuItem68,
menuItem89});
menuItem20.Name = StringTable.abg(-2119124629);
menuItem20.Size = new Size(66, 20);
menuItem20.Text = StringTable.abg(-2119124660);
menuItem21.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124644))));
menuItem21.Name = StringTable.abg(-2119124497);
menuItem21.ShortcutKeyDisplayString = "";
menuItem21.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
menuItem21.Size = new Size(352, 24);
menuItem21.Text = StringTable.abg(-2119124562);
menuItem21.Click += new System.EventHandler(this.OnMarkByPatternClick);
menuItem22.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119124597))));
menuItem22.Name = StringTable.abg(-2119129506);
menuItem22.ShortcutKeyDisplayString = "";
menuItem22.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
menuItem22.Size = new Size(352, 24);
menuItem22.Text = StringTable.abg(-2119129571);
menuItem22.Click += new System.EventHandler(this.OnUnmarkByPatternClick);
menuItem23.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119129350))));
menuItem23.Name = StringTable.abg(-2119129427);
menuItem23.ShortcutKeyDisplayString = "";
menuItem23.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
menuItem23.Size = new Size(352, 24);
menuItem23.Text = StringTable.abg(-2119129466);
menuItem23.Click += new System.EventHandler(this.OnUnmarkAllClick);
menuItem24.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119129234))));
menuItem24.Name = StringTable.abg(-2119129285);
menuItem24.ShortcutKeyDisplayString = "";
menuItem24.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
menuItem24.Size = new Size(352, 24);
menuItem24.Text = StringTable.abg(-2119129100);
menuItem24.Click += new System.EventHandler(this.OnInvertMarksClick);
menuItem25.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119129173))));
menuItem25.Name = StringTable.abg(-2119129187);
menuItem25.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
menuItem25.Size = new Size(352, 24);
menuItem25.Text = StringTable.abg(-2119129995);
menuItem25.Click += new System.EventHandler(this.OnMarkAllClick);
separator10.Name = StringTable.abg(-2119130019);
separator10.Size = new Size(349, 6);
menuItem26.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119130077))));
menuItem26.Name = StringTable.abg(-2119129916);
menuItem26.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F1))));
menuItem26.Size = new Size(352, 24);
menuItem26.Text = StringTable.abg(-2119129967);
menuItem26.Click += new System.EventHandler(this.OnCopyNameClick);
menuItem27.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119129764))));
menuItem27.Name = StringTable.abg(-2119129605);
menuItem27.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F2))));
menuItem27.Size = new Size(352, 24);
menuItem27.Text = StringTable.abg(-2119129722);
menuItem27.Click += new System.EventHandler(this.OnCopyPathClick);
menuItem28.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119130547))));
menuItem28.Name = StringTable.abg(-2119130398);
menuItem28.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F3))));
menuItem28.Size = new Size(352, 24);
menuItem28.Text = StringTable.abg(-2119130493);
menuItem28.Click += new System.EventHandler(this.OnCopyFolderPathClick);
menuItem66.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119130274))));
menuItem66.Name = StringTable.abg(-2119130127);
menuItem66.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F4))));
menuItem66.Size = new Size(352, 24);
menuItem66.Text = StringTable.abg(-2119130224);
menuItem66.Click += new System.EventHandler(this.CopyMarkedNames);
menuItem29.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119131099))));
menuItem29.Name = StringTable.abg(-2119130942);
menuItem29.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F5))));
menuItem29.Size = new Size(352, 24);
menuItem29.Text = StringTable.abg(-2119130773);
menuItem29.Click += new System.EventHandler(this.OnCopyMarkedPathsClick);
separator25.Name = StringTable.abg(-2119130820);
separator25.Size = new Size(349, 6);
menuItem67.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119130878))));
menuItem67.Name = StringTable.abg(-2119130699);
menuItem67.Size = new Size(352, 24);
menuItem67.Text = StringTable.abg(-2119127468);
menuItem67.Click += new System.EventHandler(this.SaveMarkedPaths);
menuItem68.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119127319))));
menuItem68.Name = StringTable.abg(-2119127424);
menuItem68.Size = new Size(352, 24);
menuItem68.Text = StringTable.abg(-2119127261);
menuItem68.Click += new System.EventHandler(this.SaveMarkedNames);
menuItem89.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119127044))));
menuItem89.Name = StringTable.abg(-2119127139);
menuItem89.Size = new Size(352, 24);
menuItem89.Text = StringTable.abg(-2119128022);
menuItem89.Click += new System.EventHandler(this.ImportMarkedFiles);
menuItem30.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
detailsMenuItem,
largeIconsMenuItem,
menuItem33,
listMenuItem,
separator11,
SyncViewMenuItem,
LeftViewMenuItem,
RightViewMenuItem,
separator12,
menuItem41,
separator13,
menuItem39,
menuItem40,
separator14,
menuItem58,
menuItem59,
menuItem60,
menuItem61,
menuItem62,
separator21,
menuItem63,
separator20,
menuItem38});
menuItem30.Name = StringTable.abg(-2119128045);
menuItem30.Size = new Size(53, 20);
menuItem30.Text = StringTable.abg(-2119127818);
detailsMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119127863))));
detailsMenuItem.Name = StringTable.abg(-2119127906);
detailsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
detailsMenuItem.Size = new Size(292, 24);
detailsMenuItem.Text = StringTable.abg(-2119127713);
detailsMenuItem.Click += new System.EventHandler(this.OnDetailsViewClick);
largeIconsMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119127776))));
largeIconsMenuItem.Name = StringTable.abg(-2119127559);
largeIconsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
largeIconsMenuItem.Size = new Size(292, 24);
largeIconsMenuItem.Text = StringTable.abg(-2119127618);
largeIconsMenuItem.Click += new System.EventHandler(this.OnLargeIconsClick);
menuItem33.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119127679))));
menuItem33.Name = StringTable.abg(-2119128486);
menuItem33.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3)));
menuItem33.Size = new Size(292, 24);
menuItem33.Text = StringTable.abg(-2119128545);
menuItem33.Click += new System.EventHandler(this.OnSmallIconsClick);
listMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128350))));
listMenuItem.Name = StringTable.abg(-2119128353);
listMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
listMenuItem.Size = new Size(292, 24);
listMenuItem.Text = StringTable.abg(-2119128414);
listMenuItem.Click += new System.EventHandler(this.OnListViewClick);
separator11.Name = StringTable.abg(-2119128395);
separator11.Size = new Size(289, 6);
SyncViewMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128420))));
SyncViewMenuItem.Name = StringTable.abg(-2119128203);
SyncViewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10)));
SyncViewMenuItem.Size = new Size(292, 24);
SyncViewMenuItem.Text = StringTable.abg(-2119128236);
SyncViewMenuItem.Click += new System.EventHandler(this.OnListLayoutClick);
LeftViewMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128288))));
LeftViewMenuItem.Name = StringTable.abg(-2119128088);
LeftViewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
LeftViewMenuItem.Size = new Size(292, 24);
LeftViewMenuItem.Text = StringTable.abg(-2119128106);
LeftViewMenuItem.Click += new System.EventHandler(this.OnSplitLayoutClick);
RightViewMenuItem.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128144))));
RightViewMenuItem.Name = StringTable.abg(-2119128988);
RightViewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
RightViewMenuItem.Size = new Size(292, 24);
RightViewMenuItem.Text = StringTable.abg(-2119128994);
RightViewMenuItem.Click += new System.EventHandler(this.OnTreeLayoutClick);
separator12.Name = StringTable.abg(-2119129049);
separator12.Size = new Size(289, 6);
menuItem41.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119129075))));
menuItem41.Name = StringTable.abg(-2119128861);
menuItem41.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F10))));
menuItem41.Size = new Size(292, 24);
menuItem41.Text = StringTable.abg(-2119128865);
menuItem41.Click += new System.EventHandler(this.OnToggleOrientationClick);
separator13.Name = StringTable.abg(-2119128918);
separator13.Size = new Size(289, 6);
menuItem39.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128912))));
menuItem39.Name = StringTable.abg(-2119128745);
menuItem39.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
menuItem39.Size = new Size(292, 24);
menuItem39.Text = StringTable.abg(-2119135573);
menuItem39.Click += new System.EventHandler(this.OnNewTabMenuClick);
menuItem40.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119128598))));
menuItem40.Name = StringTable.abg(-2119128651);
menuItem40.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
menuItem40.Size = new Size(292, 24);
menuItem40.Text = StringTable.abg(-2119135410);
menuItem40.Click += new System.EventHandler(this.OnCloseTabMenuClick);
separator14.Name = StringTable.abg(-2119150004);
separator14.Size = new Size(289, 6);
menuItem58.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149998))));
menuItem58.Name = StringTable.abg(-2119150065);
menuItem58.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
menuItem58.Size = new Size(292, 24);
menuItem58.Text = StringTable.abg(-2119150062);
menuItem58.Click += new System.EventHandler(this.SortByName);
menuItem59.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149829))));
menuItem59.Name = StringTable.abg(-2119149871);
menuItem59.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6)));
menuItem59.Size = new Size(292, 24);
menuItem59.Text = StringTable.abg(-2119149939);
menuItem59.Click += new System.EventHandler(this.SortByExtension);
menuItem60.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149936))));
menuItem60.Name = StringTable.abg(-2119149781);
menuItem60.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7)));
menuItem60.Size = new Size(292, 24);
menuItem60.Text = StringTable.abg(-2119149806);
menuItem60.Click += new System.EventHandler(this.SortBySize);
menuItem61.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149627))));
menuItem61.Name = StringTable.abg(-2119149661);
menuItem61.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F8)));
menuItem61.Size = new Size(292, 24);
menuItem61.Text = StringTable.abg(-2119149689);
menuItem61.Click += new System.EventHandler(this.SortByDate);
menuItem62.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149679))));
menuItem62.Name = StringTable.abg(-2119150517);
menuItem62.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)));
menuItem62.Size = new Size(292, 24);
menuItem62.Text = StringTable.abg(-2119150549);
menuItem62.Click += new System.EventHandler(this.SortByAttributes);
separator21.Name = StringTable.abg(-2119150544);
separator21.Size = new Size(289, 6);
menuItem63.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119150570))));
menuItem63.Name = StringTable.abg(-2119150427);
menuItem63.Size = new Size(292, 24);
menuItem63.Text = StringTable.abg(-2119150240);
menuItem63.Click += new System.EventHandler(this.InvertSortOrder);
separator20.Name = StringTable.abg(-2119150245);
separator20.Size = new Size(289, 6);
menuItem38.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119150302))));
menuItem38.Name = StringTable.abg(-2119150081);
menuItem38.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
menuItem38.Size = new Size(292, 24);
menuItem38.Text = StringTable.abg(-2119112707);
menuItem38.Click += new System.EventHandler(this.OnReloadClick);
menuItem42.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem64,
menuItem94,
separator23,
menuItem57,
separator15,
menuItem78,
menuItem85,
menuItem43});
menuItem42.Name = StringTable.abg(-2119150168);
menuItem42.Size = new Size(75, 20);
menuItem42.Text = StringTable.abg(-2119150201);
menuItem64.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119150996))));
menuItem64.Name = StringTable.abg(-2119151037);
menuItem64.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift)));
menuItem64.Size = new Size(324, 24);
menuItem64.Text = StringTable.abg(-2119151072);
menuItem64.Click += new System.EventHandler(this.OpenMultiEdit);
menuItem94.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119151091))));
menuItem94.Name = StringTable.abg(-2119150938);
menuItem94.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F12))));
menuItem94.Size = new Size(324, 24);
menuItem94.Text = StringTable.abg(-2119150773);
menuItem94.Click += new System.EventHandler(this.OnBurnClicked);
separator23.Name = StringTable.abg(-2119150834);
separator23.Size = new Size(321, 6);
menuItem57.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119150828))));
menuItem57.Name = StringTable.abg(-2119150641);
menuItem57.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift)));
menuItem57.Size = new Size(324, 24);
menuItem57.Text = StringTable.abg(-2119111258);
menuItem57.Click += new System.EventHandler(this.ShowProcesses);
separator15.Name = StringTable.abg(-2119150640);
separator15.Size = new Size(321, 6);
menuItem78.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119150666))));
menuItem78.Name = StringTable.abg(-2119151510);
menuItem78.Size = new Size(324, 24);
menuItem78.Text = StringTable.abg(-2119151548);
menuItem78.Click += new System.EventHandler(this.OpenRegistryEditor);
menuItem85.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119151571))));
menuItem85.Name = StringTable.abg(-2119151611);
menuItem85.Size = new Size(324, 24);
menuItem85.Text = StringTable.abg(-2119151389);
menuItem85.Click += new System.EventHandler(this.OpenManagementConsole);
menuItem43.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119151402))));
menuItem43.Name = StringTable.abg(-2119151435);
menuItem43.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
menuItem43.Size = new Size(324, 24);
menuItem43.Text = StringTable.abg(-2119151462);
menuItem43.Click += new System.EventHandler(this.OnCommandPromptClick);
menuItem44.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem45,
menuItem46,
separator16,
menuItem71,
menuItem72,
separator28,
menuItem79,
separator32,
menuItem73,
menuItem95,
separator43,
menuItem96,
separator44,
menuItem77});
menuItem44.Name = StringTable.abg(-2119151281);
menuItem44.Size = new Size(43, 20);
menuItem44.Text = StringTable.abg(-2119151298);
menuItem45.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119151347))));
menuItem45.Name = StringTable.abg(-2119151106);
menuItem45.Size = new Size(306, 24);
menuItem45.Text = StringTable.abg(-2119151147);
menuItem45.Click += new System.EventHandler(this.OnMapNetworkDriveClick);
menuItem46.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119151174))));
menuItem46.Name = StringTable.abg(-2119151209);
menuItem46.Size = new Size(306, 24);
menuItem46.Text = StringTable.abg(-2119147910);
menuItem46.Click += new System.EventHandler(this.OnDisconnectNetworkDriveClick);
separator16.Name = StringTable.abg(-2119147991);
separator16.Size = new Size(303, 6);
menuItem71.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148017))));
menuItem71.Name = StringTable.abg(-2119147860);
menuItem71.Size = new Size(306, 24);
menuItem71.Text = StringTable.abg(-2119147659);
menuItem71.Click += new System.EventHandler(this.ShareFolder);
menuItem72.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119147716))));
menuItem72.Name = StringTable.abg(-2119147567);
menuItem72.Size = new Size(306, 24);
menuItem72.Text = StringTable.abg(-2119148430);
menuItem72.Click += new System.EventHandler(this.UnshareFolder);
separator28.Name = StringTable.abg(-2119148495);
separator28.Size = new Size(303, 6);
menuItem79.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148521))));
menuItem79.Name = StringTable.abg(-2119148366);
menuItem79.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
menuItem79.Size = new Size(306, 24);
menuItem79.Text = StringTable.abg(-2119148199);
menuItem79.Click += new System.EventHandler(this.ShowDownloadDialog);
separator32.Name = StringTable.abg(-2119148239);
separator32.Size = new Size(303, 6);
menuItem73.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148265))));
menuItem73.Name = StringTable.abg(-2119148128);
menuItem73.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
menuItem73.Size = new Size(306, 24);
menuItem73.Text = StringTable.abg(-2119148939);
menuItem73.Click += new System.EventHandler(this.ConnectRemote);
menuItem95.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149022))));
menuItem95.Name = StringTable.abg(-2119148807);
menuItem95.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
menuItem95.Size = new Size(306, 24);
menuItem95.Text = StringTable.abg(-2119137285);
menuItem95.Click += new System.EventHandler(this.OnFtpListClick);
separator43.Name = StringTable.abg(-2119148868);
separator43.Size = new Size(303, 6);
menuItem96.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148926))));
menuItem96.Name = StringTable.abg(-2119148674);
menuItem96.Size = new Size(306, 24);
menuItem96.Text = StringTable.abg(-2119148736);
menuItem96.Click += new System.EventHandler(this.OnIpInfoClick);
separator44.Name = StringTable.abg(-2119148719);
separator44.Size = new Size(303, 6);
menuItem77.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148745))));
menuItem77.Name = StringTable.abg(-2119148779);
menuItem77.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.P))));
menuItem77.Size = new Size(306, 24);
menuItem77.Text = StringTable.abg(-2119148551);
menuItem77.Click += new System.EventHandler(this.StartPingInBackground);
menuItem47.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem48,
separator17,
menuItem49});
menuItem47.Name = StringTable.abg(-2119148595);
menuItem47.Size = new Size(51, 20);
menuItem47.Text = StringTable.abg(-2119148592);
menuItem48.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119148637))));
menuItem48.Name = StringTable.abg(-2119148652);
menuItem48.Size = new Size(194, 24);
menuItem48.Text = StringTable.abg(-2119149493);
menuItem48.Click += new System.EventHandler(this.OnOptionsClick);
separator17.Name = StringTable.abg(-2119149488);
separator17.Size = new Size(191, 6);
menuItem49.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149514))));
menuItem49.Name = StringTable.abg(-2119149550);
menuItem49.Size = new Size(194, 24);
menuItem49.Text = StringTable.abg(-2119149324);
menuItem49.Click += new System.EventHandler(this.OnTabsChanged);
menuItem50.Alignment = ToolStripItemAlignment.Right;
menuItem50.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem86,
menuItem93,
menuItem92,
separator40,
menuItem51});
menuItem50.Name = StringTable.abg(-2119149376);
menuItem50.Size = new Size(58, 20);
menuItem50.Text = StringTable.abg(-2119149405);
menuItem50.Click += new System.EventHandler(this.OnHelpMenuClick);
menuItem86.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149386))));
menuItem86.Name = StringTable.abg(-2119149424);
menuItem86.Size = new Size(175, 24);
menuItem86.Text = StringTable.abg(-2119122364);
menuItem86.Click += new System.EventHandler(this.ShowLicence);
menuItem93.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149200))));
menuItem93.Name = StringTable.abg(-2119149269);
menuItem93.Size = new Size(175, 24);
menuItem93.Text = StringTable.abg(-2119149300);
menuItem93.Click += new System.EventHandler(this.OpenDonateLink);
menuItem92.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149283))));
menuItem92.Name = StringTable.abg(-2119149063);
menuItem92.Size = new Size(175, 24);
menuItem92.Text = StringTable.abg(-2119149093);
menuItem92.Click += new System.EventHandler(this.OnHelpRequested);
separator40.Name = StringTable.abg(-2119149149);
separator40.Size = new Size(172, 6);
menuItem51.Image = ((System.Drawing.Image)(i.GetObject (StringTable.abg(-2119149175))));
menuItem51.Name = StringTable.abg(-2119154079);
menuItem51.Size = new Size(175, 24);
menuItem51.Text = StringTable.abg(-2119154081);
menuItem51.Click += new System.EventHandler(this.ShowAbout);
mainMenu.BackColor = SystemColors.ControlLight;
mainMenu.Font = new Font(StringTable.abg(-2119115208), 9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
mainMenu.ImageScalingSize = new Size(18, 18);
mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
menuItem01,
menuItem17,
menuItem20,
menuItem30,
menuItem42,
menuItem44,
menuItem47,
menuItem50});
mainMenu.Location = new System.Drawing.Point(0, 0);
mainMenu.Name = StringTable.abg(-2119154135);
mainMenu.Size = new System.Drawing.Size(1205, 24);
mainMenu.TabIndex = 0;
mainMenu.Text = StringTable.abg(-2119154121);
treeIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
treeIconList.ImageSize = new System.Drawing.Size(32, 32);
treeIconList.TransparentColor = System.Drawing.Color.Transparent;
loadTimer.Interval = 300;
loadTimer.Tick += new System.EventHandler(this.OnPollTimerTick);
listIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(i.GetObject (StringTable.abg(-2119154150))));
listIconList.TransparentColor = System.Drawing.Color.Transparent;
listIconList.Images.SetKeyName (0, StringTable.abg(-2119153929));
listIconList.Images.SetKeyName (1, StringTable.abg(-2119153981));
listIconList.Images.SetKeyName (2, StringTable.abg(-2119153964));
listIconList.Images.SetKeyName (3, StringTable.abg(-2119153991));
listIconList.Images.SetKeyName (4, StringTable.abg(-2119154047));
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(1205, 657);
this.Controls.Add(rightPanel);
this.Controls.Add(leftPanel);
this.Controls.Add(mainToolStrip);
this.Controls.Add(mainMenu);
this.Icon = ((Icon)(i.GetObject (StringTable.abg(-2119118626))));
this.MainMenuStrip = mainMenu;
this.MinimumSize = new Size(100, 100);
this.Name = StringTable.abg(-2119153810);
this.Text = StringTable.abg(-2119122921);
Deactivate += new System.EventHandler(this.ResetStateAndWatch);
Load += new System.EventHandler(this.OnFormLoad);
MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMainFormMouseClick);
Activated += new System.EventHandler(this.ResetWatchers);
FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainFormClosed);
Leave += new System.EventHandler(this.OnMainFormLeave);
Resize += new System.EventHandler(this.OnFormResize);
mainToolStrip.ResumeLayout (false);
mainToolStrip.PerformLayout();
leftPanel.ResumeLayout (false);
contentPanel.ResumeLayout (false);
StatusBar.ResumeLayout (false);
StatusBar.PerformLayout();
rightPanel.ResumeLayout (false);
MainSplitter.Panel1.ResumeLayout (false);
MainSplitter.Panel1.PerformLayout();
MainSplitter.Panel2.ResumeLayout (false);
MainSplitter.Panel2.PerformLayout();
MainSplitter.ResumeLayout (false);
topPanel.ResumeLayout (false);
topPanel.PerformLayout();
bottomPanel.ResumeLayout (false);
LeftTabs.ResumeLayout (false);
secondaryToolStrip.ResumeLayout (false);
secondaryToolStrip.PerformLayout();
primaryStatusStrip.ResumeLayout (false);
primaryStatusStrip.PerformLayout();
leftSidePanel.ResumeLayout (false);
leftSidePanel.PerformLayout();
rightSidePanel.ResumeLayout (false);
RightTabs.ResumeLayout (false);
navigationToolStrip.ResumeLayout (false);
navigationToolStrip.PerformLayout();
secondaryStatusStrip.ResumeLayout (false);
secondaryStatusStrip.PerformLayout();
contextMenu.ResumeLayout (false);
mainMenu.ResumeLayout (false);
mainMenu.PerformLayout();
ResumeLayout (false);
PerformLayout();
	}
}
