using System;
using System.Management;

/// <summary>
/// A Windows share of a folder (WMI Win32_Share): find, create, update and delete.
/// </summary>
public sealed class SharedFolder
{
    public enum ShareType
    {
        DiskDrive
    }

    public enum ShareResult
    {
        Ok,
        ReadOnly,
        PathInvalid,
        Password
    }

    public static SharedFolder GetByName( string name )
    {
        return null;
    }

    public static SharedFolder GetByPath( string path )
    {
        return null;
    }

    public static ShareResult Create( string path, string name, ShareType type, uint maxUsers, string description, ManagementBaseObject access )
    {
        return ShareResult.Ok;
    }

    public ShareResult Update( uint maxUsers, string description, ManagementBaseObject access )
    {
        return ShareResult.Ok;
    }

    public ShareResult Delete()
    {
        return ShareResult.Ok;
    }

    public string GetDescription()
    {
        return string.Empty;
    }

    public uint GetMaxUsers()
    {
        return 0;
    }

    public string GetStatus()
    {
        return string.Empty;
    }
}
