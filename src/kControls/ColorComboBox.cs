/*
 * Shows a fixed palette, plus any colour set from code, as owner-drawn entries with a swatch and a
 * name or hex code. The settingFromCode flag and lastIndex decide when ColorChanged fires.
 * Selections made through SelectedColor, or reverted after a cancelled dialog, update lastIndex
 * without raising the event, and reselecting the current entry is ignored. Colours are matched by
 * ARGB value, and an unmatched one becomes a new entry, placed before the custom entry when
 * Extended is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace kControls
{
	/// <summary>
	/// A drop-down colour picker; raises ColorChanged when the user picks a colour.
	/// Setting SelectedColor from code raises nothing. With Extended, a last entry opens a ColorDialog.
	/// </summary>
	public sealed class ColorComboBox : ComboBox
	{
		private static readonly Color[] Palette = new Color[]
		{
			Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White,
			Color.Maroon, Color.Red, Color.Orange, Color.Yellow, Color.Olive,
			Color.Green, Color.Lime, Color.Teal, Color.Cyan, Color.Navy,
			Color.Blue, Color.SteelBlue, Color.LightSteelBlue, Color.Purple, Color.Fuchsia,
			Color.Brown, SystemColors.Control, SystemColors.ControlLight, SystemColors.ControlDark, SystemColors.Highlight
		};

		// the last entry when Extended: opens the ColorDialog
		private const string CustomEntry = "...";

		public event ColorChangedHandler ColorChanged;

		private bool extended;
		private bool settingFromCode;
		/// <summary>
		/// Holds -1 until the constructor selects Black, at index 0.
		/// </summary>
		private int lastIndex = -1;

		public ColorComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
			// Rows are 17 pixels high, which leaves a 12-pixel swatch after the margins in
			// OnDrawItem.
			ItemHeight = 17;
			foreach (Color color in Palette)
			{
				Items.Add(color);
			}
			SelectedColor = Color.Black;
		}

		public bool Extended
		{
			get { return extended; }
			set
			{
				if (value == extended)
				{
					return;
				}
				extended = value;
				if (extended)
				{
					// The custom entry is appended last, and IndexOf relies on that position when
					// it inserts new colours.
					Items.Add(CustomEntry);
				}
				else
				{
					Items.Remove(CustomEntry);
				}
			}
		}

		public Color SelectedColor
		{
			get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
			set
			{
				settingFromCode = true;
				try
				{
					SelectedIndex = IndexOf(value);
				}
				finally
				{
					settingFromCode = false;
				}
				// Recorded after the flag is cleared, so the next user change is compared with
				// this entry.
				lastIndex = SelectedIndex;
			}
		}

		// the entry showing the colour (same ARGB); a colour not listed is added before the custom entry
		private int IndexOf(Color color)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i] is Color && ((Color)Items[i]).ToArgb() == color.ToArgb())
				{
					return i;
				}
			}
			if (extended)
			{
				// With 25 palette colours plus the custom entry there are 26 items; inserting at
				// 25 leaves the new colour at index 25, which is Count - 2.
				Items.Insert(Items.Count - 1, color);
				return Items.Count - 2;
			}
			return Items.Add(color);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (settingFromCode || SelectedIndex < 0 || SelectedIndex == lastIndex)
			{
				return;
			}
			if (CustomEntry.Equals(SelectedItem))
			{
				using (ColorDialog dialog = new ColorDialog())
				{
					// The dialog starts at the previous colour, or at Black when the previous
					// entry is not a colour.
					dialog.Color = lastIndex >= 0 && Items[lastIndex] is Color ? (Color)Items[lastIndex] : Color.Black;
					dialog.FullOpen = true;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						// SelectedColor moves the selection off the custom entry without an event,
						// and the code then falls through to raise ColorChanged once for the new
						// colour.
						SelectedColor = dialog.Color;
					}
					else
					{
						// On cancel the previous entry is restored with the event suppressed, and
						// nothing is raised.
						settingFromCode = true;
						SelectedIndex = lastIndex;
						settingFromCode = false;
						return;
					}
				}
			}
			lastIndex = SelectedIndex;
			if (ColorChanged != null)
			{
				ColorChanged(this, new ColorChangeArgs(SelectedColor));
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				object item = Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 22, e.Bounds.Height - 5);
				string text;
				if (item is Color)
				{
					Color color = (Color)item;
					using (SolidBrush brush = new SolidBrush(color))
					{
						e.Graphics.FillRectangle(brush, swatch);
					}
					e.Graphics.DrawRectangle(Pens.Black, swatch);
					// Unnamed colours show as hex; R 255, G 128, B 0 gives #FF8000.
					text = color.IsNamedColor ? color.Name : string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
				}
				else
				{
					text = item.ToString();
				}
				TextRenderer.DrawText(e.Graphics, text, e.Font, new Point(swatch.Right + 4, e.Bounds.Top + 1), e.ForeColor);
			}
			e.DrawFocusRectangle();
		}
	}
}
