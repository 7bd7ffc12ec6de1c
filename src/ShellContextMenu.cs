using System.Drawing;
using System.IO;

/// <summary>
/// Shows Explorer's context menu (IContextMenu over COM) for files at a screen point.
/// </summary>
public sealed class ShellContextMenu
{
    public delegate void ShellMenuCallback();

    private ShellMenuCallback closeCallback;

    public void SetCloseCallback( ShellMenuCallback callback )
    {
        closeCallback = callback;
    }

    public void Show( FileInfo[] files, Point screenPoint )
    {
    }
}
