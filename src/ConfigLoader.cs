using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

public sealed class ConfigLoader
{
	public ConfigLoader()
	{ }

	public ConfigLoader(string path)
	{
		Configure(path);
	}

	// Reads the settings file into AppSettings; a missing or broken file leaves the defaults.
	public void Configure(string path)
	{
		try
		{
			if (!File.Exists(path))
			{
				return;
			}
			AppSettings.SavedState state;
			XmlSerializer serializer = new XmlSerializer(typeof(AppSettings.SavedState));
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				state = (AppSettings.SavedState)serializer.Deserialize(stream);
			}
			state.Apply();
		}
		catch
		{
		}
	}
}
