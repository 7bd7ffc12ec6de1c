using System;
using System.Drawing;

namespace kControls
{
	/// <summary>
	/// The colour a ColorComboBox was set to by the user.
	/// </summary>
	public sealed class ColorChangeArgs : EventArgs
	{
		public Color Color;

		public ColorChangeArgs(Color color)
		{
			Color = color;
		}
	}
}
