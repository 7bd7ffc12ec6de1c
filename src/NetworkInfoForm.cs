/*
 * Shows the machine's network configuration in two tree views. The first tree holds the host name
 * with its resolved addresses. The second has one branch per network interface, with its
 * description, type, hardware address, id, flags, speed, gateways, server and IP address lists,
 * and IPv4 byte counters. The constructor builds the controls; on Load, ApplyLanguage replaces the
 * designer texts, then LoadAddresses and LoadAdapters clear and rebuild the two trees, and the
 * refresh button repeats both loads. The trees share one context menu and one image list, so the
 * single copy handler picks a tree by the selected tab and copies the node that the mouse-up
 * handlers selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

public sealed class NetworkInfoForm : Form
{
    /// <summary>
    /// Owns the context menu and the image list, which are created with this container, so Dispose
    /// releases them through it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button closeButton;

    private TabControl tabControl;
    private TabPage addressesTabPage;
    private TabPage adaptersTabPage;
    private TreeView addressesTreeView;
    private TreeView adaptersTreeView;
    private Button refreshButton;
    /// <summary>
    /// Shared by both trees: index 0 is the trees' default and the host node, 1 the adapter nodes,
    /// 2 every detail node, and 3 the trees' SelectedImageIndex.
    /// </summary>
    private ImageList imageList;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem copyMenuItem;

    #region "  construction - destruction - methods  "

    public NetworkInfoForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Releases the container's components only on an explicit dispose, then lets the base form
    /// release its own controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on the containers while children are added and properties set, then
    /// resumed with false at the end. The close button is both AcceptButton and CancelButton and
    /// returns DialogResult.OK, so Enter and Esc both go through it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkInfoForm));
        this.closeButton = new System.Windows.Forms.Button();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.addressesTabPage = new System.Windows.Forms.TabPage();
        this.addressesTreeView = new System.Windows.Forms.TreeView();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.adaptersTabPage = new System.Windows.Forms.TabPage();
        this.adaptersTreeView = new System.Windows.Forms.TreeView();
        this.refreshButton = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.addressesTabPage.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.adaptersTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // closeButton
        // 
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.closeButton.Location = new System.Drawing.Point(309, 427);
        this.closeButton.Name = StringTable.Get(-2119115125);
        this.closeButton.Size = new System.Drawing.Size(75, 23);
        this.closeButton.TabIndex = 25;
        this.closeButton.Text = StringTable.Get(-2119113090);
        this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.addressesTabPage);
        this.tabControl.Controls.Add(this.adaptersTabPage);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = StringTable.Get(-2119113137);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(372, 409);
        this.tabControl.TabIndex = 26;
        // 
        // addressesTabPage
        // 
        this.addressesTabPage.Controls.Add(this.addressesTreeView);
        this.addressesTabPage.Location = new System.Drawing.Point(4, 22);
        this.addressesTabPage.Name = StringTable.Get(-2119113151);
        this.addressesTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.addressesTabPage.Size = new System.Drawing.Size(364, 383);
        this.addressesTabPage.TabIndex = 0;
        this.addressesTabPage.Text = StringTable.Get(-2119113131);
        this.addressesTabPage.UseVisualStyleBackColor = true;
        // 
        // addressesTreeView
        // 
        this.addressesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.addressesTreeView.ContextMenuStrip = this.contextMenu;
        this.addressesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.addressesTreeView.ImageIndex = 0;
        this.addressesTreeView.ImageList = this.imageList;
        this.addressesTreeView.Location = new System.Drawing.Point(3, 3);
        this.addressesTreeView.Name = StringTable.Get(-2119113179);
        this.addressesTreeView.SelectedImageIndex = 3;
        this.addressesTreeView.Size = new System.Drawing.Size(358, 377);
        this.addressesTreeView.TabIndex = 0;
        this.addressesTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnAddressesMouseUp);
        // 
        // contextMenu
        // 
        this.contextMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.copyMenuItem });
        this.contextMenu.Name = StringTable.Get(-2119113160);
        this.contextMenu.Size = new System.Drawing.Size(111, 28);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(-2119113213))));
        this.copyMenuItem.Name = StringTable.Get(-2119112961);
        this.copyMenuItem.Size = new System.Drawing.Size(110, 24);
        this.copyMenuItem.Text = StringTable.Get(-2119113023);
        this.copyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.Get(-2119113005))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringTable.Get(-2119113034));
        this.imageList.Images.SetKeyName(1, StringTable.Get(-2119113061));
        this.imageList.Images.SetKeyName(2, StringTable.Get(-2119112847));
        this.imageList.Images.SetKeyName(3, StringTable.Get(-2119112869));
        // 
        // adaptersTabPage
        // 
        this.adaptersTabPage.Controls.Add(this.adaptersTreeView);
        this.adaptersTabPage.Location = new System.Drawing.Point(4, 22);
        this.adaptersTabPage.Name = StringTable.Get(-2119112925);
        this.adaptersTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.adaptersTabPage.Size = new System.Drawing.Size(364, 383);
        this.adaptersTabPage.TabIndex = 1;
        this.adaptersTabPage.Text = StringTable.Get(-2119112908);
        this.adaptersTabPage.UseVisualStyleBackColor = true;
        // 
        // adaptersTreeView
        // 
        this.adaptersTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.adaptersTreeView.ContextMenuStrip = this.contextMenu;
        this.adaptersTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.adaptersTreeView.ImageIndex = 0;
        this.adaptersTreeView.ImageList = this.imageList;
        this.adaptersTreeView.Location = new System.Drawing.Point(3, 3);
        this.adaptersTreeView.Name = StringTable.Get(-2119112932);
        this.adaptersTreeView.SelectedImageIndex = 3;
        this.adaptersTreeView.Size = new System.Drawing.Size(358, 377);
        this.adaptersTreeView.TabIndex = 1;
        this.adaptersTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnAdaptersMouseUp);
        // 
        // refreshButton
        // 
        this.refreshButton.Location = new System.Drawing.Point(12, 427);
        this.refreshButton.Name = StringTable.Get(-2119112722);
        this.refreshButton.Size = new System.Drawing.Size(75, 23);
        this.refreshButton.TabIndex = 27;
        this.refreshButton.Text = StringTable.Get(-2119112707);
        this.refreshButton.UseVisualStyleBackColor = true;
        this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
        // 
        // NetworkInfoForm
        // 
        this.AcceptButton = this.closeButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.closeButton;
        this.ClientSize = new System.Drawing.Size(396, 462);
        this.Controls.Add(this.refreshButton);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(-2119118626))));
        this.Name = StringTable.Get(-2119112762);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-2119112746);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.tabControl.ResumeLayout(false);
        this.addressesTabPage.ResumeLayout(false);
        this.contextMenu.ResumeLayout(false);
        this.adaptersTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// ApplyLanguage runs first so the localized texts are in place before the trees fill; both
    /// trees are built at load time rather than in the constructor.
    /// </summary>
    private void OnFormLoad(object srcObject, EventArgs eArgs)
    {
        this.ApplyLanguage();
        this.LoadAddresses();
        this.LoadAdapters();
    }

    /// <summary>
    /// Adds one root node per interface from GetAllNetworkInterfaces, with child nodes in a fixed
    /// order. Section nodes (DNS, DHCP, WINS, anycast, multicast, unicast) are added only when
    /// their list is non-empty. Most detail nodes use the same string as key and text.
    /// </summary>
    private void LoadAdapters()
    {
        try
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            // Clearing first makes a refresh replace the tree instead of appending a second copy
            // of every adapter.
            this.adaptersTreeView.Nodes.Clear();
            foreach (NetworkInterface adapter in adapters)
            {
                // The adapter node uses image 1 for both normal and selected states; detail nodes
                // below it use image 2.
                TreeNode adapterNode = new TreeNode(adapter.Name, 1, 1);
                this.adaptersTreeView.Nodes.Add(adapterNode);
                adapterNode.Nodes.Add(adapter.Description, adapter.Description, 2);
                adapterNode.Nodes.Add(adapter.NetworkInterfaceType.ToString(), adapter.NetworkInterfaceType.ToString(), 2);
                var physicalAddress = adapter.GetPhysicalAddress();
                var macBuilder = new StringBuilder(string.Empty);
                var macBytes = physicalAddress.GetAddressBytes();
                // The string from StringTable.Get(-2119117868) is appended before every byte
                // except the first, so a 6-byte address gets 5 of them between its 6 formatted
                // bytes.
                for (int i = 0; i < macBytes.Length; i++)
                {
                    if (macBuilder.Length > 0)
                    {
                        macBuilder.Append(StringTable.Get(-2119117868));
                    }
                    macBuilder.Append(macBytes[i].ToString(StringTable.Get(-2119112792)));
                }
                // An interface whose physical address has zero bytes leaves the builder empty and
                // gets no hardware-address node.
                if (macBuilder.Length > 0)
                {
                    adapterNode.Nodes.Add(macBuilder.ToString(), StringTable.Get(-2119112769) + macBuilder.ToString(), 2);
                }
                adapterNode.Nodes.Add(adapter.Id, adapter.Id, 2);
                if (adapter.SupportsMulticast)
                {
                    adapterNode.Nodes.Add(kControls.McMsg.LBL_MULTICAST, kControls.McMsg.LBL_MULTICAST, 2);
                }
                if (adapter.IsReceiveOnly)
                {
                    adapterNode.Nodes.Add(kControls.McMsg.LBL_RECEIVEONLY, kControls.McMsg.LBL_RECEIVEONLY, 2);
                }
                // The first result is replaced by one of the two branches below. For example, a
                // Speed of 100000000 is at least 1048576, so 1048576 is passed as the second
                // argument; a Speed of 512000 takes the branch that passes 1024.
                string speedText = FileUtils.FormatSize(adapter.Speed, 1, StringTable.Get(-2119112781));
                if (adapter.Speed >= (1024 * 1024))
                {
                    speedText = FileUtils.FormatSize(adapter.Speed, (1024 * 1024), StringTable.Get(-2119112823));
                }
                else
                {
                    speedText = FileUtils.FormatSize(adapter.Speed, 1024, StringTable.Get(-2119112802));
                }
                // The key is the raw Speed value, while the visible text is the formatted one.
                adapterNode.Nodes.Add(System.Convert.ToString(adapter.Speed), speedText, 2);
                var properties = adapter.GetIPProperties();
                // Only IPv4 and IPv6 gateways get nodes, each with its own family-specific prefix;
                // any other address family is skipped silently.
                foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                {
                    IPAddress gatewayAddress = gateway.Address;
                    if (gatewayAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        adapterNode.Nodes.Add(gatewayAddress.ToString(), kControls.McMsg.LBL_GATEWAY + StringTable.Get(-2119112813) + gatewayAddress.ToString(), 2);
                    }
                    else if (gatewayAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        adapterNode.Nodes.Add(gatewayAddress.ToString(), kControls.McMsg.LBL_GATEWAY + StringTable.Get(-2119113625) + gatewayAddress.ToString(), 2);
                    }
                }
                // An empty DNS suffix produces no node.
                if (properties.DnsSuffix.Length > 0)
                {
                    adapterNode.Nodes.Add(properties.DnsSuffix, StringTable.Get(-2119113607) + properties.DnsSuffix, 2);
                }
                if (properties.DnsAddresses.Count > 0)
                {
                    // The header node's key and text are the same string; the addresses go one
                    // level deeper under it. The later server and address sections follow the same
                    // pattern.
                    TreeNode dnsNode = adapterNode.Nodes.Add(StringTable.Get(-2119113658), StringTable.Get(-2119113658), 2);
                    foreach (IPAddress dnsAddress in properties.DnsAddresses)
                    {
                        if (dnsAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            dnsNode.Nodes.Add(dnsAddress.ToString(), StringTable.Get(-2119113636) + dnsAddress.ToString(), 2);
                        }
                        else if (dnsAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            dnsNode.Nodes.Add(dnsAddress.ToString(), StringTable.Get(-2119113647) + dnsAddress.ToString(), 2);
                        }
                    }
                }
                // The DHCP, WINS, anycast, multicast and unicast sections reuse the same IPv4 and
                // IPv6 prefixes that the addresses tab uses.
                if (properties.DhcpServerAddresses.Count > 0)
                {
                    TreeNode dhcpNode = adapterNode.Nodes.Add(StringTable.Get(-2119113692), StringTable.Get(-2119113692), 2);
                    foreach (IPAddress dhcpAddress in properties.DhcpServerAddresses)
                    {
                        if (dhcpAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            dhcpNode.Nodes.Add(dhcpAddress.ToString(), StringTable.Get(-2119113636) + dhcpAddress.ToString(), 2);
                        }
                        else if (dhcpAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            dhcpNode.Nodes.Add(dhcpAddress.ToString(), StringTable.Get(-2119113647) + dhcpAddress.ToString(), 2);
                        }
                    }
                }
                if (properties.WinsServersAddresses.Count > 0)
                {
                    TreeNode winsNode = adapterNode.Nodes.Add(StringTable.Get(-2119113671), StringTable.Get(-2119113671), 2);
                    foreach (IPAddress winsAddress in properties.WinsServersAddresses)
                    {
                        if (winsAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            winsNode.Nodes.Add(winsAddress.ToString(), StringTable.Get(-2119113636) + winsAddress.ToString(), 2);
                        }
                        else if (winsAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            winsNode.Nodes.Add(winsAddress.ToString(), StringTable.Get(-2119113647) + winsAddress.ToString(), 2);
                        }
                    }
                }
                if (properties.AnycastAddresses.Count > 0)
                {
                    TreeNode anycastNode = adapterNode.Nodes.Add(StringTable.Get(-2119113714), StringTable.Get(-2119113714), 2);
                    foreach (IPAddressInformation anycastInfo in properties.AnycastAddresses)
                    {
                        IPAddress anycastAddress = anycastInfo.Address;
                        if (anycastAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            anycastNode.Nodes.Add(anycastAddress.ToString(), StringTable.Get(-2119113636) + anycastAddress.ToString(), 2);
                        }
                        else if (anycastAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            anycastNode.Nodes.Add(anycastAddress.ToString(), StringTable.Get(-2119113647) + anycastAddress.ToString(), 2);
                        }
                    }
                }
                if (properties.MulticastAddresses.Count > 0)
                {
                    TreeNode multicastNode = adapterNode.Nodes.Add(StringTable.Get(-2119113728), StringTable.Get(-2119113728), 2);
                    foreach (MulticastIPAddressInformation multicastInfo in properties.MulticastAddresses)
                    {
                        IPAddress multicastAddress = multicastInfo.Address;
                        if (multicastAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            multicastNode.Nodes.Add(multicastAddress.ToString(), StringTable.Get(-2119113636) + multicastAddress.ToString(), 2);
                        }
                        else if (multicastAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            multicastNode.Nodes.Add(multicastAddress.ToString(), StringTable.Get(-2119113647) + multicastAddress.ToString(), 2);
                        }
                    }
                }
                if (properties.UnicastAddresses.Count > 0)
                {
                    TreeNode unicastNode = adapterNode.Nodes.Add(StringTable.Get(-2119113712), StringTable.Get(-2119113712), 2);
                    foreach (UnicastIPAddressInformation unicastInfo in properties.UnicastAddresses)
                    {
                        IPAddress unicastAddress = unicastInfo.Address;
                        if (unicastAddress.AddressFamily == AddressFamily.InterNetwork)
                        {
                            unicastNode.Nodes.Add(unicastAddress.ToString(), StringTable.Get(-2119113636) + unicastAddress.ToString(), 2);
                        }
                        else if (unicastAddress.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            unicastNode.Nodes.Add(unicastAddress.ToString(), StringTable.Get(-2119113647) + unicastAddress.ToString(), 2);
                        }
                    }
                }
                // The statistics node is always added, even when the counters are zero.
                var statisticsNode = new TreeNode(kControls.McMsg.LBL_STATISTICS, 2, 2);
                adapterNode.Nodes.Add(statisticsNode);

                // Only IPv4 counters are read here; the received and sent totals are the sole
                // children.
                var statistics = adapter.GetIPv4Statistics();

                string statisticsText = kControls.McMsg.LBL_RECEIVED + StringTable.Get(-2119122372) + FileUtils.FormatSize(statistics.BytesReceived, 1, kControls.McMsg.LBL_BYTES);
                // This overload sets image 2 for both states, so these leaves keep the detail icon
                // when selected.
                statisticsNode.Nodes.Add(statisticsText, statisticsText, 2, 2);
                statisticsText = kControls.McMsg.LBL_SENT + StringTable.Get(-2119122372) + FileUtils.FormatSize(statistics.BytesSent, 1, kControls.McMsg.LBL_BYTES);
                statisticsNode.Nodes.Add(statisticsText, statisticsText, 2, 2);
            }
        }
        catch (Exception ex)
        {
            // One catch covers the whole loop: an exception from any adapter stops the remaining
            // adapters, and the nodes already added after the Clear stay in the tree.
            kControls.ExMsgBox.Show(ex);
        }
    }

    /// <summary>
    /// Resolves the local host name and lists its addresses under a single root node, which uses
    /// image 0.
    /// </summary>
    private void LoadAddresses()
    {
        try
        {
            string hostName = System.Net.Dns.GetHostName();
            // If name resolution throws here, the catch below is reached before Clear, so the tree
            // keeps whatever it showed before.
            IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostName);
            this.addressesTreeView.Nodes.Clear();
            TreeNode hostNode = new TreeNode(hostName, 0, 0);
            this.addressesTreeView.Nodes.Add(hostNode);
            // Two passes over the same list put every IPv4 address above every IPv6 address,
            // whatever order the resolver returned them in.
            foreach (IPAddress ipv4Address in hostEntry.AddressList)
            {
                if (ipv4Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    hostNode.Nodes.Add(ipv4Address.ToString(), StringTable.Get(-2119113636) + ipv4Address.ToString(), 2);
                }
            }
            foreach (IPAddress ipv6Address in hostEntry.AddressList)
            {
                if (ipv6Address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    hostNode.Nodes.Add(ipv6Address.ToString(), StringTable.Get(-2119113647) + ipv6Address.ToString(), 2);
                }
            }
            // Only this tree is expanded; the adapters tree opens with its adapter nodes
            // collapsed.
            this.addressesTreeView.ExpandAll();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Overwrites the texts set in InitializeComponent with values from kControls.McMsg, including
    /// the form caption and the copy menu item.
    /// </summary>
    private void ApplyLanguage()
    {
        this.Text = kControls.McMsg.LBL_IPINFO;
        this.closeButton.Text = kControls.McMsg.BTN_CLOSE;
        this.refreshButton.Text = kControls.McMsg.BTN_REFRESH;
        this.addressesTabPage.Text = kControls.McMsg.LBL_IPADDRESSES;
        this.adaptersTabPage.Text = kControls.McMsg.LBL_NETADAPTERS;
        this.copyMenuItem.Text = kControls.McMsg.MNU_EDIT_COPY;
    }

    /// <summary>
    /// Rebuilds both trees in the same order as the initial load.
    /// </summary>
    private void OnRefreshClick(object srcObject, EventArgs eArgs)
    {
        this.LoadAddresses();
        this.LoadAdapters();
    }

    /// <summary>
    /// Close also ends the dialog; when shown modally, the button's DialogResult.OK is what the
    /// caller receives.
    /// </summary>
    private void OnCloseClick(object srcObject, EventArgs eArgs)
    {
        this.Close();
    }
    #endregion

    /// <summary>
    /// Both trees share this context menu, so the active tree is chosen from the tab index.
    /// </summary>
    private void OnCopyClick(object srcObject, EventArgs eArgs)
    {
        // Index 0 is the addresses page and 1 the adapters page, matching the order the pages are
        // added to tabControl.
        if (this.tabControl.SelectedIndex == 0)
        {
            if (this.addressesTreeView.SelectedNode != null)
            {
                // Copies the node's visible Text, not its key, so prefixed entries such as
                // hardware addresses are copied with their prefix.
                Clipboard.SetText(this.addressesTreeView.SelectedNode.Text);
            }
        }
        else if (this.tabControl.SelectedIndex == 1)
        {
            if (this.adaptersTreeView.SelectedNode != null)
            {
                Clipboard.SetText(this.adaptersTreeView.SelectedNode.Text);
            }
        }
    }

    /// <summary>
    /// Moves the selection to the node under the pointer on mouse-up, so the copy command, which
    /// reads SelectedNode, works on the node that was clicked.
    /// </summary>
    private void OnAddressesMouseUp(object srcObject, MouseEventArgs eArgs)
    {
        TreeNode n = this.addressesTreeView.GetNodeAt(eArgs.Location);
        if (n != null)
        {
            // GetNodeAt can return a node for a point outside its label; requiring Bounds to
            // contain the point keeps a click on empty row space from changing the selection.
            if (n.Bounds.Contains(eArgs.Location))
            {
                this.addressesTreeView.SelectedNode = n;
            }
        }
    }

    /// <summary>
    /// Same rule as the addresses tree, applied to the adapters tree.
    /// </summary>
    private void OnAdaptersMouseUp(object srcObject, MouseEventArgs eArgs)
    {
        TreeNode n = this.adaptersTreeView.GetNodeAt(eArgs.Location);
        if (n != null)
        {
            if (n.Bounds.Contains(eArgs.Location))
            {
                this.adaptersTreeView.SelectedNode = n;
            }
        }
    }
}
