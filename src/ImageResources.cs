using System.Drawing;
using System.Globalization;
using System.Resources;

/// <summary>
/// Strongly typed access to the embedded bitmaps.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal sealed class ImageResources
{
	private static ResourceManager resourceMan;
	private static CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			resourceMan = new ResourceManager(
				StringTable.Get(-2119166406), typeof(ImageResources).Assembly);
		}
		return resourceMan;
	}

	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}

	// looks up one bitmap by its encoded resource key
	private static Bitmap GetBitmap(int key)
	{
		return (Bitmap)GetResourceManager().GetObject(
			StringTable.Get(key), resourceCulture);
	}

	internal static Bitmap GetBitmap01() { return GetBitmap(-2119166444); }
	internal static Bitmap GetBitmap02() { return GetBitmap(-2119166235); }
	internal static Bitmap GetBitmap03() { return GetBitmap(-2119166218); }
	internal static Bitmap GetBitmap04() { return GetBitmap(-2119166265); }
	internal static Bitmap GetBitmap05() { return GetBitmap(-2119166248); }
	internal static Bitmap GetBitmap06() { return GetBitmap(-2119166295); }
	internal static Bitmap GetBitmap07() { return GetBitmap(-2119166278); }
	internal static Bitmap GetBitmap08() { return GetBitmap(-2119166323); }
	internal static Bitmap GetBitmap09() { return GetBitmap(-2119166305); }
	internal static Bitmap GetBitmap10() { return GetBitmap(-2119166320); }
	internal static Bitmap GetBitmap11() { return GetBitmap(-2119166111); }
	internal static Bitmap GetBitmap12() { return GetBitmap(-2119166093); }
	internal static Bitmap GetBitmap13() { return GetBitmap(-2119166140); }
	internal static Bitmap GetBitmap14() { return GetBitmap(-2119166123); }
	internal static Bitmap GetBitmap15() { return GetBitmap(-2119166170); }
	internal static Bitmap GetBitmap16() { return GetBitmap(-2119166154); }
	internal static Bitmap GetBitmap17() { return GetBitmap(-2119166201); }
	internal static Bitmap GetBitmap18() { return GetBitmap(-2119166184); }
	internal static Bitmap GetBitmap19() { return GetBitmap(-2119165975); }
	internal static Bitmap GetBitmap20() { return GetBitmap(-2119165958); }
	internal static Bitmap GetBitmap21() { return GetBitmap(-2119166005); }
	internal static Bitmap GetBitmap22() { return GetBitmap(-2119165988); }
	internal static Bitmap GetBitmap23() { return GetBitmap(-2119166035); }
	internal static Bitmap GetBitmap24() { return GetBitmap(-2119166017); }
	internal static Bitmap GetBitmap25() { return GetBitmap(-2119166031); }
	internal static Bitmap GetBitmap26() { return GetBitmap(-2119166077); }
	internal static Bitmap GetBitmap27() { return GetBitmap(-2119166058); }
	internal static Bitmap GetBitmap28() { return GetBitmap(-2119166872); }
	internal static Bitmap GetBitmap29() { return GetBitmap(-2119166854); }
	internal static Bitmap GetBitmap30() { return GetBitmap(-2119166900); }
	internal static Bitmap GetBitmap31() { return GetBitmap(-2119166882); }
	internal static Bitmap GetBitmap32() { return GetBitmap(-2119166896); }
	internal static Bitmap GetBitmap33() { return GetBitmap(-2119166942); }
	internal static Bitmap GetBitmap34() { return GetBitmap(-2119166924); }
	internal static Bitmap GetBitmap35() { return GetBitmap(-2119166970); }
}
