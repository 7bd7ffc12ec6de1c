/*
 * Declares the handler signature that ColorComboBox uses for ColorChanged, carrying
 * ColorChangeArgs.
 */
namespace kControls
{
	public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
