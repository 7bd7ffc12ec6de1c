/// <summary>
/// Declares six event delegate signatures, each pairing a sender with one argument object of its
/// own type.
/// </summary>
public delegate void FileEventHandler(object sender, FileEventArgs e);
public delegate void ServerEventHandler(object sender, ServerEventArgs e);
public delegate void FolderEventHandler(object sender, PasswordRequestArgs e);
public delegate void DataEventHandler(object sender, PathEntry e);
public delegate void TransferEventHandler(object sender, TransferEventArgs e);
public delegate void StatusEventHandler(object sender, ArchiveItemArgs e);
