namespace kControls
{
	/// <summary>
	/// The bytes a HexBox shows.
	/// </summary>
	public interface IByteProvider
	{
		long Length { get; }

		byte ReadByte(long index);
	}
}
