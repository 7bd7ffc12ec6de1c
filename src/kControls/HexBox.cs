/*
 * Draws a hex view of the bytes of an IByteProvider, reading only its Length and ReadByte. Every
 * change of the first visible line goes through SetTopLine, which clamps it, keeps the scroll bar
 * in step and raises OnVScroll unless PerformScrollToLine asked for silence. The bytes per line
 * are either BytesPerLine or derived from the width and the cell size measured by MeasureChars. So
 * width, font and column settings all reflow the lines and the scroll range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// Read-only hex viewer: the offset of each line, its bytes in hex and as text. The host may colour each byte
	/// (OnSelectBrushColor) and is told when the first visible line changes (OnVScroll) other than through
	/// PerformScrollToLine. The selection (SelectionStart, SelectionLength) is shaded and scrolled into view.
	/// </summary>
	public sealed class HexBox : Control
	{
		/// <summary>
		/// Called for every painted byte with the ForeColor brush passed by ref. A handler may swap
		/// in its own brush, which the control neither keeps nor disposes.
		/// </summary>
		public delegate void BrushSelector(long position, ref Brush brush);
		public delegate void VScroll(long line);

		public event BrushSelector OnSelectBrushColor;
		public event VScroll OnVScroll;
		/// <summary>
		/// Raised only from the SelectionStart setter, when the new start falls on a different line
		/// than the old one.
		/// </summary>
		public event EventHandler CurrentLineChanged;

		private IByteProvider byteProvider;
		private BorderStyle borderStyle;
		private int bytesPerLine = 16;
		private bool useFixedBytesPerLine;
		private bool lineInfoVisible;
		private bool stringViewVisible;
		private bool vScrollBarVisible;
		private VScrollBar scrollBar = new VScrollBar();
		private Color lineInfoBackColor = SystemColors.Control;
		private Color lineInfoForeColor = SystemColors.ControlText;
		private Color oddHexColor = SystemColors.Window;
		private Color posInfoColor = SystemColors.Window;
		private Color shadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
		private Color stringBinBackColor = SystemColors.Window;
		private long selectionStart;
		private long selectionLength;
		private long topLine;
		private SizeF charSize;

		public HexBox()
		{
			// ResizeRedraw is needed because the bytes per line depend on the width. Selectable
			// lets the control take focus for the scroll keys.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			scrollBar.Visible = false;
			scrollBar.Scroll += new ScrollEventHandler(scrollBar_Scroll);
			Controls.Add(scrollBar);
			// charSize must be set before LineBytes or VisibleLines divide by it.
			MeasureChars();
		}

		public IByteProvider ByteProvider
		{
			get { return byteProvider; }
			// The fields are set directly, so CurrentLineChanged is not raised. UpdateScrollBar
			// then finds topLine already 0 and raises no OnVScroll either.
			set
			{
				byteProvider    = value;
				selectionStart  = 0;
				selectionLength = 0;
				topLine         = 0;
				UpdateScrollBar();
				Invalidate();
			}
		}

		public bool ReadOnly { get; set; }

		public bool InsertMode { get; set; }

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			// The border changes DataArea, and OnLayout moves the scroll bar and refreshes its
			// range.
			set { borderStyle = value; PerformLayout(); Invalidate(); }
		}

		public int BytesPerLine
		{
			get { return bytesPerLine; }
			// Kept at 1 or more, since offsets are divided by it.
			set { bytesPerLine = Math.Max(1, value); UpdateScrollBar(); Invalidate(); }
		}

		/// <summary>
		/// True: BytesPerLine bytes a line; false: as many as the width holds.
		/// </summary>
		public bool UseFixedBytesPerLine
		{
			get { return useFixedBytesPerLine; }
			set { useFixedBytesPerLine = value; UpdateScrollBar(); Invalidate(); }
		}

		public bool LineInfoVisible
		{
			get { return lineInfoVisible; }
			set { lineInfoVisible = value; UpdateScrollBar(); Invalidate(); }
		}

		public bool StringViewVisible
		{
			get { return stringViewVisible; }
			set { stringViewVisible = value; UpdateScrollBar(); Invalidate(); }
		}

		public bool VScrollBarVisible
		{
			get { return vScrollBarVisible; }
			set { vScrollBarVisible = value; scrollBar.Visible = value; PerformLayout(); Invalidate(); }
		}

		/// <summary>Background of the offset column.</summary>
		public Color LineInfoBackColor
		{
			get { return lineInfoBackColor; }
			set { lineInfoBackColor = value; Invalidate(); }
		}

		/// <summary>Text colour of the offset column.</summary>
		public Color LineInfoForeColor
		{
			get { return lineInfoForeColor; }
			set { lineInfoForeColor = value; Invalidate(); }
		}

		/// <summary>Background of every second byte column in the hex part.</summary>
		public Color OddHexColor
		{
			get { return oddHexColor; }
			set { oddHexColor = value; Invalidate(); }
		}

		/// <summary>Background of the hex part.</summary>
		public Color PosInfoColor
		{
			get { return posInfoColor; }
			set { posInfoColor = value; Invalidate(); }
		}

		/// <summary>Shade over the selected bytes, in the hex and the text part.</summary>
		public Color ShadowSelectionColor
		{
			get { return shadowSelectionColor; }
			set { shadowSelectionColor = value; Invalidate(); }
		}

		/// <summary>Background of the text part.</summary>
		public Color StringBinBackColor
		{
			get { return stringBinBackColor; }
			set { stringBinBackColor = value; Invalidate(); }
		}

		public long SelectionStart
		{
			get { return selectionStart; }
			set
			{
				long oldLine   = selectionStart / LineBytes;
				selectionStart = Math.Max(0, value);
				ScrollSelectionIntoView();
				Invalidate();
				if (selectionStart / LineBytes != oldLine && CurrentLineChanged != null)
				{
					CurrentLineChanged(this, EventArgs.Empty);
				}
			}
		}

		public long SelectionLength
		{
			get { return selectionLength; }
			set
			{
				selectionLength = Math.Max(0, value);
				ScrollSelectionIntoView();
				Invalidate();
			}
		}

		/// <summary>
		/// Makes line the first visible line (as far as the data reaches); raises no OnVScroll.
		/// </summary>
		public void PerformScrollToLine(long line)
		{
			// Silent, so a host can mirror another view's position from its OnVScroll handler
			// without being called back.
			SetTopLine(line, false);
		}

		private int LineBytes
		{
			get
			{
				if (useFixedBytesPerLine)
				{
					return bytesPerLine;
				}
				// Reserves the ten-cell offset column and one spare cell, then fits 3 cells per
				// byte, or 4 with the text part. Example: width 500, cell 7, offsets shown give
				// 500 - 70 - 7 = 423. That is 423 / 28 = 15 bytes with text, or 423 / 21 = 20
				// without.
				float width = DataArea.Width - (lineInfoVisible ? 10 * charSize.Width : 0) - charSize.Width;
				return Math.Max(1, (int)(width / ((stringViewVisible ? 4 : 3) * charSize.Width)));
			}
		}

		private Rectangle DataArea
		{
			get
			{
				Rectangle r = ClientRectangle;
				int border  = borderStyle == BorderStyle.Fixed3D ? 2 : borderStyle == BorderStyle.FixedSingle ? 1 : 0;
				r.Inflate(-border, -border);
				if (vScrollBarVisible)
				{
					r.Width -= scrollBar.Width;
				}
				return r;
			}
		}

		private int VisibleLines
		{
			// Counts whole lines only, at least 1; OnPaint also draws the partly visible line
			// below them.
			get { return Math.Max(1, (int)(DataArea.Height / charSize.Height)); }
		}

		private long LineCount
		{
			// Rounds up: 33 bytes at 16 a line give (33 + 15) / 16 = 3 lines.
			get { return byteProvider == null ? 0 : (byteProvider.Length + LineBytes - 1) / LineBytes; }
		}

		private long MaxTopLine
		{
			// Example: 3 lines in a view of 10 give 0, so short data cannot be scrolled.
			get { return Math.Max(0, LineCount - VisibleLines); }
		}

		private void MeasureChars()
		{
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// Ten characters measured without typographic padding, divided by ten, give one
				// cell width. The height is at least the font's own line height.
				SizeF size = g.MeasureString("0000000000", Font, PointF.Empty, StringFormat.GenericTypographic);
				charSize   = new SizeF(size.Width / 10f, Math.Max(size.Height, Font.Height));
			}
		}

		private void SetTopLine(long line, bool notify)
		{
			line = Math.Max(0, Math.Min(line, MaxTopLine));
			// An unchanged line returns early. This also stops UpdateScrollBar's call back into
			// SetTopLine from recursing.
			if (line == topLine)
			{
				return;
			}
			topLine = line;
			UpdateScrollBar();
			Invalidate();
			if (notify && OnVScroll != null)
			{
				OnVScroll(topLine);
			}
		}

		private void ScrollSelectionIntoView()
		{
			long line = selectionStart / LineBytes;
			if (line < topLine)
			{
				SetTopLine(line, true);
			}
			else if (line >= topLine + VisibleLines)
			{
				SetTopLine(line - VisibleLines + 1, true);
			}
		}

		private void UpdateScrollBar()
		{
			// a bigger view, another font or line width can move the first line back: the host is told (OnVScroll)
			SetTopLine(topLine, true);
			scrollBar.Minimum     = 0;
			// The bar works in int, so the line count is capped. With LargeChange equal to
			// VisibleLines, a .NET scroll bar reaches at most Maximum - LargeChange + 1. That
			// equals LineCount - VisibleLines, the same as MaxTopLine.
			scrollBar.Maximum     = (int)Math.Min(int.MaxValue - 1, Math.Max(0, LineCount - 1));
			scrollBar.LargeChange = VisibleLines;
			scrollBar.SmallChange = 1;
			scrollBar.Value       = (int)Math.Min(topLine, scrollBar.Maximum);
		}

		private void scrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			SetTopLine(e.NewValue, true);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			MeasureChars();
			UpdateScrollBar();
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle r = DataArea;
			// Placed against the right edge of DataArea, which already leaves out the bar's width
			// when the bar is visible.
			scrollBar.SetBounds(r.Right, r.Top, scrollBar.Width, r.Height);
			UpdateScrollBar();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Delta is divided by 120 first, in integer arithmetic. One notch up (120) with 3
			// scroll lines moves the top back 3 lines, and a delta smaller than 120 in size moves
			// nothing.
			SetTopLine(topLine - e.Delta / 120 * SystemInformation.MouseWheelScrollLines, true);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Without this, the arrow keys are taken for moving focus between controls and never
			// reach OnKeyDown.
			switch (keyData)
			{
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			switch (e.KeyCode)
			{
				// These keys only scroll; the selection stays where it is.
				case Keys.Up:       SetTopLine(topLine - 1, true); break;
				case Keys.Down:     SetTopLine(topLine + 1, true); break;
				case Keys.PageUp:   SetTopLine(topLine - VisibleLines, true); break;
				case Keys.PageDown: SetTopLine(topLine + VisibleLines, true); break;
				case Keys.Home:     SetTopLine(0, true); break;
				case Keys.End:      SetTopLine(MaxTopLine, true); break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g  = e.Graphics;
			Rectangle r = DataArea;
			float cw    = charSize.Width;
			float ch    = charSize.Height;
			int bytes   = LineBytes;

			// Cell layout: offsets take 10 cells, drawn one cell in. Each byte takes 3 cells in
			// the hex part and 1 in the text part, and each part has one spare cell. Each byte is
			// drawn half a cell into its slot.
			float infoWidth = lineInfoVisible ? 10 * cw : 0;
			float hexLeft   = r.Left + infoWidth;
			float hexWidth  = bytes * 3 * cw + cw;
			float strLeft   = hexLeft + hexWidth;
			StringFormat format = StringFormat.GenericTypographic;
			// Clipping to DataArea keeps the extra bottom line and wide rows off the border and
			// the scroll bar.
			g.SetClip(r);

			if (lineInfoVisible)
			{
				using (Brush b = new SolidBrush(lineInfoBackColor))
					g.FillRectangle(b, r.Left, r.Top, infoWidth, r.Height);
			}
			using (Brush b = new SolidBrush(posInfoColor))
				g.FillRectangle(b, hexLeft, r.Top, hexWidth, r.Height);
			// Shades the odd byte columns 1, 3, 5 and so on, at the same x the bytes are drawn at
			// below.
			using (Brush b = new SolidBrush(oddHexColor))
				for (int col = 1; col < bytes; col += 2)
					g.FillRectangle(b, hexLeft + cw / 2 + col * 3 * cw, r.Top, 3 * cw, r.Height);
			if (stringViewVisible)
			{
				using (Brush b = new SolidBrush(stringBinBackColor))
					g.FillRectangle(b, strLeft, r.Top, bytes * cw + cw, r.Height);
			}

			if (byteProvider != null)
			{
				long length = byteProvider.Length;
				using (Brush infoBrush = new SolidBrush(lineInfoForeColor))
				using (Brush foreBrush = new SolidBrush(ForeColor))
				using (Brush selBrush = new SolidBrush(shadowSelectionColor))
				{
					for (int line = 0; line <= VisibleLines; line++)
					{
						long start = (topLine + line) * bytes;
						if (start >= length)
						{
							break;
						}
						float y = r.Top + line * ch;
						if (lineInfoVisible)
						{
							g.DrawString(start.ToString("X8"), Font, infoBrush, r.Left + cw, y, format);
						}
						for (int col = 0; col < bytes && start + col < length; col++)
						{
							long pos   = start + col;
							byte value = byteProvider.ReadByte(pos);
							Brush brush = foreBrush;
							if (OnSelectBrushColor != null)
							{
								OnSelectBrushColor(pos, ref brush);
							}
							float x = hexLeft + cw / 2 + col * 3 * cw;
							// The range is half-open, so a SelectionLength of 0 shades nothing.
							if (pos >= selectionStart && pos < selectionStart + selectionLength)
							{
								g.FillRectangle(selBrush, x, y, 3 * cw, ch);
								if (stringViewVisible)
								{
									g.FillRectangle(selBrush, strLeft + cw / 2 + col * cw, y, cw, ch);
								}
							}
							g.DrawString(value.ToString("X2"), Font, brush, x + cw / 2, y, format);
							if (stringViewVisible)
							{
								// Only printable ASCII, 0x20 through 0x7E, is shown as itself;
								// every other byte shows as a dot.
								char c = value >= 0x20 && value < 0x7F ? (char)value : '.';
								g.DrawString(c.ToString(), Font, brush, strLeft + cw / 2 + col * cw, y, format);
							}
						}
					}
				}
			}

			// The border lies outside DataArea, so the clip is lifted before it is drawn.
			g.ResetClip();
			if (borderStyle == BorderStyle.FixedSingle)
			{
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
			}
			else if (borderStyle == BorderStyle.Fixed3D)
			{
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			}
		}
	}
}
