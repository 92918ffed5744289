using System;
using System.Security.Cryptography;

namespace CaldeFen.AES
{
	/// <summary>
	/// AES on one 16-byte block at a time. The key is cut or filled with zeros to the key size;
	/// the block cipher itself is the framework's.
	/// </summary>
	public class Aes
	{
		public enum KeySize { Bits128, Bits192, Bits256 };

		private readonly ICryptoTransform encryptor;
		private readonly ICryptoTransform decryptor;

		public Aes(KeySize keySize, byte[] keyBytes)
		{
			byte[] key = new byte[keySize == KeySize.Bits128 ? 16 : keySize == KeySize.Bits192 ? 24 : 32];
			Array.Copy(keyBytes, key, Math.Min(keyBytes.Length, key.Length));
			RijndaelManaged rijndael = new RijndaelManaged();
			rijndael.BlockSize = 128;
			rijndael.Mode = CipherMode.ECB;
			rijndael.Padding = PaddingMode.None;
			encryptor = rijndael.CreateEncryptor(key, new byte[16]);
			decryptor = rijndael.CreateDecryptor(key, new byte[16]);
		}

		/// <summary>Encrypts the first 16 bytes of input into output.</summary>
		public void Cipher(byte[] input, byte[] output)
		{
			encryptor.TransformBlock(Block(input), 0, 16, output, 0);
		}

		/// <summary>Decrypts the first 16 bytes of input into output.</summary>
		public void InvCipher(byte[] input, byte[] output)
		{
			decryptor.TransformBlock(Block(input), 0, 16, output, 0);
		}

		private static byte[] Block(byte[] input)
		{
			byte[] block = new byte[16];
			Array.Copy(input, block, Math.Min(input.Length, 16));
			return block;
		}
	}
}
