using System;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// A list view (Details view) that keeps the line it is scrolled to (ScrollPosition, the index of the top item)
	/// and raises onScroll when the user scrolls it with the scroll bar or the mouse wheel.
	/// Scroll and ScrollPosition move it from code and raise nothing.
	/// </summary>
	public sealed class ScrollingListBox : ListView
	{
		private const int WM_VSCROLL    = 0x0115;
		private const int WM_MOUSEWHEEL = 0x020A;

		private int scrollPosition;
		/// <summary>
		/// Set while an ApplyScrollPosition is queued, so several assignments in a row queue one
		/// call, which applies the last value.
		/// </summary>
		private bool applyPending;

		public event ScrollEventHandler onScroll;

		public int ScrollPosition
		{
			get { return scrollPosition; }
			set
			{
				// Without a handle the value is only stored; the next assignment after the handle
				// exists applies it.
				scrollPosition = value;
				// Moved once the caller is done: the form steps it line by line until it matches the other list.
				if (!applyPending && IsHandleCreated)
				{
					applyPending = true;
					BeginInvoke(new MethodInvoker(ApplyScrollPosition));
				}
			}
		}

		private void ApplyScrollPosition()
		{
			applyPending = false;
			if (Items.Count > 0)
			{
				// Clamped to the items there are: 50 with 10 items gives item 9, and -3 gives item
				// 0.
				TopItem = Items[Math.Max(0, Math.Min(scrollPosition, Items.Count - 1))];
			}
			// the line it is at: no further than its last line, nor than the last line it can show at the top
			scrollPosition = TopItem != null ? TopItem.Index : 0;
		}

		/// <summary>
		/// Scrolls by delta pixels, rounded up to whole lines (as LVM_SCROLL does in Details view).
		/// </summary>
		public void Scroll(int delta)
		{
			if (delta == 0 || Items.Count == 0)
			{
				return;
			}
			int lineHeight = Math.Max(1, Items[0].Bounds.Height);
			// Rounded up: with 17-pixel lines, 20 pixels is 2 lines and -5 is -1.
			int lines      = (Math.Abs(delta) + lineHeight - 1) / lineHeight;
			ScrollPosition = scrollPosition + Math.Sign(delta) * lines;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

			if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
			{
				ScrollEventType type;
				if (m.Msg == WM_VSCROLL)
				{
					// The low word is the scroll bar request, whose codes match the values of
					// ScrollEventType.
					type = (ScrollEventType)(m.WParam.ToInt64() & 0xFFFF);
				}
				else
				{
					// The high word is the signed wheel delta. 0x8000 and above is negative, a
					// turn toward the user, so it is reported as a step down.
					type = (m.WParam.ToInt64() >> 16 & 0xFFFF) >= 0x8000 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
				}

				// Read the new top line once the scroll has been carried out (Mono sends the message before it).
				BeginInvoke(new MethodInvoker(delegate { OnUserScroll(type); }));
			}
		}

		private void OnUserScroll(ScrollEventType type)
		{
			int old        = scrollPosition;
			scrollPosition = TopItem != null ? TopItem.Index : 0;

			if (onScroll != null)
			{
				onScroll(this, new ScrollEventArgs(type, old, scrollPosition, ScrollOrientation.VerticalScroll));
			}
		}
	}
}
