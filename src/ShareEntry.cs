/// <summary>
/// One share of a server: its name and type.
/// </summary>
public sealed class ShareEntry
{
    private string name;
    private kCommander.ShareType type;

    public ShareEntry( string name, kCommander.ShareType type )
    {
        this.name = name;
        this.type = type;
    }

    public string GetName()
    {
        return name;
    }

    public kCommander.ShareType GetShareType()
    {
        return type;
    }
}
