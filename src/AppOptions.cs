/// <summary>
/// Holds the transfer mode of a FileOperation.
/// </summary>
public static class AppOptions
{
    /// <summary>
    /// Declared order fixes the values: Copy is 0, Move is 1.
    /// </summary>
    public enum OverwriteMode
    {
        Copy,
        Move
    }
}
