/*
 * Shows a small progress form while a background thread runs Searcher.EnumServers, then hands the
 * found items to registered handlers. Loading the form localizes its texts and starts the thread.
 * A normal finish, a failure, the Cancel button and closing the form all lead to StopSearch.
 * StopSearch runs on the UI thread, aborts a still-running scan, closes the form with an OK result
 * and passes Searcher.ServerItems by reference to the handlers. A timer animates the bar
 * independently of real progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using System.Threading;

/// <summary>
/// Summary description for SearchProgressDialog.
/// </summary>
public sealed class SearchProgressDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.ProgressBar pbrMain;
	private System.Windows.Forms.Timer tmrAnim;

	private System.Threading.Thread scanThread;
	/// <summary>
	/// Must be set before the form loads, because the scan thread calls its EnumServers and
	/// reportResults reads its ServerItems.
	/// </summary>
	public PickerDialog Searcher;
	public delegate void ResultsHandler(
		ref ListViewItem[] vitems, bool isColHeader);
	public delegate void CloseHandler();
	private ResultsHandler resultsHandler;
	/// <summary>
	/// Passed as the second handler argument; the constructor leaves it false.
	/// </summary>
	public bool IsPartial;

	public SearchProgressDialog()
	{
		// Required for Windows Form Designer support

		InitializeComponent();
		IsPartial = false;
	}

	/// <summary>
	/// Synchronized locks the instance, so handlers added or removed from different threads don't
	/// lose each other's delegate combination.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddResultsHandler(ResultsHandler handler)
	{
		resultsHandler += handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveResultsHandler(ResultsHandler handler)
	{
		resultsHandler -= handler;
	}

	#region scan thread

	// Thread to start all the network scanning can raise exceptions if
	// cancelled.
	private void scanThreadStartProc()
	{
		try
		{
			Searcher.EnumServers();
		
			StopSearch();
		}
		catch(ThreadAbortException)
		{
			// The thread is aborted when the search is stopped; nothing
			// more to do here.
		}
		catch(Exception e)
		{
			kControls.ExMsgBox.Show(e);
			StopSearch();
		}
	}

	void reportResults()
	{
		if (resultsHandler != null)
		{
			resultsHandler(ref Searcher.ServerItems, IsPartial);
		}
	}

	#endregion

	#region 'regular' thread start

	private void loadForm(object sender, System.EventArgs e)
	{
		this.Text = kControls.McMsg.LBL_SEARCHPENDING;
		btnCancel.Text = kControls.McMsg.BTN_CANCEL;

		StartSearch();
	}

	public void StartSearch()
	{
		this.scanThread = new Thread(
			new ThreadStart(scanThreadStartProc));
		this.scanThread.Start();
	}

	#endregion

	#region stop scan and close

	private void closeForm(object sender, System.EventArgs e)
	{
		StopSearch();
	}

	#endregion

	#region wrap up

	// all thread wrap ups triggered in here...
	public void StopSearch()
	{
		// When called from the scan thread, the method re-runs itself through Invoke on the UI
		// thread, and this call returns once that run ends.
		if (InvokeRequired)
		{
			CloseHandler stop =
				new CloseHandler(StopSearch);

			this.Invoke(
				stop, new object[] { });
			return;
		}

		this.Visible = false;

		// Clearing the reference after aborting lets closingForm skip a second wrap-up when Close
		// raises FormClosing below.
		if (this.scanThread != null && this.scanThread.IsAlive == true)
		{
			this.scanThread.Abort();
			this.scanThread = null;
		}

		DialogResult = System.Windows.Forms.DialogResult.OK;

		this.Close();

		reportResults();
	}

	private void closingForm(
		object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		if (this.scanThread == null)
			return;
		StopSearch();
	}

	#endregion

	private void timerTick(object sender, System.EventArgs e)
	{
		// With the default 0 to 100 range, the bar climbs one step per tick and jumps back to 0 on
		// reaching 99.
		pbrMain.Value += 1;
		if (pbrMain.Value >= (pbrMain.Maximum - 1))
			pbrMain.Value = pbrMain.Minimum;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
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
		this.components = new System.ComponentModel.Container();
		this.btnCancel = new System.Windows.Forms.Button();
		this.pbrMain = new System.Windows.Forms.ProgressBar();
		this.tmrAnim = new System.Windows.Forms.Timer(this.components);
		this.SuspendLayout();
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = (
			(System.Windows.Forms.AnchorStyles.Bottom
			| System.Windows.Forms.AnchorStyles.Left)
			);
		this.btnCancel.Location = new System.Drawing.Point(63, 35);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 1;
		this.btnCancel.Text = "XCancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.closeForm);
		// 
		// pbrMain
		// 
		this.pbrMain.Location = new System.Drawing.Point(12, 12);
		this.pbrMain.Name = "pbrMain";
		this.pbrMain.Size = new System.Drawing.Size(188, 14);
		this.pbrMain.Step = 1;
		this.pbrMain.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		this.pbrMain.TabIndex = 2;
		// 
		// tmrAnim
		// 
		this.tmrAnim.Enabled = true;
		this.tmrAnim.Tick += new System.EventHandler(this.timerTick);
		// 
		// SearchProgressDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(212, 70);
		this.Controls.Add(this.pbrMain);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SearchProgressDialog";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Search";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.loadForm);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.closingForm);
		this.ResumeLayout(false);

	}
	#endregion
}
