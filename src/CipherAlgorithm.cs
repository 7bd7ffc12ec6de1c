/// <summary>
/// The symmetric ciphers EncryptionDialog encrypts and decrypts with.
/// </summary>
public enum CipherAlgorithm
{
	DES,
	TripleDes,
	RijndaelAES128,
	RijndaelAES256
}
