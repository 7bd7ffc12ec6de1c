using System;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// The program's error and message box. It owns no form, so worker threads may call it.
	/// </summary>
	public static class ExMsgBox
	{
		public static void Show(Exception ex)
		{
			MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void Show(string message, bool warning)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK,
				warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
		}
	}
}
