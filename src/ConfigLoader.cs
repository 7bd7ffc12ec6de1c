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

	public void Configure(string path)
	{
	}
}
