using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using kControls;

public sealed partial class MainForm {

void InitializeComponent() {

components = new System.ComponentModel.Container();
var resources = new ComponentResourceManager (typeof (MainForm));
mainToolStrip= new ToolStrip();
refreshToolButton= new ToolStripButton();
toolBarViewSeparator= new ToolStripSeparator();
detailsToolButton= new ToolStripButton();
largeIconsToolButton= new ToolStripButton();
smallIconsToolButton= new ToolStripButton();
listToolButton= new ToolStripButton();
toolBarHistorySeparator= new ToolStripSeparator();
backToolButton= new ToolStripButton();
forwardToolButton= new ToolStripButton();
toolBarArchiveSeparator= new ToolStripSeparator();
packToolButton= new ToolStripButton();
unpackToolButton= new ToolStripButton();
toolBarCryptSeparator= new ToolStripSeparator();
encryptToolButton= new ToolStripButton();
decryptToolButton= new ToolStripButton();
toolBarSearchSeparator= new ToolStripSeparator();
searchToolButton= new ToolStripButton();
multiRenameToolButton= new ToolStripButton();
toolBarMultiEditSeparator= new ToolStripSeparator();
multiEditToolButton= new ToolStripButton();
toolBarNetworkSeparator= new ToolStripSeparator();
downloadFileToolButton= new ToolStripButton();
ftpSiteManagerToolButton= new ToolStripButton();
ftpConnectToolButton= new ToolStripButton();
toolBarCompareSeparator= new ToolStripSeparator();
syncDirectoriesToolButton= new ToolStripButton();
compareFilesToolButton= new ToolStripButton();
toolBarProcessesSeparator= new ToolStripSeparator();
processesToolButton= new ToolStripButton();
bottomPanel= new Panel();
functionKeyPanel= new Panel();
functionKeyBar= new StatusStrip();
renameKeyButton= new ToolStripDropDownButton();
viewKeyButton= new ToolStripDropDownButton();
editKeyButton= new ToolStripDropDownButton();
copyKeyButton= new ToolStripDropDownButton();
moveKeyButton= new ToolStripDropDownButton();
newFolderKeyButton= new ToolStripDropDownButton();
deleteKeyButton= new ToolStripDropDownButton();
exitKeyButton= new ToolStripDropDownButton();
commandLineBox= new ComboBox();
PathLabel= new Label();
panesPanel= new Panel();
MainSplitter= new SplitContainer();
leftPanePanel= new Panel();
leftTabsPanel= new Panel();
LeftTabs= new DraggableTabControl();
leftTabPage= new TabPage();
leftDriveBar= new ToolStrip();
leftDriveBox= new ToolStripComboBox();
LeftVolumeLabel= new ToolStripLabel();
leftUpButton= new ToolStripButton();
leftRootButton= new ToolStripButton();
leftDriveBarSeparator= new ToolStripSeparator();
leftStatusStrip= new StatusStrip();
LeftStatusLabel= new ToolStripStatusLabel();
LeftDriveToolStrip= new ToolStrip();
rightPanePanel= new Panel();
rightTabsPanel= new Panel();
RightTabs= new DraggableTabControl();
rightTabPage= new TabPage();
rightDriveBar= new ToolStrip();
rightDriveBox= new ToolStripComboBox();
RightVolumeLabel= new ToolStripLabel();
rightUpButton= new ToolStripButton();
rightRootButton= new ToolStripButton();
rightDriveBarSeparator= new ToolStripSeparator();
rightStatusStrip= new StatusStrip();
RightStatusLabel= new ToolStripStatusLabel();
RightDriveToolStrip= new ToolStrip();
tabContextMenu= new ContextMenuStrip(components);
newTabContextMenuItem= new ToolStripMenuItem();
closeTabContextMenuItem= new ToolStripMenuItem();
IconList= new ImageList(components);
toolTip= new ToolTip(components);
largeIcons= new ImageList(components);
smallIcons= new ImageList(components);
refreshTimer= new System.Windows.Forms.Timer(components);
TreeImageList= new ImageList(components);
fileMenu= new ToolStripMenuItem();
viewFileMenuItem= new ToolStripMenuItem();
editFileMenuItem= new ToolStripMenuItem();
copyMenuItem= new ToolStripMenuItem();
moveMenuItem= new ToolStripMenuItem();
deleteMenuItem= new ToolStripMenuItem();
wipeMenuItem= new ToolStripMenuItem();
fileShortcutsSeparator= new ToolStripSeparator();
createShortcutsMenuItem= new ToolStripMenuItem();
createLinksMenuItem= new ToolStripMenuItem();
fileCodePageSeparator= new ToolStripSeparator();
convertCodePageMenuItem= new ToolStripMenuItem();
fileRenameSeparator= new ToolStripSeparator();
renameMenuItem= new ToolStripMenuItem();
changeAttributesMenuItem= new ToolStripMenuItem();
multiRenameMenuItem= new ToolStripMenuItem();
fileCompareSeparator= new ToolStripSeparator();
compareFilesMenuItem= new ToolStripMenuItem();
filePackSeparator= new ToolStripSeparator();
packMenuItem= new ToolStripMenuItem();
unpackMenuItem= new ToolStripMenuItem();
fileIsoSeparator= new ToolStripSeparator();
createIsoMenuItem= new ToolStripMenuItem();
fileChecksumsSeparator= new ToolStripSeparator();
checksumsMenu= new ToolStripMenuItem();
createChecksumsMenuItem= new ToolStripMenuItem();
verifyChecksumsMenuItem= new ToolStripMenuItem();
fileEncryptSeparator= new ToolStripSeparator();
encryptMenuItem= new ToolStripMenuItem();
decryptMenuItem= new ToolStripMenuItem();
fileSignatureSeparator= new ToolStripSeparator();
signatureMenu= new ToolStripMenuItem();
signMenuItem= new ToolStripMenuItem();
verifySignatureMenuItem= new ToolStripMenuItem();
signatureExportSeparator= new ToolStripSeparator();
exportAsn1MenuItem= new ToolStripMenuItem();
fileSplitSeparator= new ToolStripSeparator();
splitFileMenuItem= new ToolStripMenuItem();
mergeFilesMenuItem= new ToolStripMenuItem();
fileSearchSeparator= new ToolStripSeparator();
searchMenuItem= new ToolStripMenuItem();
fileExitSeparator= new ToolStripSeparator();
exitMenuItem= new ToolStripMenuItem();
directoryMenu= new ToolStripMenuItem();
newFolderMenuItem= new ToolStripMenuItem();
directorySelectSeparator= new ToolStripSeparator();
selectDirectoryMenuItem= new ToolStripMenuItem();
goToDirectoryMenuItem= new ToolStripMenuItem();
directorySyncSeparator= new ToolStripSeparator();
syncDirectoriesMenuItem= new ToolStripMenuItem();
compareDirectoriesMenuItem= new ToolStripMenuItem();
directoryLabelSeparator= new ToolStripSeparator();
editVolumeLabelMenuItem= new ToolStripMenuItem();
markMenu= new ToolStripMenuItem();
selectGroupMenuItem= new ToolStripMenuItem();
unselectGroupMenuItem= new ToolStripMenuItem();
unselectAllMenuItem= new ToolStripMenuItem();
invertSelectionMenuItem= new ToolStripMenuItem();
selectAllMenuItem= new ToolStripMenuItem();
markClipboardSeparator= new ToolStripSeparator();
copyNameMenuItem= new ToolStripMenuItem();
copyPathMenuItem= new ToolStripMenuItem();
copyDirectoryMenuItem= new ToolStripMenuItem();
copySelectedNamesMenuItem= new ToolStripMenuItem();
copySelectedPathsMenuItem= new ToolStripMenuItem();
markSaveSeparator= new ToolStripSeparator();
saveSelectedPathsMenuItem= new ToolStripMenuItem();
saveSelectedNamesMenuItem= new ToolStripMenuItem();
loadSelectionMenuItem= new ToolStripMenuItem();
viewMenu= new ToolStripMenuItem();
detailsMenuItem= new ToolStripMenuItem();
largeIconsMenuItem= new ToolStripMenuItem();
smallIconsMenuItem= new ToolStripMenuItem();
listMenuItem= new ToolStripMenuItem();
viewLayoutSeparator= new ToolStripSeparator();
fileListMenuItem= new ToolStripMenuItem();
fileListAndTreeMenuItem= new ToolStripMenuItem();
directoryTreeMenuItem= new ToolStripMenuItem();
viewOrientationSeparator= new ToolStripSeparator();
orientationMenuItem= new ToolStripMenuItem();
viewTabsSeparator= new ToolStripSeparator();
newTabMenuItem= new ToolStripMenuItem();
closeTabMenuItem= new ToolStripMenuItem();
viewSortSeparator= new ToolStripSeparator();
sortByNameMenuItem= new ToolStripMenuItem();
sortByExtensionMenuItem= new ToolStripMenuItem();
sortBySizeMenuItem= new ToolStripMenuItem();
sortByDateMenuItem= new ToolStripMenuItem();
sortByAttributesMenuItem= new ToolStripMenuItem();
viewReverseSortSeparator= new ToolStripSeparator();
reverseSortMenuItem= new ToolStripMenuItem();
viewRefreshSeparator= new ToolStripSeparator();
refreshMenuItem= new ToolStripMenuItem();
toolsMenu= new ToolStripMenuItem();
multiEditMenuItem= new ToolStripMenuItem();
burnMenuItem= new ToolStripMenuItem();
toolsProcessesSeparator= new ToolStripSeparator();
processesMenuItem= new ToolStripMenuItem();
toolsSystemSeparator= new ToolStripSeparator();
registryEditorMenuItem= new ToolStripMenuItem();
managementConsoleMenuItem= new ToolStripMenuItem();
commandPromptMenuItem= new ToolStripMenuItem();
networkMenu= new ToolStripMenuItem();
mapDriveMenuItem= new ToolStripMenuItem();
disconnectDriveMenuItem= new ToolStripMenuItem();
networkShareSeparator= new ToolStripSeparator();
shareDirectoryMenuItem= new ToolStripMenuItem();
stopSharingMenuItem= new ToolStripMenuItem();
networkDownloadSeparator= new ToolStripSeparator();
downloadFileMenuItem= new ToolStripMenuItem();
networkFtpSeparator= new ToolStripSeparator();
ftpConnectMenuItem= new ToolStripMenuItem();
ftpSiteManagerMenuItem= new ToolStripMenuItem();
networkIpInfoSeparator= new ToolStripSeparator();
ipInfoMenuItem= new ToolStripMenuItem();
networkPingSeparator= new ToolStripSeparator();
pingMenuItem= new ToolStripMenuItem();
optionsMenu= new ToolStripMenuItem();
settingsMenuItem= new ToolStripMenuItem();
optionsSaveSeparator= new ToolStripSeparator();
saveSettingsMenuItem= new ToolStripMenuItem();
helpMenu= new ToolStripMenuItem();
licenceMenuItem= new ToolStripMenuItem();
donateMenuItem= new ToolStripMenuItem();
keyboardShortcutsMenuItem= new ToolStripMenuItem();
helpAboutSeparator= new ToolStripSeparator();
aboutMenuItem= new ToolStripMenuItem();
mainMenu= new MenuStrip();
treeIconList= new ImageList(components);
contextMenuTimer= new System.Windows.Forms.Timer(components);
listIconList= new ImageList(components);
mainToolStrip.SuspendLayout();
bottomPanel.SuspendLayout();
functionKeyPanel.SuspendLayout();
functionKeyBar.SuspendLayout();
panesPanel.SuspendLayout();
MainSplitter.Panel1.SuspendLayout();
MainSplitter.Panel2.SuspendLayout();
MainSplitter.SuspendLayout();
leftPanePanel.SuspendLayout();
leftTabsPanel.SuspendLayout();
LeftTabs.SuspendLayout();
leftDriveBar.SuspendLayout();
leftStatusStrip.SuspendLayout();
rightPanePanel.SuspendLayout();
rightTabsPanel.SuspendLayout();
RightTabs.SuspendLayout();
rightDriveBar.SuspendLayout();
rightStatusStrip.SuspendLayout();
tabContextMenu.SuspendLayout();
mainMenu.SuspendLayout();
SuspendLayout();
mainToolStrip.AllowItemReorder = true;
mainToolStrip.BackColor = SystemColors.Control;
mainToolStrip.Font = new Font(StringTable.Get(-2119115208), 9F);
mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
mainToolStrip.ImageScalingSize = new Size(36, 36);
mainToolStrip.ImeMode = ImeMode.Off;
mainToolStrip.Items.AddRange(new ToolStripItem[] {
refreshToolButton,
toolBarViewSeparator,
detailsToolButton,
largeIconsToolButton,
smallIconsToolButton,
listToolButton,
toolBarHistorySeparator,
backToolButton,
forwardToolButton,
toolBarArchiveSeparator,
packToolButton,
unpackToolButton,
toolBarCryptSeparator,
encryptToolButton,
decryptToolButton,
toolBarSearchSeparator,
searchToolButton,
multiRenameToolButton,
toolBarMultiEditSeparator,
multiEditToolButton,
toolBarNetworkSeparator,
downloadFileToolButton,
ftpSiteManagerToolButton,
ftpConnectToolButton,
toolBarCompareSeparator,
syncDirectoriesToolButton,
compareFilesToolButton,
toolBarProcessesSeparator,
processesToolButton});
mainToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
mainToolStrip.Location = new Point(0, 24);
mainToolStrip.Name = StringTable.Get(-2119132348);
mainToolStrip.Size = new Size(1205, 43);
mainToolStrip.TabIndex = 2;
mainToolStrip.Text = StringTable.Get(-2119111773);
refreshToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
refreshToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132334))));
refreshToolButton.ImageTransparentColor = Color.Magenta;
refreshToolButton.Name = StringTable.Get(-2119132357);
refreshToolButton.Size = new Size(40, 40);
refreshToolButton.Text = StringTable.Get(-2119132406);
refreshToolButton.Click += new System.EventHandler(this.OnReloadClick);
toolBarViewSeparator.Name = StringTable.Get(-2119132395);
toolBarViewSeparator.Size = new Size(6, 43);
detailsToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
detailsToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132165))));
detailsToolButton.ImageTransparentColor = Color.Magenta;
detailsToolButton.Name = StringTable.Get(-2119132220);
detailsToolButton.Size = new Size(40, 40);
detailsToolButton.Text = StringTable.Get(-2119132205);
detailsToolButton.Click += new System.EventHandler(this.OnDetailsViewClick);
largeIconsToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
largeIconsToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132230))));
largeIconsToolButton.ImageTransparentColor = Color.Magenta;
largeIconsToolButton.Name = StringTable.Get(-2119132286);
largeIconsToolButton.Size = new Size(40, 40);
largeIconsToolButton.Text = StringTable.Get(-2119132272);
largeIconsToolButton.Click += new System.EventHandler(this.OnLargeIconsClick);
smallIconsToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
smallIconsToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119133067))));
smallIconsToolButton.ImageTransparentColor = Color.Magenta;
smallIconsToolButton.Name = StringTable.Get(-2119133091);
smallIconsToolButton.Size = new Size(40, 40);
smallIconsToolButton.Text = StringTable.Get(-2119133141);
smallIconsToolButton.Click += new System.EventHandler(this.OnSmallIconsClick);
listToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
listToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119133136))));
listToolButton.ImageTransparentColor = Color.Magenta;
listToolButton.Name = StringTable.Get(-2119133156);
listToolButton.Size = new Size(40, 40);
listToolButton.Text = StringTable.Get(-2119119553);
listToolButton.Click += new System.EventHandler(this.OnListViewClick);
toolBarHistorySeparator.Name = StringTable.Get(-2119132946);
toolBarHistorySeparator.Size = new Size(6, 43);
backToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
backToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132940))));
backToolButton.ImageTransparentColor = Color.Magenta;
backToolButton.Name = StringTable.Get(-2119132992);
backToolButton.Size = new Size(40, 40);
backToolButton.Text = StringTable.Get(-2119132974);
backToolButton.Click += new System.EventHandler(this.OnBackClick);
forwardToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
forwardToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119133019))));
forwardToolButton.ImageTransparentColor = Color.Magenta;
forwardToolButton.Name = StringTable.Get(-2119133042);
forwardToolButton.Size = new Size(40, 40);
forwardToolButton.Text = StringTable.Get(-2119133027);
forwardToolButton.Click += new System.EventHandler(this.OnForwardClick);
toolBarArchiveSeparator.Name = StringTable.Get(-2119132819);
toolBarArchiveSeparator.Size = new Size(6, 43);
packToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
packToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132813))));
packToolButton.ImageTransparentColor = Color.Magenta;
packToolButton.Name = StringTable.Get(-2119132833);
packToolButton.Size = new Size(40, 40);
packToolButton.Text = StringTable.Get(-2119132847);
packToolButton.Click += new System.EventHandler(this.OnPackClick);
unpackToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
unpackToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132892))));
unpackToolButton.ImageTransparentColor = Color.Magenta;
unpackToolButton.Name = StringTable.Get(-2119132914);
unpackToolButton.Size = new Size(40, 40);
unpackToolButton.Text = StringTable.Get(-2119132898);
unpackToolButton.Click += new System.EventHandler(this.OnUnpackClick);
toolBarCryptSeparator.Name = StringTable.Get(-2119132689);
toolBarCryptSeparator.Size = new Size(6, 43);
encryptToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
encryptToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132683))));
encryptToolButton.ImageTransparentColor = Color.Magenta;
encryptToolButton.Name = StringTable.Get(-2119132706);
encryptToolButton.Size = new Size(40, 40);
encryptToolButton.Text = StringTable.Get(-2119132755);
encryptToolButton.Click += new System.EventHandler(this.OnEncryptClick);
decryptToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
decryptToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119132737))));
decryptToolButton.ImageTransparentColor = Color.Magenta;
decryptToolButton.Name = StringTable.Get(-2119132792);
decryptToolButton.Size = new Size(40, 40);
decryptToolButton.Text = StringTable.Get(-2119132777);
decryptToolButton.Click += new System.EventHandler(this.OnDecryptClick);
toolBarSearchSeparator.Name = StringTable.Get(-2119137689);
toolBarSearchSeparator.Size = new Size(6, 43);
searchToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
searchToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137715))));
searchToolButton.ImageTransparentColor = Color.Magenta;
searchToolButton.Name = StringTable.Get(-2119137705);
searchToolButton.Size = new Size(40, 40);
searchToolButton.Text = StringTable.Get(-2119137753);
searchToolButton.Click += new System.EventHandler(this.OnSearchClick);
multiRenameToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
multiRenameToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137734))));
multiRenameToolButton.ImageTransparentColor = Color.Magenta;
multiRenameToolButton.Name = StringTable.Get(-2119137791);
multiRenameToolButton.Size = new Size(40, 40);
multiRenameToolButton.Text = StringTable.Get(-2119137554);
multiRenameToolButton.Click += new System.EventHandler(this.OpenMultiRename);
toolBarMultiEditSeparator.Name = StringTable.Get(-2119137621);
toolBarMultiEditSeparator.Size = new Size(6, 43);
multiEditToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
multiEditToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137615))));
multiEditToolButton.ImageTransparentColor = Color.Magenta;
multiEditToolButton.Name = StringTable.Get(-2119137640);
multiEditToolButton.Size = new Size(40, 40);
multiEditToolButton.Text = StringTable.Get(-2119137435);
multiEditToolButton.Click += new System.EventHandler(this.OpenMultiEdit);
toolBarNetworkSeparator.Name = StringTable.Get(-2119135213);
toolBarNetworkSeparator.Size = new Size(6, 43);
downloadFileToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
downloadFileToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137422))));
downloadFileToolButton.ImageTransparentColor = Color.Magenta;
downloadFileToolButton.Name = StringTable.Get(-2119137445);
downloadFileToolButton.Size = new Size(40, 40);
downloadFileToolButton.Text = StringTable.Get(-2119137494);
downloadFileToolButton.Click += new System.EventHandler(this.ShowDownloadDialog);
ftpSiteManagerToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
ftpSiteManagerToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137533))));
ftpSiteManagerToolButton.ImageTransparentColor = Color.Magenta;
ftpSiteManagerToolButton.Name = StringTable.Get(-2119137300);
ftpSiteManagerToolButton.Size = new Size(40, 40);
ftpSiteManagerToolButton.Text = StringTable.Get(-2119137285);
ftpSiteManagerToolButton.Click += new System.EventHandler(this.OnFtpListClick);
ftpConnectToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
ftpConnectToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137342))));
ftpConnectToolButton.ImageTransparentColor = Color.Magenta;
ftpConnectToolButton.Name = StringTable.Get(-2119137361);
ftpConnectToolButton.Size = new Size(40, 40);
ftpConnectToolButton.Text = StringTable.Get(-2119118660);
ftpConnectToolButton.Click += new System.EventHandler(this.ConnectRemote);
toolBarCompareSeparator.Name = StringTable.Get(-2119135087);
toolBarCompareSeparator.Size = new Size(6, 43);
syncDirectoriesToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
syncDirectoriesToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137374))));
syncDirectoriesToolButton.ImageTransparentColor = Color.Magenta;
syncDirectoriesToolButton.Name = StringTable.Get(-2119137394);
syncDirectoriesToolButton.Size = new Size(40, 40);
syncDirectoriesToolButton.Text = StringTable.Get(-2119137408);
syncDirectoriesToolButton.Click += new System.EventHandler(this.SynchronizeFolders);
compareFilesToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
compareFilesToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138203))));
compareFilesToolButton.ImageTransparentColor = Color.Magenta;
compareFilesToolButton.Name = StringTable.Get(-2119138226);
compareFilesToolButton.Size = new Size(40, 40);
compareFilesToolButton.Text = StringTable.Get(-2119138211);
compareFilesToolButton.Click += new System.EventHandler(this.CompareFiles);
toolBarProcessesSeparator.Name = StringTable.Get(-2119138302);
toolBarProcessesSeparator.Size = new Size(6, 43);
processesToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
processesToolButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138073))));
processesToolButton.ImageTransparentColor = Color.Magenta;
processesToolButton.Name = StringTable.Get(-2119138061);
processesToolButton.Size = new Size(40, 40);
processesToolButton.Text = StringTable.Get(-2119111258);
processesToolButton.Click += new System.EventHandler(this.ShowProcesses);
bottomPanel.BackgroundImageLayout = ImageLayout.None;
bottomPanel.Controls.Add(functionKeyPanel);
bottomPanel.Controls.Add(commandLineBox);
bottomPanel.Controls.Add(PathLabel);
bottomPanel.Dock = DockStyle.Bottom;
bottomPanel.Location = new Point(0, 605);
bottomPanel.Name = StringTable.Get(-2119138107);
bottomPanel.Size = new Size(1205, 52);
bottomPanel.TabIndex = 4;
functionKeyPanel.BorderStyle = BorderStyle.FixedSingle;
functionKeyPanel.Controls.Add(functionKeyBar);
functionKeyPanel.Dock = DockStyle.Bottom;
functionKeyPanel.Location = new Point(0, 29);
functionKeyPanel.Name = StringTable.Get(-2119138094);
functionKeyPanel.Size = new Size(1205, 23);
functionKeyPanel.TabIndex = 3;
functionKeyBar.AutoSize = false;
functionKeyBar.BackgroundImageLayout = ImageLayout.None;
functionKeyBar.Font = new Font(StringTable.Get(-2119115208), 9F);
functionKeyBar.ImageScalingSize = new Size(18, 18);
functionKeyBar.Items.AddRange(new ToolStripItem[] {
renameKeyButton,
viewKeyButton,
editKeyButton,
copyKeyButton,
moveKeyButton,
newFolderKeyButton,
deleteKeyButton,
exitKeyButton});
functionKeyBar.Location = new Point(0, -1);
functionKeyBar.Name = StringTable.Get(-2119138143);
functionKeyBar.Size = new Size(1203, 22);
functionKeyBar.SizingGrip = false;
functionKeyBar.TabIndex = 2;
functionKeyBar.Text = StringTable.Get(-2119138166);
renameKeyButton.AutoSize = false;
renameKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138147))));
renameKeyButton.ImageTransparentColor = Color.Magenta;
renameKeyButton.Name = StringTable.Get(-2119137928);
renameKeyButton.ShowDropDownArrow = false;
renameKeyButton.Size = new Size(125, 20);
renameKeyButton.Text = StringTable.Get(-2119137959);
renameKeyButton.Click += new System.EventHandler(this.OnRenameButtonClick);
viewKeyButton.AutoSize = false;
viewKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137998))));
viewKeyButton.ImageTransparentColor = Color.Magenta;
viewKeyButton.Name = StringTable.Get(-2119137811);
viewKeyButton.ShowDropDownArrow = false;
viewKeyButton.Size = new Size(125, 20);
viewKeyButton.Text = StringTable.Get(-2119137842);
viewKeyButton.Click += new System.EventHandler(this.OnViewButtonClick);
editKeyButton.AutoSize = false;
editKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119137879))));
editKeyButton.ImageTransparentColor = Color.Magenta;
editKeyButton.Name = StringTable.Get(-2119137916);
editKeyButton.ShowDropDownArrow = false;
editKeyButton.Size = new Size(125, 20);
editKeyButton.Text = StringTable.Get(-2119138715);
editKeyButton.Click += new System.EventHandler(this.OnEditButtonClick);
copyKeyButton.AutoSize = false;
copyKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138701))));
copyKeyButton.ImageTransparentColor = Color.Magenta;
copyKeyButton.Name = StringTable.Get(-2119138770);
copyKeyButton.ShowDropDownArrow = false;
copyKeyButton.Size = new Size(125, 20);
copyKeyButton.Text = StringTable.Get(-2119138801);
copyKeyButton.Click += new System.EventHandler(this.OnCopyButtonClick);
moveKeyButton.AutoSize = false;
moveKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138787))));
moveKeyButton.ImageTransparentColor = Color.Magenta;
moveKeyButton.Name = StringTable.Get(-2119138568);
moveKeyButton.ShowDropDownArrow = false;
moveKeyButton.Size = new Size(125, 20);
moveKeyButton.Text = StringTable.Get(-2119138599);
moveKeyButton.Click += new System.EventHandler(this.OnMoveButtonClick);
newFolderKeyButton.AutoSize = false;
newFolderKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138632))));
newFolderKeyButton.ImageTransparentColor = Color.Magenta;
newFolderKeyButton.Name = StringTable.Get(-2119138669);
newFolderKeyButton.ShowDropDownArrow = false;
newFolderKeyButton.Size = new Size(125, 20);
newFolderKeyButton.Text = StringTable.Get(-2119138444);
newFolderKeyButton.Click += new System.EventHandler(this.OnNewFolderButtonClick);
deleteKeyButton.AutoSize = false;
deleteKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138469))));
deleteKeyButton.ImageTransparentColor = Color.Magenta;
deleteKeyButton.Name = StringTable.Get(-2119138506);
deleteKeyButton.ShowDropDownArrow = false;
deleteKeyButton.Size = new Size(125, 20);
deleteKeyButton.Text = StringTable.Get(-2119138537);
deleteKeyButton.Click += new System.EventHandler(this.OnDeleteButtonClick);
exitKeyButton.AutoSize = false;
exitKeyButton.Image = ((Image)(resources.GetObject (StringTable.Get(-2119138306))));
exitKeyButton.ImageTransparentColor = Color.Magenta;
exitKeyButton.Name = StringTable.Get(-2119138343);
exitKeyButton.ShowDropDownArrow = false;
exitKeyButton.Size = new Size(125, 20);
exitKeyButton.Text = StringTable.Get(-2119138374);
exitKeyButton.Click += new System.EventHandler(this.OnExitButtonClick);
commandLineBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
commandLineBox.AutoCompleteMode = AutoCompleteMode.Suggest;
commandLineBox.AutoCompleteSource = AutoCompleteSource.HistoryList;
commandLineBox.BackColor = Color.Teal;
commandLineBox.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Bold);
commandLineBox.FormattingEnabled = true;
commandLineBox.Location = new Point(395, 4);
commandLineBox.Name = StringTable.Get(-2119138413);
commandLineBox.Size = new Size(805, 23);
commandLineBox.TabIndex = 1;
commandLineBox.TabStop = false;
commandLineBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCommandLineKeyDown);
PathLabel.Font = new Font(StringTable.Get(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
PathLabel.Location = new Point(3, 8);
PathLabel.Name = StringTable.Get(-2119139229);
PathLabel.Size = new Size(386, 19);
PathLabel.TabIndex = 0;
PathLabel.Text = StringTable.Get(-2119122800);
PathLabel.TextAlign = ContentAlignment.MiddleRight;
panesPanel.BackColor = SystemColors.Control;
panesPanel.Controls.Add(MainSplitter);
panesPanel.Dock = DockStyle.Fill;
panesPanel.Location = new Point(0, 67);
panesPanel.Name = StringTable.Get(-2119112629);
panesPanel.Size = new Size(1205, 538);
panesPanel.TabIndex = 5;
MainSplitter.BorderStyle = BorderStyle.FixedSingle;
MainSplitter.Cursor = Cursors.Default;
MainSplitter.Dock = DockStyle.Fill;
MainSplitter.Location = new Point(0, 0);
MainSplitter.Name = StringTable.Get(-2119139213);
MainSplitter.Panel1.Controls.Add(leftPanePanel);
MainSplitter.Panel1.Controls.Add(leftStatusStrip);
MainSplitter.Panel1.Controls.Add(LeftDriveToolStrip);
MainSplitter.Panel2.Controls.Add(rightPanePanel);
MainSplitter.Panel2.Controls.Add(rightStatusStrip);
MainSplitter.Panel2.Controls.Add(RightDriveToolStrip);
MainSplitter.Size = new Size(1205, 538);
MainSplitter.SplitterDistance = 583;
MainSplitter.SplitterWidth = 2;
MainSplitter.TabIndex = 1;
MainSplitter.TabStop = false;
leftPanePanel.Controls.Add(leftTabsPanel);
leftPanePanel.Controls.Add(leftDriveBar);
leftPanePanel.Dock = DockStyle.Fill;
leftPanePanel.Location = new Point(0, 25);
leftPanePanel.Name = StringTable.Get(-2119112367);
leftPanePanel.Size = new Size(581, 489);
leftPanePanel.TabIndex = 2;
leftTabsPanel.Controls.Add(LeftTabs);
leftTabsPanel.Dock = DockStyle.Fill;
leftTabsPanel.Location = new Point(0, 25);
leftTabsPanel.Name = StringTable.Get(-2119139234);
leftTabsPanel.Size = new Size(581, 464);
leftTabsPanel.TabIndex = 1;
LeftTabs.Controls.Add(leftTabPage);
LeftTabs.Dock = DockStyle.Fill;
LeftTabs.Font = new Font(StringTable.Get(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftTabs.Location = new Point(0, 0);
LeftTabs.Multiline = true;
LeftTabs.Name = StringTable.Get(-2119139282);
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
leftTabPage.BackColor = System.Drawing.Color.Teal;
leftTabPage.Location = new System.Drawing.Point(4, 22);
leftTabPage.Name = StringTable.Get(-2119121166);
leftTabPage.Padding = new System.Windows.Forms.Padding(3);
leftTabPage.Size = new System.Drawing.Size(573, 438);
leftTabPage.TabIndex = 0;
leftTabPage.Text = StringTable.Get(-2119121166);
leftDriveBar.BackColor = System.Drawing.SystemColors.Control;
leftDriveBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
leftDriveBar.ImageScalingSize = new System.Drawing.Size(18, 18);
leftDriveBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
leftDriveBox,
LeftVolumeLabel,
leftUpButton,
leftRootButton,
leftDriveBarSeparator});
leftDriveBar.Location = new System.Drawing.Point(0, 0);
leftDriveBar.Name = StringTable.Get(-2119139293);
leftDriveBar.Size = new System.Drawing.Size(581, 25);
leftDriveBar.TabIndex = 0;
leftDriveBar.Text = StringTable.Get(-2119139276);
leftDriveBox.AutoSize = false;
leftDriveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
leftDriveBox.DropDownWidth = 250;
leftDriveBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
leftDriveBox.Font = new System.Drawing.Font(StringTable.Get(-2119115208), 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
leftDriveBox.IntegralHeight = false;
leftDriveBox.MaxDropDownItems = 16;
leftDriveBox.Name = StringTable.Get(-2119139325);
leftDriveBox.Size = new System.Drawing.Size(45, 23);
leftDriveBox.SelectedIndexChanged += new System.EventHandler(this.OnLeftDriveChanged);
leftDriveBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnLeftDriveKeyDown);
leftDriveBox.DropDown += new System.EventHandler(this.OnLeftDriveDropDown);
leftDriveBox.DropDownClosed += new System.EventHandler(this.OnLeftDriveDropDownClosed);
leftDriveBox.TextChanged += new System.EventHandler(this.OnLeftDriveTextChanged);
LeftVolumeLabel.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftVolumeLabel.Name = StringTable.Get(-2119139309);
LeftVolumeLabel.Size = new Size(31, 22);
LeftVolumeLabel.Text = StringTable.Get(-2119139073);
leftUpButton.Alignment = ToolStripItemAlignment.Right;
leftUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
leftUpButton.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119139084))));
leftUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
leftUpButton.Name = StringTable.Get(-2119139134);
leftUpButton.Size = new System.Drawing.Size(23, 22);
leftUpButton.Text = StringTable.Get(-2119114443);
leftUpButton.ToolTipText = StringTable.Get(-2119115381);
leftUpButton.Click += new System.EventHandler(this.LeftGoUp);
leftRootButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
leftRootButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
leftRootButton.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119139114))));
leftRootButton.ImageTransparentColor = System.Drawing.Color.Magenta;
leftRootButton.Name = StringTable.Get(-2119139166);
leftRootButton.Size = new System.Drawing.Size(23, 22);
leftRootButton.Text = StringTable.Get(-2119139148);
leftRootButton.ToolTipText = StringTable.Get(-2119139188);
leftRootButton.Click += new System.EventHandler(this.LeftGoToRoot);
leftDriveBarSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
leftDriveBarSeparator.Name = StringTable.Get(-2119138967);
leftDriveBarSeparator.Size = new System.Drawing.Size(6, 25);
leftStatusStrip.Items.AddRange(new ToolStripItem[] {
LeftStatusLabel});
leftStatusStrip.Location = new System.Drawing.Point(0, 514);
leftStatusStrip.Name = StringTable.Get(-2119138994);
leftStatusStrip.Size = new Size(581, 22);
leftStatusStrip.SizingGrip = false;
leftStatusStrip.TabIndex = 1;
leftStatusStrip.Text = StringTable.Get(-2119138981);
LeftStatusLabel.Font = new Font(StringTable.Get(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
LeftStatusLabel.Name = StringTable.Get(-2119139032);
LeftStatusLabel.Size = new Size(56, 17);
LeftStatusLabel.Text = StringTable.Get(-2119139016);
LeftDriveToolStrip.BackColor = Color.LightSteelBlue;
LeftDriveToolStrip.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Bold);
LeftDriveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
LeftDriveToolStrip.ImageScalingSize = new Size(25, 26);
LeftDriveToolStrip.Location = new Point(0, 0);
LeftDriveToolStrip.Name = StringTable.Get(-2119139063);
LeftDriveToolStrip.Size = new Size(581, 25);
LeftDriveToolStrip.TabIndex = 0;
LeftDriveToolStrip.Text = StringTable.Get(-2119119385);
LeftDriveToolStrip.Click += new System.EventHandler(this.OnLeftPaneActivated);
rightPanePanel.Controls.Add(rightTabsPanel);
rightPanePanel.Controls.Add(rightDriveBar);
rightPanePanel.Dock = DockStyle.Fill;
rightPanePanel.Location = new Point(0, 25);
rightPanePanel.Name = StringTable.Get(-2119139046);
rightPanePanel.Size = new Size(618, 489);
rightPanePanel.TabIndex = 2;
rightTabsPanel.Controls.Add(RightTabs);
rightTabsPanel.Dock = DockStyle.Fill;
rightTabsPanel.Location = new Point(0, 25);
rightTabsPanel.Name = StringTable.Get(-2119138835);
rightTabsPanel.Size = new Size(618, 464);
rightTabsPanel.TabIndex = 1;
RightTabs.Controls.Add(rightTabPage);
RightTabs.Dock = DockStyle.Fill;
RightTabs.Font = new Font(StringTable.Get(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightTabs.Location = new Point(0, 0);
RightTabs.Name = StringTable.Get(-2119138820);
RightTabs.SelectedIndex = 0;
RightTabs.Size = new Size(618, 464);
RightTabs.TabIndex = 1;
RightTabs.TabStop = false;
RightTabs.Click += new System.EventHandler(this.OnRightEnter);
RightTabs.Enter += new System.EventHandler(this.OnRightGotFocus);
RightTabs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnRightTabsMouseClick);
RightTabs.TabIndexChanged += new System.EventHandler(this.OnItemFocusChanged);
RightTabs.SelectedIndexChanged += new System.EventHandler(this.OnRightTabChanged);
rightTabPage.BackColor = System.Drawing.Color.Teal;
rightTabPage.Location = new System.Drawing.Point(4, 22);
rightTabPage.Name = StringTable.Get(-2119121596);
rightTabPage.Padding = new System.Windows.Forms.Padding(3);
rightTabPage.Size = new System.Drawing.Size(610, 438);
rightTabPage.TabIndex = 0;
rightTabPage.Text = StringTable.Get(-2119121596);
rightDriveBar.BackColor = System.Drawing.SystemColors.Control;
rightDriveBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
rightDriveBar.ImageScalingSize = new System.Drawing.Size(18, 18);
rightDriveBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
rightDriveBox,
RightVolumeLabel,
rightUpButton,
rightRootButton,
rightDriveBarSeparator});
rightDriveBar.Location = new System.Drawing.Point(0, 0);
rightDriveBar.Name = StringTable.Get(-2119138831);
rightDriveBar.Size = new System.Drawing.Size(618, 25);
rightDriveBar.TabIndex = 0;
rightDriveBar.Text = StringTable.Get(-2119138879);
rightDriveBox.AutoSize = false;
rightDriveBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
rightDriveBox.DropDownWidth = 250;
rightDriveBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
rightDriveBox.Font = new System.Drawing.Font(StringTable.Get(-2119115208), 9.00f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
rightDriveBox.IntegralHeight = false;
rightDriveBox.MaxDropDownItems = 16;
rightDriveBox.Name = StringTable.Get(-2119138864);
rightDriveBox.Size = new System.Drawing.Size(45, 23);
rightDriveBox.SelectedIndexChanged += new System.EventHandler(this.OnRightDriveChanged);
rightDriveBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnRightDriveKeyDown);
rightDriveBox.DropDown += new System.EventHandler(this.OnRightDriveDropDown);
rightDriveBox.DropDownClosed += new System.EventHandler(this.OnRightDriveDropDownClosed);
rightDriveBox.TextChanged += new System.EventHandler(this.OnRightDriveTextChanged);
RightVolumeLabel.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightVolumeLabel.Name = StringTable.Get(-2119138881);
RightVolumeLabel.Size = new Size(31, 22);
RightVolumeLabel.Text = StringTable.Get(-2119139073);
rightUpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
rightUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
rightUpButton.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119138934))));
rightUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
rightUpButton.Name = StringTable.Get(-2119138920);
rightUpButton.Size = new System.Drawing.Size(23, 22);
rightUpButton.Text = StringTable.Get(-2119114443);
rightUpButton.ToolTipText = StringTable.Get(-2119115381);
rightUpButton.Click += new System.EventHandler(this.RightGoUp);
rightRootButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
rightRootButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
rightRootButton.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119135636))));
rightRootButton.ImageTransparentColor = System.Drawing.Color.Magenta;
rightRootButton.Name = StringTable.Get(-2119135624);
rightRootButton.Size = new System.Drawing.Size(23, 22);
rightRootButton.Text = StringTable.Get(-2119139148);
rightRootButton.ToolTipText = StringTable.Get(-2119139188);
rightRootButton.Click += new System.EventHandler(this.RightGoToRoot);
rightDriveBarSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
rightDriveBarSeparator.Name = StringTable.Get(-2119135670);
rightDriveBarSeparator.Size = new System.Drawing.Size(6, 25);
rightStatusStrip.Items.AddRange(new ToolStripItem[] {
RightStatusLabel});
rightStatusStrip.Location = new System.Drawing.Point(0, 514);
rightStatusStrip.Name = StringTable.Get(-2119135697);
rightStatusStrip.Size = new Size(618, 22);
rightStatusStrip.SizingGrip = false;
rightStatusStrip.TabIndex = 1;
rightStatusStrip.Text = StringTable.Get(-2119135684);
RightStatusLabel.Font = new Font(StringTable.Get(-2119115208), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));
RightStatusLabel.Name = StringTable.Get(-2119135735);
RightStatusLabel.Size = new Size(56, 17);
RightStatusLabel.Text = StringTable.Get(-2119139016);
RightDriveToolStrip.BackColor = Color.LightSteelBlue;
RightDriveToolStrip.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Bold);
RightDriveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
RightDriveToolStrip.ImageScalingSize = new Size(26, 26);
RightDriveToolStrip.Location = new Point(0, 0);
RightDriveToolStrip.Name = StringTable.Get(-2119135720);
RightDriveToolStrip.Size = new Size(618, 25);
RightDriveToolStrip.TabIndex = 0;
RightDriveToolStrip.Text = StringTable.Get(-2119119385);
RightDriveToolStrip.Click += new System.EventHandler(this.OnRightPaneActivated);
tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
newTabContextMenuItem,
closeTabContextMenuItem});
tabContextMenu.Name = StringTable.Get(-2119135511);
tabContextMenu.Size = new Size(234, 48);
tabContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTabMenuOpening);
newTabContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119135501))));
newTabContextMenuItem.Name = StringTable.Get(-2119135524);
newTabContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
newTabContextMenuItem.Size = new Size(233, 22);
newTabContextMenuItem.Text = StringTable.Get(-2119135573);
newTabContextMenuItem.Click += new System.EventHandler(this.OnTabMenuNewTabClick);
closeTabContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119135590))));
closeTabContextMenuItem.Name = StringTable.Get(-2119135391);
closeTabContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
closeTabContextMenuItem.Size = new Size(233, 22);
closeTabContextMenuItem.Text = StringTable.Get(-2119135410);
closeTabContextMenuItem.Click += new System.EventHandler(this.OnTabMenuCloseTabClick);
IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (StringTable.Get(-2119135451))));
IconList.TransparentColor = System.Drawing.Color.Transparent;
IconList.Images.SetKeyName (0, StringTable.Get(-2119135479));
IconList.Images.SetKeyName (1, StringTable.Get(-2119135252));
IconList.Images.SetKeyName (2, StringTable.Get(-2119135291));
IconList.Images.SetKeyName (3, StringTable.Get(-2119135279));
IconList.Images.SetKeyName (4, StringTable.Get(-2119135298));
IconList.Images.SetKeyName (5, StringTable.Get(-2119135349));
IconList.Images.SetKeyName (6, StringTable.Get(-2119135340));
IconList.Images.SetKeyName (7, StringTable.Get(-2119136131));
IconList.Images.SetKeyName (8, StringTable.Get(-2119136182));
IconList.Images.SetKeyName (9, StringTable.Get(-2119136169));
IconList.Images.SetKeyName (10, StringTable.Get(-2119136195));
IconList.Images.SetKeyName (11, StringTable.Get(-2119136241));
IconList.Images.SetKeyName (12, StringTable.Get(-2119136226));
IconList.Images.SetKeyName (13, StringTable.Get(-2119136027));
IconList.Images.SetKeyName (14, StringTable.Get(-2119136049));
IconList.Images.SetKeyName (15, StringTable.Get(-2119136043));
IconList.Images.SetKeyName (16, StringTable.Get(-2119136073));
IconList.Images.SetKeyName (17, StringTable.Get(-2119136125));
IconList.Images.SetKeyName (18, StringTable.Get(-2119135891));
toolTip.BackColor = System.Drawing.SystemColors.ControlLightLight;
largeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (StringTable.Get(-2119135878))));
largeIcons.TransparentColor = System.Drawing.Color.Transparent;
largeIcons.Images.SetKeyName (0, StringTable.Get(-2119135911));
largeIcons.Images.SetKeyName (1, StringTable.Get(-2119135966));
largeIcons.Images.SetKeyName (2, StringTable.Get(-2119135986));
largeIcons.Images.SetKeyName (3, StringTable.Get(-2119135974));
largeIcons.Images.SetKeyName (4, StringTable.Get(-2119135769));
largeIcons.Images.SetKeyName (5, StringTable.Get(-2119135755));
largeIcons.Images.SetKeyName (6, StringTable.Get(-2119135805));
largeIcons.Images.SetKeyName (7, StringTable.Get(-2119135791));
largeIcons.Images.SetKeyName (8, StringTable.Get(-2119135838));
largeIcons.Images.SetKeyName (9, StringTable.Get(-2119135849));
largeIcons.Images.SetKeyName (10, StringTable.Get(-2119136672));
smallIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (StringTable.Get(-2119136694))));
smallIcons.TransparentColor = System.Drawing.Color.Transparent;
smallIcons.Images.SetKeyName (0, StringTable.Get(-2119135911));
smallIcons.Images.SetKeyName (1, StringTable.Get(-2119135966));
smallIcons.Images.SetKeyName (2, StringTable.Get(-2119135986));
smallIcons.Images.SetKeyName (3, StringTable.Get(-2119135974));
smallIcons.Images.SetKeyName (4, StringTable.Get(-2119135769));
smallIcons.Images.SetKeyName (5, StringTable.Get(-2119135755));
smallIcons.Images.SetKeyName (6, StringTable.Get(-2119135805));
smallIcons.Images.SetKeyName (7, StringTable.Get(-2119135791));
smallIcons.Images.SetKeyName (8, StringTable.Get(-2119135838));
smallIcons.Images.SetKeyName (9, StringTable.Get(-2119135849));
smallIcons.Images.SetKeyName (10, StringTable.Get(-2119136672));
refreshTimer.Interval = 1000;
refreshTimer.Tick += new System.EventHandler(this.OnDriveTimerTick);
TreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (StringTable.Get(-2119136724))));
TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
TreeImageList.Images.SetKeyName (0, StringTable.Get(-2119135479));
TreeImageList.Images.SetKeyName (1, StringTable.Get(-2119135252));
TreeImageList.Images.SetKeyName (2, StringTable.Get(-2119135291));
TreeImageList.Images.SetKeyName (3, StringTable.Get(-2119135279));
TreeImageList.Images.SetKeyName (4, StringTable.Get(-2119135298));
TreeImageList.Images.SetKeyName (5, StringTable.Get(-2119135349));
TreeImageList.Images.SetKeyName (6, StringTable.Get(-2119135340));
TreeImageList.Images.SetKeyName (7, StringTable.Get(-2119136131));
TreeImageList.Images.SetKeyName (8, StringTable.Get(-2119136182));
TreeImageList.Images.SetKeyName (9, StringTable.Get(-2119136169));
TreeImageList.Images.SetKeyName (10, StringTable.Get(-2119136195));
TreeImageList.Images.SetKeyName (11, StringTable.Get(-2119135986));
TreeImageList.Images.SetKeyName (12, StringTable.Get(-2119113034));
TreeImageList.Images.SetKeyName (13, StringTable.Get(-2119136756));
TreeImageList.Images.SetKeyName (14, StringTable.Get(-2119135849));
fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
viewFileMenuItem,
editFileMenuItem,
copyMenuItem,
moveMenuItem,
deleteMenuItem,
wipeMenuItem,
fileShortcutsSeparator,
createShortcutsMenuItem,
createLinksMenuItem,
fileCodePageSeparator,
convertCodePageMenuItem,
fileRenameSeparator,
renameMenuItem,
changeAttributesMenuItem,
multiRenameMenuItem,
fileCompareSeparator,
compareFilesMenuItem,
filePackSeparator,
packMenuItem,
unpackMenuItem,
fileIsoSeparator,
createIsoMenuItem,
fileChecksumsSeparator,
checksumsMenu,
fileEncryptSeparator,
encryptMenuItem,
decryptMenuItem,
fileSignatureSeparator,
signatureMenu,
fileSplitSeparator,
splitFileMenuItem,
mergeFilesMenuItem,
fileSearchSeparator,
searchMenuItem,
fileExitSeparator,
exitMenuItem});
fileMenu.Name = StringTable.Get(-2119136742);
fileMenu.Size = new Size(39, 20);
fileMenu.Text = StringTable.Get(-2119136514);
viewFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136526))));
viewFileMenuItem.Name = StringTable.Get(-2119136595);
viewFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3)));
viewFileMenuItem.Size = new Size(293, 24);
viewFileMenuItem.Text = StringTable.Get(-2119136626);
viewFileMenuItem.Click += new System.EventHandler(this.OnViewClick);
editFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136612))));
editFileMenuItem.Name = StringTable.Get(-2119136392);
editFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4)));
editFileMenuItem.Size = new Size(293, 24);
editFileMenuItem.Text = StringTable.Get(-2119118940);
editFileMenuItem.Click += new System.EventHandler(this.OnEditClick);
copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119113213))));
copyMenuItem.Name = StringTable.Get(-2119112961);
copyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5)));
copyMenuItem.Size = new Size(293, 24);
copyMenuItem.Text = StringTable.Get(-2119136422);
copyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
moveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136468))));
moveMenuItem.Name = StringTable.Get(-2119136281);
moveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6)));
moveMenuItem.Size = new Size(293, 24);
moveMenuItem.Text = StringTable.Get(-2119136338);
moveMenuItem.Click += new System.EventHandler(this.OnMoveClick);
deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136331))));
deleteMenuItem.Name = StringTable.Get(-2119137160);
deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8)));
deleteMenuItem.Size = new Size(293, 24);
deleteMenuItem.Text = StringTable.Get(-2119137241);
deleteMenuItem.Click += new System.EventHandler(this.OnDeleteClick);
wipeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119137226))));
wipeMenuItem.Name = StringTable.Get(-2119137095);
wipeMenuItem.Size = new Size(293, 24);
wipeMenuItem.Text = StringTable.Get(-2119136984);
wipeMenuItem.Click += new System.EventHandler(this.OnWipeClick);
fileShortcutsSeparator.Name = StringTable.Get(-2119136995);
fileShortcutsSeparator.Size = new Size(290, 6);
createShortcutsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136797))));
createShortcutsMenuItem.Name = StringTable.Get(-2119136806);
createShortcutsMenuItem.Size = new Size(293, 24);
createShortcutsMenuItem.Text = StringTable.Get(-2119136841);
createShortcutsMenuItem.Click += new System.EventHandler(this.CreateShortcuts);
createLinksMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119136892))));
createLinksMenuItem.Name = StringTable.Get(-2119125391);
createLinksMenuItem.ShortcutKeyDisplayString = "";
createLinksMenuItem.Size = new Size(293, 24);
createLinksMenuItem.Text = StringTable.Get(-2119125468);
createLinksMenuItem.Click += new System.EventHandler(this.CreateSymbolicLinks);
fileCodePageSeparator.Name = StringTable.Get(-2119125499);
fileCodePageSeparator.Size = new Size(290, 6);
convertCodePageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119125269))));
convertCodePageMenuItem.Name = StringTable.Get(-2119125364);
convertCodePageMenuItem.Size = new Size(293, 24);
convertCodePageMenuItem.Text = StringTable.Get(-2119125159);
convertCodePageMenuItem.Click += new System.EventHandler(this.ConvertCodePage);
fileRenameSeparator.Name = StringTable.Get(-2119125244);
fileRenameSeparator.Size = new Size(290, 6);
renameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119125013))));
renameMenuItem.Name = StringTable.Get(-2119125086);
renameMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2)));
renameMenuItem.Size = new Size(293, 24);
renameMenuItem.Text = StringTable.Get(-2119125915);
renameMenuItem.Click += new System.EventHandler(this.OnRenameClick);
changeAttributesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119125946))));
changeAttributesMenuItem.Name = StringTable.Get(-2119125993);
changeAttributesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9)));
changeAttributesMenuItem.Size = new Size(293, 24);
changeAttributesMenuItem.Text = StringTable.Get(-2119125804);
changeAttributesMenuItem.Click += new System.EventHandler(this.OnAttributesClick);
multiRenameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119125873))));
multiRenameMenuItem.Name = StringTable.Get(-2119125726);
multiRenameMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
multiRenameMenuItem.Size = new Size(293, 24);
multiRenameMenuItem.Text = StringTable.Get(-2119125567);
multiRenameMenuItem.Click += new System.EventHandler(this.OpenMultiRename);
fileCompareSeparator.Name = StringTable.Get(-2119125604);
fileCompareSeparator.Size = new Size(290, 6);
compareFilesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126429))));
compareFilesMenuItem.Name = StringTable.Get(-2119126498);
compareFilesMenuItem.Size = new Size(293, 24);
compareFilesMenuItem.Text = StringTable.Get(-2119138211);
compareFilesMenuItem.Click += new System.EventHandler(this.CompareFiles);
filePackSeparator.Name = StringTable.Get(-2119126363);
filePackSeparator.Size = new Size(290, 6);
packMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126389))));
packMenuItem.Name = StringTable.Get(-2119126172);
packMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
packMenuItem.Size = new Size(293, 24);
packMenuItem.Text = StringTable.Get(-2119126205);
packMenuItem.Click += new System.EventHandler(this.OnPackClick);
unpackMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126190))));
unpackMenuItem.Name = StringTable.Get(-2119126261);
unpackMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
unpackMenuItem.Size = new Size(293, 24);
unpackMenuItem.Text = StringTable.Get(-2119126038);
unpackMenuItem.Click += new System.EventHandler(this.OnUnpackClick);
fileIsoSeparator.Name = StringTable.Get(-2119126025);
fileIsoSeparator.Size = new Size(290, 6);
createIsoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126051))));
createIsoMenuItem.Name = StringTable.Get(-2119126130);
createIsoMenuItem.Size = new Size(293, 24);
createIsoMenuItem.Text = StringTable.Get(-2119126939);
createIsoMenuItem.Click += new System.EventHandler(this.CreateIsoImage);
fileChecksumsSeparator.Name = StringTable.Get(-2119126968);
fileChecksumsSeparator.Size = new Size(290, 6);
checksumsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
createChecksumsMenuItem,
verifyChecksumsMenuItem});
checksumsMenu.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126993))));
checksumsMenu.Name = StringTable.Get(-2119127010);
checksumsMenu.Size = new Size(293, 24);
checksumsMenu.Text = StringTable.Get(-2119126797);
createChecksumsMenuItem.Name = StringTable.Get(-2119126818);
createChecksumsMenuItem.Size = new Size(327, 22);
createChecksumsMenuItem.Text = StringTable.Get(-2119126905);
createChecksumsMenuItem.Click += new System.EventHandler(this.CreateChecksumFiles);
verifyChecksumsMenuItem.Name = StringTable.Get(-2119126667);
verifyChecksumsMenuItem.Size = new Size(327, 22);
verifyChecksumsMenuItem.Text = StringTable.Get(-2119126722);
verifyChecksumsMenuItem.Click += new System.EventHandler(this.VerifyChecksumsClick);
fileEncryptSeparator.Name = StringTable.Get(-2119126753);
fileEncryptSeparator.Size = new Size(290, 6);
encryptMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126555))));
encryptMenuItem.Name = StringTable.Get(-2119126561);
encryptMenuItem.Size = new Size(293, 24);
encryptMenuItem.Text = StringTable.Get(-2119126593);
encryptMenuItem.Click += new System.EventHandler(this.OnEncryptClick);
decryptMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119126643))));
decryptMenuItem.Name = StringTable.Get(-2119123354);
decryptMenuItem.Size = new Size(293, 24);
decryptMenuItem.Text = StringTable.Get(-2119123387);
decryptMenuItem.Click += new System.EventHandler(this.OnDecryptClick);
fileSignatureSeparator.Name = StringTable.Get(-2119123375);
fileSignatureSeparator.Size = new Size(290, 6);
signatureMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
signMenuItem,
verifySignatureMenuItem,
signatureExportSeparator,
exportAsn1MenuItem});
signatureMenu.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123400))));
signatureMenu.Name = StringTable.Get(-2119123225);
signatureMenu.Size = new Size(293, 24);
signatureMenu.Text = StringTable.Get(-2119123236);
signMenuItem.Name = StringTable.Get(-2119123296);
signMenuItem.Size = new Size(212, 22);
signMenuItem.Text = StringTable.Get(-2119123299);
signMenuItem.Click += new System.EventHandler(this.OnSignClick);
verifySignatureMenuItem.Name = StringTable.Get(-2119123093);
verifySignatureMenuItem.Size = new Size(212, 22);
verifySignatureMenuItem.Text = StringTable.Get(-2119123133);
verifySignatureMenuItem.Click += new System.EventHandler(this.OnVerifySignatureClick);
signatureExportSeparator.Name = StringTable.Get(-2119123154);
signatureExportSeparator.Size = new Size(209, 6);
exportAsn1MenuItem.Name = StringTable.Get(-2119123148);
exportAsn1MenuItem.Size = new Size(212, 22);
exportAsn1MenuItem.Text = StringTable.Get(-2119122977);
exportAsn1MenuItem.Click += new System.EventHandler(this.ExportSelectionTo);
fileSplitSeparator.Name = StringTable.Get(-2119123068);
fileSplitSeparator.Size = new Size(290, 6);
splitFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123861))));
splitFileMenuItem.Name = StringTable.Get(-2119123898);
splitFileMenuItem.Size = new Size(293, 24);
splitFileMenuItem.Text = StringTable.Get(-2119123929);
splitFileMenuItem.Click += new System.EventHandler(this.OnSplitFileClick);
mergeFilesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123915))));
mergeFilesMenuItem.Name = StringTable.Get(-2119123949);
mergeFilesMenuItem.Size = new Size(293, 24);
mergeFilesMenuItem.Text = StringTable.Get(-2119123721);
mergeFilesMenuItem.Click += new System.EventHandler(this.OnMergeClick);
fileSearchSeparator.Name = StringTable.Get(-2119123768);
fileSearchSeparator.Size = new Size(290, 6);
searchMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123794))));
searchMenuItem.Name = StringTable.Get(-2119123830);
searchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
searchMenuItem.Size = new Size(293, 24);
searchMenuItem.Text = StringTable.Get(-2119123604);
searchMenuItem.Click += new System.EventHandler(this.OnSearchClick);
fileExitSeparator.Name = StringTable.Get(-2119123589);
fileExitSeparator.Size = new Size(290, 6);
exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123646))));
exitMenuItem.Name = StringTable.Get(-2119123650);
exitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
exitMenuItem.Size = new Size(293, 24);
exitMenuItem.Text = StringTable.Get(-2119123712);
exitMenuItem.Click += new System.EventHandler(this.OnExitClick);
directoryMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
newFolderMenuItem,
directorySelectSeparator,
selectDirectoryMenuItem,
goToDirectoryMenuItem,
directorySyncSeparator,
syncDirectoriesMenuItem,
compareDirectoriesMenuItem,
directoryLabelSeparator,
editVolumeLabelMenuItem});
directoryMenu.Name = StringTable.Get(-2119123479);
directoryMenu.Size = new Size(54, 20);
directoryMenu.Text = StringTable.Get(-2119123509);
newFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119123491))));
newFolderMenuItem.Name = StringTable.Get(-2119123527);
newFolderMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7)));
newFolderMenuItem.Size = new Size(200, 24);
newFolderMenuItem.Text = StringTable.Get(-2119123557);
newFolderMenuItem.Click += new System.EventHandler(this.OnNewFolderClick);
directorySelectSeparator.Name = StringTable.Get(-2119124383);
directorySelectSeparator.Size = new Size(197, 6);
selectDirectoryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124408))));
selectDirectoryMenuItem.Name = StringTable.Get(-2119124419);
selectDirectoryMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12)));
selectDirectoryMenuItem.Size = new Size(200, 24);
selectDirectoryMenuItem.Text = StringTable.Get(-2119124456);
selectDirectoryMenuItem.Click += new System.EventHandler(this.OnChangeFolderClick);
goToDirectoryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124233))));
goToDirectoryMenuItem.Name = StringTable.Get(-2119124342);
goToDirectoryMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11)));
goToDirectoryMenuItem.Size = new Size(200, 24);
goToDirectoryMenuItem.Text = StringTable.Get(-2119124151);
goToDirectoryMenuItem.Click += new System.EventHandler(this.GoToDirectory);
directorySyncSeparator.Name = StringTable.Get(-2119124162);
directorySyncSeparator.Size = new Size(197, 6);
syncDirectoriesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124220))));
syncDirectoriesMenuItem.Name = StringTable.Get(-2119123981);
syncDirectoriesMenuItem.Size = new Size(200, 24);
syncDirectoriesMenuItem.Text = StringTable.Get(-2119124056);
syncDirectoriesMenuItem.Click += new System.EventHandler(this.SynchronizeFolders);
compareDirectoriesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124084))));
compareDirectoriesMenuItem.Name = StringTable.Get(-2119124890);
compareDirectoriesMenuItem.Size = new Size(200, 24);
compareDirectoriesMenuItem.Text = StringTable.Get(-2119124922);
compareDirectoriesMenuItem.Click += new System.EventHandler(this.MarkDifferences);
directoryLabelSeparator.Name = StringTable.Get(-2119124909);
directoryLabelSeparator.Size = new Size(197, 6);
editVolumeLabelMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124935))));
editVolumeLabelMenuItem.Name = StringTable.Get(-2119124792);
editVolumeLabelMenuItem.Size = new Size(200, 24);
editVolumeLabelMenuItem.Text = StringTable.Get(-2119124861);
editVolumeLabelMenuItem.Click += new System.EventHandler(this.RenameVolumeLabel);
markMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
selectGroupMenuItem,
unselectGroupMenuItem,
unselectAllMenuItem,
invertSelectionMenuItem,
selectAllMenuItem,
markClipboardSeparator,
copyNameMenuItem,
copyPathMenuItem,
copyDirectoryMenuItem,
copySelectedNamesMenuItem,
copySelectedPathsMenuItem,
markSaveSeparator,
saveSelectedPathsMenuItem,
saveSelectedNamesMenuItem,
loadSelectionMenuItem});
markMenu.Name = StringTable.Get(-2119124629);
markMenu.Size = new Size(66, 20);
markMenu.Text = StringTable.Get(-2119124660);
selectGroupMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124644))));
selectGroupMenuItem.Name = StringTable.Get(-2119124497);
selectGroupMenuItem.ShortcutKeyDisplayString = "";
selectGroupMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
selectGroupMenuItem.Size = new Size(352, 24);
selectGroupMenuItem.Text = StringTable.Get(-2119124562);
selectGroupMenuItem.Click += new System.EventHandler(this.OnMarkByPatternClick);
unselectGroupMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119124597))));
unselectGroupMenuItem.Name = StringTable.Get(-2119129506);
unselectGroupMenuItem.ShortcutKeyDisplayString = "";
unselectGroupMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
unselectGroupMenuItem.Size = new Size(352, 24);
unselectGroupMenuItem.Text = StringTable.Get(-2119129571);
unselectGroupMenuItem.Click += new System.EventHandler(this.OnUnmarkByPatternClick);
unselectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119129350))));
unselectAllMenuItem.Name = StringTable.Get(-2119129427);
unselectAllMenuItem.ShortcutKeyDisplayString = "";
unselectAllMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
unselectAllMenuItem.Size = new Size(352, 24);
unselectAllMenuItem.Text = StringTable.Get(-2119129466);
unselectAllMenuItem.Click += new System.EventHandler(this.OnUnmarkAllClick);
invertSelectionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119129234))));
invertSelectionMenuItem.Name = StringTable.Get(-2119129285);
invertSelectionMenuItem.ShortcutKeyDisplayString = "";
invertSelectionMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
invertSelectionMenuItem.Size = new Size(352, 24);
invertSelectionMenuItem.Text = StringTable.Get(-2119129100);
invertSelectionMenuItem.Click += new System.EventHandler(this.OnInvertMarksClick);
selectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119129173))));
selectAllMenuItem.Name = StringTable.Get(-2119129187);
selectAllMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
selectAllMenuItem.Size = new Size(352, 24);
selectAllMenuItem.Text = StringTable.Get(-2119129995);
selectAllMenuItem.Click += new System.EventHandler(this.OnMarkAllClick);
markClipboardSeparator.Name = StringTable.Get(-2119130019);
markClipboardSeparator.Size = new Size(349, 6);
copyNameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119130077))));
copyNameMenuItem.Name = StringTable.Get(-2119129916);
copyNameMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F1))));
copyNameMenuItem.Size = new Size(352, 24);
copyNameMenuItem.Text = StringTable.Get(-2119129967);
copyNameMenuItem.Click += new System.EventHandler(this.OnCopyNameClick);
copyPathMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119129764))));
copyPathMenuItem.Name = StringTable.Get(-2119129605);
copyPathMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F2))));
copyPathMenuItem.Size = new Size(352, 24);
copyPathMenuItem.Text = StringTable.Get(-2119129722);
copyPathMenuItem.Click += new System.EventHandler(this.OnCopyPathClick);
copyDirectoryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119130547))));
copyDirectoryMenuItem.Name = StringTable.Get(-2119130398);
copyDirectoryMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F3))));
copyDirectoryMenuItem.Size = new Size(352, 24);
copyDirectoryMenuItem.Text = StringTable.Get(-2119130493);
copyDirectoryMenuItem.Click += new System.EventHandler(this.OnCopyFolderPathClick);
copySelectedNamesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119130274))));
copySelectedNamesMenuItem.Name = StringTable.Get(-2119130127);
copySelectedNamesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F4))));
copySelectedNamesMenuItem.Size = new Size(352, 24);
copySelectedNamesMenuItem.Text = StringTable.Get(-2119130224);
copySelectedNamesMenuItem.Click += new System.EventHandler(this.CopyMarkedNames);
copySelectedPathsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119131099))));
copySelectedPathsMenuItem.Name = StringTable.Get(-2119130942);
copySelectedPathsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F5))));
copySelectedPathsMenuItem.Size = new Size(352, 24);
copySelectedPathsMenuItem.Text = StringTable.Get(-2119130773);
copySelectedPathsMenuItem.Click += new System.EventHandler(this.OnCopyMarkedPathsClick);
markSaveSeparator.Name = StringTable.Get(-2119130820);
markSaveSeparator.Size = new Size(349, 6);
saveSelectedPathsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119130878))));
saveSelectedPathsMenuItem.Name = StringTable.Get(-2119130699);
saveSelectedPathsMenuItem.Size = new Size(352, 24);
saveSelectedPathsMenuItem.Text = StringTable.Get(-2119127468);
saveSelectedPathsMenuItem.Click += new System.EventHandler(this.SaveMarkedPaths);
saveSelectedNamesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119127319))));
saveSelectedNamesMenuItem.Name = StringTable.Get(-2119127424);
saveSelectedNamesMenuItem.Size = new Size(352, 24);
saveSelectedNamesMenuItem.Text = StringTable.Get(-2119127261);
saveSelectedNamesMenuItem.Click += new System.EventHandler(this.SaveMarkedNames);
loadSelectionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119127044))));
loadSelectionMenuItem.Name = StringTable.Get(-2119127139);
loadSelectionMenuItem.Size = new Size(352, 24);
loadSelectionMenuItem.Text = StringTable.Get(-2119128022);
loadSelectionMenuItem.Click += new System.EventHandler(this.ImportMarkedFiles);
viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
detailsMenuItem,
largeIconsMenuItem,
smallIconsMenuItem,
listMenuItem,
viewLayoutSeparator,
fileListMenuItem,
fileListAndTreeMenuItem,
directoryTreeMenuItem,
viewOrientationSeparator,
orientationMenuItem,
viewTabsSeparator,
newTabMenuItem,
closeTabMenuItem,
viewSortSeparator,
sortByNameMenuItem,
sortByExtensionMenuItem,
sortBySizeMenuItem,
sortByDateMenuItem,
sortByAttributesMenuItem,
viewReverseSortSeparator,
reverseSortMenuItem,
viewRefreshSeparator,
refreshMenuItem});
viewMenu.Name = StringTable.Get(-2119128045);
viewMenu.Size = new Size(53, 20);
viewMenu.Text = StringTable.Get(-2119127818);
detailsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119127863))));
detailsMenuItem.Name = StringTable.Get(-2119127906);
detailsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
detailsMenuItem.Size = new Size(292, 24);
detailsMenuItem.Text = StringTable.Get(-2119127713);
detailsMenuItem.Click += new System.EventHandler(this.OnDetailsViewClick);
largeIconsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119127776))));
largeIconsMenuItem.Name = StringTable.Get(-2119127559);
largeIconsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
largeIconsMenuItem.Size = new Size(292, 24);
largeIconsMenuItem.Text = StringTable.Get(-2119127618);
largeIconsMenuItem.Click += new System.EventHandler(this.OnLargeIconsClick);
smallIconsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119127679))));
smallIconsMenuItem.Name = StringTable.Get(-2119128486);
smallIconsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3)));
smallIconsMenuItem.Size = new Size(292, 24);
smallIconsMenuItem.Text = StringTable.Get(-2119128545);
smallIconsMenuItem.Click += new System.EventHandler(this.OnSmallIconsClick);
listMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128350))));
listMenuItem.Name = StringTable.Get(-2119128353);
listMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
listMenuItem.Size = new Size(292, 24);
listMenuItem.Text = StringTable.Get(-2119128414);
listMenuItem.Click += new System.EventHandler(this.OnListViewClick);
viewLayoutSeparator.Name = StringTable.Get(-2119128395);
viewLayoutSeparator.Size = new Size(289, 6);
fileListMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128420))));
fileListMenuItem.Name = StringTable.Get(-2119128203);
fileListMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10)));
fileListMenuItem.Size = new Size(292, 24);
fileListMenuItem.Text = StringTable.Get(-2119128236);
fileListMenuItem.Click += new System.EventHandler(this.OnListLayoutClick);
fileListAndTreeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128288))));
fileListAndTreeMenuItem.Name = StringTable.Get(-2119128088);
fileListAndTreeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F11)));
fileListAndTreeMenuItem.Size = new Size(292, 24);
fileListAndTreeMenuItem.Text = StringTable.Get(-2119128106);
fileListAndTreeMenuItem.Click += new System.EventHandler(this.OnSplitLayoutClick);
directoryTreeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128144))));
directoryTreeMenuItem.Name = StringTable.Get(-2119128988);
directoryTreeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
directoryTreeMenuItem.Size = new Size(292, 24);
directoryTreeMenuItem.Text = StringTable.Get(-2119128994);
directoryTreeMenuItem.Click += new System.EventHandler(this.OnTreeLayoutClick);
viewOrientationSeparator.Name = StringTable.Get(-2119129049);
viewOrientationSeparator.Size = new Size(289, 6);
orientationMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119129075))));
orientationMenuItem.Name = StringTable.Get(-2119128861);
orientationMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F10))));
orientationMenuItem.Size = new Size(292, 24);
orientationMenuItem.Text = StringTable.Get(-2119128865);
orientationMenuItem.Click += new System.EventHandler(this.OnToggleOrientationClick);
viewTabsSeparator.Name = StringTable.Get(-2119128918);
viewTabsSeparator.Size = new Size(289, 6);
newTabMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128912))));
newTabMenuItem.Name = StringTable.Get(-2119128745);
newTabMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
newTabMenuItem.Size = new Size(292, 24);
newTabMenuItem.Text = StringTable.Get(-2119135573);
newTabMenuItem.Click += new System.EventHandler(this.OnNewTabMenuClick);
closeTabMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119128598))));
closeTabMenuItem.Name = StringTable.Get(-2119128651);
closeTabMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
closeTabMenuItem.Size = new Size(292, 24);
closeTabMenuItem.Text = StringTable.Get(-2119135410);
closeTabMenuItem.Click += new System.EventHandler(this.OnCloseTabMenuClick);
viewSortSeparator.Name = StringTable.Get(-2119150004);
viewSortSeparator.Size = new Size(289, 6);
sortByNameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149998))));
sortByNameMenuItem.Name = StringTable.Get(-2119150065);
sortByNameMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5)));
sortByNameMenuItem.Size = new Size(292, 24);
sortByNameMenuItem.Text = StringTable.Get(-2119150062);
sortByNameMenuItem.Click += new System.EventHandler(this.SortByName);
sortByExtensionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149829))));
sortByExtensionMenuItem.Name = StringTable.Get(-2119149871);
sortByExtensionMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6)));
sortByExtensionMenuItem.Size = new Size(292, 24);
sortByExtensionMenuItem.Text = StringTable.Get(-2119149939);
sortByExtensionMenuItem.Click += new System.EventHandler(this.SortByExtension);
sortBySizeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149936))));
sortBySizeMenuItem.Name = StringTable.Get(-2119149781);
sortBySizeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7)));
sortBySizeMenuItem.Size = new Size(292, 24);
sortBySizeMenuItem.Text = StringTable.Get(-2119149806);
sortBySizeMenuItem.Click += new System.EventHandler(this.SortBySize);
sortByDateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149627))));
sortByDateMenuItem.Name = StringTable.Get(-2119149661);
sortByDateMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F8)));
sortByDateMenuItem.Size = new Size(292, 24);
sortByDateMenuItem.Text = StringTable.Get(-2119149689);
sortByDateMenuItem.Click += new System.EventHandler(this.SortByDate);
sortByAttributesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149679))));
sortByAttributesMenuItem.Name = StringTable.Get(-2119150517);
sortByAttributesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)));
sortByAttributesMenuItem.Size = new Size(292, 24);
sortByAttributesMenuItem.Text = StringTable.Get(-2119150549);
sortByAttributesMenuItem.Click += new System.EventHandler(this.SortByAttributes);
viewReverseSortSeparator.Name = StringTable.Get(-2119150544);
viewReverseSortSeparator.Size = new Size(289, 6);
reverseSortMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119150570))));
reverseSortMenuItem.Name = StringTable.Get(-2119150427);
reverseSortMenuItem.Size = new Size(292, 24);
reverseSortMenuItem.Text = StringTable.Get(-2119150240);
reverseSortMenuItem.Click += new System.EventHandler(this.InvertSortOrder);
viewRefreshSeparator.Name = StringTable.Get(-2119150245);
viewRefreshSeparator.Size = new Size(289, 6);
refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119150302))));
refreshMenuItem.Name = StringTable.Get(-2119150081);
refreshMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
refreshMenuItem.Size = new Size(292, 24);
refreshMenuItem.Text = StringTable.Get(-2119112707);
refreshMenuItem.Click += new System.EventHandler(this.OnReloadClick);
toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
multiEditMenuItem,
burnMenuItem,
toolsProcessesSeparator,
processesMenuItem,
toolsSystemSeparator,
registryEditorMenuItem,
managementConsoleMenuItem,
commandPromptMenuItem});
toolsMenu.Name = StringTable.Get(-2119150168);
toolsMenu.Size = new Size(75, 20);
toolsMenu.Text = StringTable.Get(-2119150201);
multiEditMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119150996))));
multiEditMenuItem.Name = StringTable.Get(-2119151037);
multiEditMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift)));
multiEditMenuItem.Size = new Size(324, 24);
multiEditMenuItem.Text = StringTable.Get(-2119151072);
multiEditMenuItem.Click += new System.EventHandler(this.OpenMultiEdit);
burnMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119151091))));
burnMenuItem.Name = StringTable.Get(-2119150938);
burnMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.F12))));
burnMenuItem.Size = new Size(324, 24);
burnMenuItem.Text = StringTable.Get(-2119150773);
burnMenuItem.Click += new System.EventHandler(this.OnBurnClicked);
toolsProcessesSeparator.Name = StringTable.Get(-2119150834);
toolsProcessesSeparator.Size = new Size(321, 6);
processesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119150828))));
processesMenuItem.Name = StringTable.Get(-2119150641);
processesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift)));
processesMenuItem.Size = new Size(324, 24);
processesMenuItem.Text = StringTable.Get(-2119111258);
processesMenuItem.Click += new System.EventHandler(this.ShowProcesses);
toolsSystemSeparator.Name = StringTable.Get(-2119150640);
toolsSystemSeparator.Size = new Size(321, 6);
registryEditorMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119150666))));
registryEditorMenuItem.Name = StringTable.Get(-2119151510);
registryEditorMenuItem.Size = new Size(324, 24);
registryEditorMenuItem.Text = StringTable.Get(-2119151548);
registryEditorMenuItem.Click += new System.EventHandler(this.OpenRegistryEditor);
managementConsoleMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119151571))));
managementConsoleMenuItem.Name = StringTable.Get(-2119151611);
managementConsoleMenuItem.Size = new Size(324, 24);
managementConsoleMenuItem.Text = StringTable.Get(-2119151389);
managementConsoleMenuItem.Click += new System.EventHandler(this.OpenManagementConsole);
commandPromptMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119151402))));
commandPromptMenuItem.Name = StringTable.Get(-2119151435);
commandPromptMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
commandPromptMenuItem.Size = new Size(324, 24);
commandPromptMenuItem.Text = StringTable.Get(-2119151462);
commandPromptMenuItem.Click += new System.EventHandler(this.OnCommandPromptClick);
networkMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
mapDriveMenuItem,
disconnectDriveMenuItem,
networkShareSeparator,
shareDirectoryMenuItem,
stopSharingMenuItem,
networkDownloadSeparator,
downloadFileMenuItem,
networkFtpSeparator,
ftpConnectMenuItem,
ftpSiteManagerMenuItem,
networkIpInfoSeparator,
ipInfoMenuItem,
networkPingSeparator,
pingMenuItem});
networkMenu.Name = StringTable.Get(-2119151281);
networkMenu.Size = new Size(43, 20);
networkMenu.Text = StringTable.Get(-2119151298);
mapDriveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119151347))));
mapDriveMenuItem.Name = StringTable.Get(-2119151106);
mapDriveMenuItem.Size = new Size(306, 24);
mapDriveMenuItem.Text = StringTable.Get(-2119151147);
mapDriveMenuItem.Click += new System.EventHandler(this.OnMapNetworkDriveClick);
disconnectDriveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119151174))));
disconnectDriveMenuItem.Name = StringTable.Get(-2119151209);
disconnectDriveMenuItem.Size = new Size(306, 24);
disconnectDriveMenuItem.Text = StringTable.Get(-2119147910);
disconnectDriveMenuItem.Click += new System.EventHandler(this.OnDisconnectNetworkDriveClick);
networkShareSeparator.Name = StringTable.Get(-2119147991);
networkShareSeparator.Size = new Size(303, 6);
shareDirectoryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148017))));
shareDirectoryMenuItem.Name = StringTable.Get(-2119147860);
shareDirectoryMenuItem.Size = new Size(306, 24);
shareDirectoryMenuItem.Text = StringTable.Get(-2119147659);
shareDirectoryMenuItem.Click += new System.EventHandler(this.ShareFolder);
stopSharingMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119147716))));
stopSharingMenuItem.Name = StringTable.Get(-2119147567);
stopSharingMenuItem.Size = new Size(306, 24);
stopSharingMenuItem.Text = StringTable.Get(-2119148430);
stopSharingMenuItem.Click += new System.EventHandler(this.UnshareFolder);
networkDownloadSeparator.Name = StringTable.Get(-2119148495);
networkDownloadSeparator.Size = new Size(303, 6);
downloadFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148521))));
downloadFileMenuItem.Name = StringTable.Get(-2119148366);
downloadFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
downloadFileMenuItem.Size = new Size(306, 24);
downloadFileMenuItem.Text = StringTable.Get(-2119148199);
downloadFileMenuItem.Click += new System.EventHandler(this.ShowDownloadDialog);
networkFtpSeparator.Name = StringTable.Get(-2119148239);
networkFtpSeparator.Size = new Size(303, 6);
ftpConnectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148265))));
ftpConnectMenuItem.Name = StringTable.Get(-2119148128);
ftpConnectMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
ftpConnectMenuItem.Size = new Size(306, 24);
ftpConnectMenuItem.Text = StringTable.Get(-2119148939);
ftpConnectMenuItem.Click += new System.EventHandler(this.ConnectRemote);
ftpSiteManagerMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149022))));
ftpSiteManagerMenuItem.Name = StringTable.Get(-2119148807);
ftpSiteManagerMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
ftpSiteManagerMenuItem.Size = new Size(306, 24);
ftpSiteManagerMenuItem.Text = StringTable.Get(-2119137285);
ftpSiteManagerMenuItem.Click += new System.EventHandler(this.OnFtpListClick);
networkIpInfoSeparator.Name = StringTable.Get(-2119148868);
networkIpInfoSeparator.Size = new Size(303, 6);
ipInfoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148926))));
ipInfoMenuItem.Name = StringTable.Get(-2119148674);
ipInfoMenuItem.Size = new Size(306, 24);
ipInfoMenuItem.Text = StringTable.Get(-2119148736);
ipInfoMenuItem.Click += new System.EventHandler(this.OnIpInfoClick);
networkPingSeparator.Name = StringTable.Get(-2119148719);
networkPingSeparator.Size = new Size(303, 6);
pingMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148745))));
pingMenuItem.Name = StringTable.Get(-2119148779);
pingMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.P))));
pingMenuItem.Size = new Size(306, 24);
pingMenuItem.Text = StringTable.Get(-2119148551);
pingMenuItem.Click += new System.EventHandler(this.StartPingInBackground);
optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
settingsMenuItem,
optionsSaveSeparator,
saveSettingsMenuItem});
optionsMenu.Name = StringTable.Get(-2119148595);
optionsMenu.Size = new Size(51, 20);
optionsMenu.Text = StringTable.Get(-2119148592);
settingsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119148637))));
settingsMenuItem.Name = StringTable.Get(-2119148652);
settingsMenuItem.Size = new Size(194, 24);
settingsMenuItem.Text = StringTable.Get(-2119149493);
settingsMenuItem.Click += new System.EventHandler(this.OnOptionsClick);
optionsSaveSeparator.Name = StringTable.Get(-2119149488);
optionsSaveSeparator.Size = new Size(191, 6);
saveSettingsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149514))));
saveSettingsMenuItem.Name = StringTable.Get(-2119149550);
saveSettingsMenuItem.Size = new Size(194, 24);
saveSettingsMenuItem.Text = StringTable.Get(-2119149324);
saveSettingsMenuItem.Click += new System.EventHandler(this.OnSaveSettingsClick);
helpMenu.Alignment = ToolStripItemAlignment.Right;
helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
licenceMenuItem,
donateMenuItem,
keyboardShortcutsMenuItem,
helpAboutSeparator,
aboutMenuItem});
helpMenu.Name = StringTable.Get(-2119149376);
helpMenu.Size = new Size(58, 20);
helpMenu.Text = StringTable.Get(-2119149405);
helpMenu.Click += new System.EventHandler(this.OnHelpMenuClick);
licenceMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149386))));
licenceMenuItem.Name = StringTable.Get(-2119149424);
licenceMenuItem.Size = new Size(175, 24);
licenceMenuItem.Text = StringTable.Get(-2119122364);
licenceMenuItem.Click += new System.EventHandler(this.ShowLicence);
donateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149200))));
donateMenuItem.Name = StringTable.Get(-2119149269);
donateMenuItem.Size = new Size(175, 24);
donateMenuItem.Text = StringTable.Get(-2119149300);
donateMenuItem.Click += new System.EventHandler(this.OpenDonateLink);
keyboardShortcutsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149283))));
keyboardShortcutsMenuItem.Name = StringTable.Get(-2119149063);
keyboardShortcutsMenuItem.Size = new Size(175, 24);
keyboardShortcutsMenuItem.Text = StringTable.Get(-2119149093);
keyboardShortcutsMenuItem.Click += new System.EventHandler(this.OnHelpRequested);
helpAboutSeparator.Name = StringTable.Get(-2119149149);
helpAboutSeparator.Size = new Size(172, 6);
aboutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject (StringTable.Get(-2119149175))));
aboutMenuItem.Name = StringTable.Get(-2119154079);
aboutMenuItem.Size = new Size(175, 24);
aboutMenuItem.Text = StringTable.Get(-2119154081);
aboutMenuItem.Click += new System.EventHandler(this.ShowAbout);
mainMenu.BackColor = SystemColors.ControlLight;
mainMenu.Font = new Font(StringTable.Get(-2119115208), 9F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(238)));
mainMenu.ImageScalingSize = new Size(18, 18);
mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
fileMenu,
directoryMenu,
markMenu,
viewMenu,
toolsMenu,
networkMenu,
optionsMenu,
helpMenu});
mainMenu.Location = new System.Drawing.Point(0, 0);
mainMenu.Name = StringTable.Get(-2119154135);
mainMenu.Size = new System.Drawing.Size(1205, 24);
mainMenu.TabIndex = 0;
mainMenu.Text = StringTable.Get(-2119154121);
treeIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
treeIconList.ImageSize = new System.Drawing.Size(32, 32);
treeIconList.TransparentColor = System.Drawing.Color.Transparent;
contextMenuTimer.Interval = 300;
contextMenuTimer.Tick += new System.EventHandler(this.OnPollTimerTick);
listIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (StringTable.Get(-2119154150))));
listIconList.TransparentColor = System.Drawing.Color.Transparent;
listIconList.Images.SetKeyName (0, StringTable.Get(-2119153929));
listIconList.Images.SetKeyName (1, StringTable.Get(-2119153981));
listIconList.Images.SetKeyName (2, StringTable.Get(-2119153964));
listIconList.Images.SetKeyName (3, StringTable.Get(-2119153991));
listIconList.Images.SetKeyName (4, StringTable.Get(-2119154047));
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(1205, 657);
this.Controls.Add(panesPanel);
this.Controls.Add(bottomPanel);
this.Controls.Add(mainToolStrip);
this.Controls.Add(mainMenu);
this.Icon = ((Icon)(resources.GetObject (StringTable.Get(-2119118626))));
this.MainMenuStrip = mainMenu;
this.MinimumSize = new Size(100, 100);
this.Name = StringTable.Get(-2119153810);
this.Text = StringTable.Get(-2119122921);
Deactivate += new System.EventHandler(this.ResetStateAndWatch);
Load += new System.EventHandler(this.OnFormLoad);
MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMainFormMouseClick);
Activated += new System.EventHandler(this.ResetWatchers);
FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnMainFormClosed);
Leave += new System.EventHandler(this.OnMainFormLeave);
Resize += new System.EventHandler(this.OnFormResize);
mainToolStrip.ResumeLayout (false);
mainToolStrip.PerformLayout();
bottomPanel.ResumeLayout (false);
functionKeyPanel.ResumeLayout (false);
functionKeyBar.ResumeLayout (false);
functionKeyBar.PerformLayout();
panesPanel.ResumeLayout (false);
MainSplitter.Panel1.ResumeLayout (false);
MainSplitter.Panel1.PerformLayout();
MainSplitter.Panel2.ResumeLayout (false);
MainSplitter.Panel2.PerformLayout();
MainSplitter.ResumeLayout (false);
leftPanePanel.ResumeLayout (false);
leftPanePanel.PerformLayout();
leftTabsPanel.ResumeLayout (false);
LeftTabs.ResumeLayout (false);
leftDriveBar.ResumeLayout (false);
leftDriveBar.PerformLayout();
leftStatusStrip.ResumeLayout (false);
leftStatusStrip.PerformLayout();
rightPanePanel.ResumeLayout (false);
rightPanePanel.PerformLayout();
rightTabsPanel.ResumeLayout (false);
RightTabs.ResumeLayout (false);
rightDriveBar.ResumeLayout (false);
rightDriveBar.PerformLayout();
rightStatusStrip.ResumeLayout (false);
rightStatusStrip.PerformLayout();
tabContextMenu.ResumeLayout (false);
mainMenu.ResumeLayout (false);
mainMenu.PerformLayout();
ResumeLayout (false);
PerformLayout();
	}
}
