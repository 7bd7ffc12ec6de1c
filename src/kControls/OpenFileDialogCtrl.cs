using System.ComponentModel;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// An open-file dialog that reports the chosen file, with the caller's preview control, through SelectionChanged.
	/// </summary>
	public sealed class OpenFileDialogCtrl
	{
		public delegate void SelectionChangedHandler(string path, Control previewControl);

		public event SelectionChangedHandler SelectionChanged;

		private string title;
		private string initialDirectory;
		private string filter;
		private Control previewControl;

		public string SelectedPath { get; private set; }

		public OpenFileDialogCtrl(string title, string initialDirectory, string filter, Control previewControl)
		{
			this.title = title;
			this.initialDirectory = initialDirectory;
			this.filter = filter;
			this.previewControl = previewControl;
		}

		/// <summary>Shows the dialog; true when the user chose a file (then SelectedPath holds it).</summary>
		public bool Show()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = title;
				dialog.InitialDirectory = initialDirectory;
				dialog.Filter = filter;
				dialog.CheckFileExists = true;
				dialog.FileOk += new CancelEventHandler(OnFileOk);
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				SelectedPath = dialog.FileName;
				return true;
			}
		}

		private void OnFileOk(object sender, CancelEventArgs e)
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(((OpenFileDialog)sender).FileName, previewControl);
			}
		}
	}
}
