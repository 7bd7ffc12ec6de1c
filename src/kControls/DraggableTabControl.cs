using System.Drawing;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// The tab control of a side: a tab dragged with the left mouse button over another tab takes that tab's place.
	/// </summary>
	public class DraggableTabControl : TabControl
	{
		private TabPage draggedPage;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			draggedPage = e.Button == MouseButtons.Left ? GetPageAt(e.Location) : null;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			draggedPage = null;
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button != MouseButtons.Left || draggedPage == null)
			{
				return;
			}
			TabPage target = GetPageAt(e.Location);
			if (target == null || target == draggedPage)
			{
				return;
			}
			int targetIndex = TabPages.IndexOf(target);
			SuspendLayout();
			TabPages.Remove(draggedPage);
			TabPages.Insert(targetIndex, draggedPage);
			SelectedTab = draggedPage;
			ResumeLayout();
		}

		private TabPage GetPageAt(Point point)
		{
			for (int index = 0; index < TabPages.Count; index++)
			{
				if (GetTabRect(index).Contains(point))
				{
					return TabPages[index];
				}
			}
			return null;
		}
	}
}
