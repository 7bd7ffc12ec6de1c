/*
 * Wraps one WMI Win32_Share instance and offers static lookups and creation, plus instance update,
 * delete and property reads. GetByName and GetByPath both go through Find, which builds a WQL
 * query and wraps the first matching object. Create calls the class-level WMI method instead and
 * returns only a result code, not an instance. Every WMI method call passes its output through
 * ToResult, which folds the numeric ReturnValue into the small ShareResult set.
 */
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
        Password,
        Failed
    }

    private ManagementObject share;

    /// <summary>
    /// The constructor is private, so instances exist only for objects that a lookup found.
    /// </summary>
    private SharedFolder( ManagementObject share )
    {
        this.share = share;
    }

    public static SharedFolder GetByName( string name )
    {
        return Find( "Name", name );
    }

    public static SharedFolder GetByPath( string path )
    {
        return Find( "Path", path );
    }

    // the first Win32_Share whose property has the value, or null
    private static SharedFolder Find( string property, string value )
    {
        // Backslashes are doubled and single quotes escaped because the value sits inside a quoted
        // WQL string, so a path C:\Data becomes WHERE Path = 'C:\\Data'.
        string query = "SELECT * FROM Win32_Share WHERE " + property + " = '" + value.Replace( "\\", "\\\\" ).Replace( "'", "\\'" ) + "'";
        using ( ManagementObjectSearcher searcher = new ManagementObjectSearcher( query ) )
        {
            foreach ( ManagementObject found in searcher.Get() )
            {
                // Only the first match is wrapped; when nothing matches, the loop ends and null is
                // returned.
                return new SharedFolder( found );
            }
        }
        return null;
    }

    public static ShareResult Create( string path, string name, ShareType type, uint maxUsers, string description, ManagementBaseObject access )
    {
        using ( ManagementClass shares = new ManagementClass( "Win32_Share" ) )
        {
            ManagementBaseObject parameters = shares.GetMethodParameters( "Create" );
            parameters["Path"] = path;
            parameters["Name"] = name;
            // The enum is sent as its number, so DiskDrive is passed as 0.
            parameters["Type"] = (uint) type;
            parameters["MaximumAllowed"] = maxUsers;
            parameters["Description"] = description;
            // A null access object leaves the Access parameter unset in the call.
            if ( access != null )
            {
                parameters["Access"] = access;
            }
            return ToResult( shares.InvokeMethod( "Create", parameters, null ) );
        }
    }

    /// <summary>
    /// Runs SetShareInfo on the found object, so only the user limit, description and access can
    /// change here; the name and path stay as they are.
    /// </summary>
    public ShareResult Update( uint maxUsers, string description, ManagementBaseObject access )
    {
        ManagementBaseObject parameters = share.GetMethodParameters( "SetShareInfo" );
        parameters["MaximumAllowed"] = maxUsers;
        parameters["Description"] = description;
        if ( access != null )
        {
            parameters["Access"] = access;
        }
        return ToResult( share.InvokeMethod( "SetShareInfo", parameters, null ) );
    }

    public ShareResult Delete()
    {
        return ToResult( share.InvokeMethod( "Delete", null, null ) );
    }

    // Win32_Share return values: 0 success, 2 access denied, 9 invalid name, 21 invalid parameter,
    // 22 duplicate share, 23 redirected path, 24 unknown device or directory, 25 net name not found
    private static ShareResult ToResult( ManagementBaseObject output )
    {
        // ReturnValue is converted whatever its boxed integer type, and any code not listed in the
        // cases becomes Failed.
        switch ( Convert.ToUInt32( output["ReturnValue"] ) )
        {
            case 0:
                return ShareResult.Ok;
            case 2:
                return ShareResult.ReadOnly;
            case 9:
            case 21:
            case 23:
            case 24:
            case 25:
                return ShareResult.PathInvalid;
            case 22:
                return ShareResult.Password;
            default:
                return ShareResult.Failed;
        }
    }

    public string GetDescription()
    {
        // A missing description reads as an empty string rather than null.
        return (string) share["Description"] ?? string.Empty;
    }

    // the user limit; a share without one (AllowMaximum) reports the largest count
    public uint GetMaxUsers()
    {
        object limit = share["MaximumAllowed"];
        return limit == null ? 16777216u : Convert.ToUInt32( limit );
    }

    public string GetStatus()
    {
        // A missing status reads as an empty string rather than null.
        return (string) share["Status"] ?? string.Empty;
    }
}
