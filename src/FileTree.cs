using System.Collections.Generic;

/// <summary>
/// A node of a tree (the folders and files of an archive): its data and its children.
/// </summary>
public sealed class FileTree<T>
{
    private T data;
    private List<FileTree<T>> children;

    public FileTree()
    {
        children = new List<FileTree<T>>();
    }

    public FileTree( T data ) : this()
    {
        this.data = data;
    }

    public List<FileTree<T>> Children()
    {
        return children;
    }

    public T Data()
    {
        return data;
    }
}
