using System;
using System.IO;
using CaldeFen.AES;

namespace CaldeFen
{
	/// <summary>
	/// Encrypts a file into another, or decrypts it back, 16-byte block by block with AES under a
	/// key made from the password's bytes. The last block is filled with zeros, so the encrypted
	/// file's length is the plain length rounded up to 16; Decrypt is told how many plain bytes to
	/// write.
	/// </summary>
	public class EncodeAndDecodeFile
	{
		private readonly string inFile;
		private readonly string outFile;
		private readonly Aes aes;

		public EncodeAndDecodeFile(string inFile, string outFile, string password, Aes.KeySize keySize)
		{
			this.inFile = inFile;
			this.outFile = outFile;
			aes = new Aes(keySize, System.Text.Encoding.UTF8.GetBytes(password));
		}

		public void Encrypt()
		{
			EncryptEx(16);
		}

		/// <summary>Encrypts the input file into the output file, reading bufferSize bytes at a time.</summary>
		public void EncryptEx(int bufferSize)
		{
			Transform(true, -1, bufferSize);
		}

		/// <summary>Decrypts the input file and writes length bytes of plain text.</summary>
		public void Decrypt(int length)
		{
			DecryptEx(length, 16);
		}

		public void DecryptEx(int length, int bufferSize)
		{
			Transform(false, length, bufferSize);
		}

		private void Transform(bool encrypt, long length, int bufferSize)
		{
			byte[] buffer = new byte[Math.Max(16, bufferSize - bufferSize % 16)];
			byte[] block = new byte[16];
			using (FileStream input = File.OpenRead(inFile))
			using (FileStream output = File.Create(outFile))
			{
				long left = length < 0 ? long.MaxValue : length;
				int read;
				while (left > 0 && (read = ReadFull(input, buffer)) > 0)
				{
					int blocks = (read + 15) / 16;
					Array.Clear(buffer, read, blocks * 16 - read);
					for (int i = 0; i < blocks; i++)
					{
						Array.Copy(buffer, i * 16, block, 0, 16);
						if (encrypt) aes.Cipher(block, block);
						else aes.InvCipher(block, block);
						Array.Copy(block, 0, buffer, i * 16, 16);
					}
					int count = (int)Math.Min(left, blocks * 16);
					output.Write(buffer, 0, count);
					left -= count;
				}
			}
		}

		private static int ReadFull(Stream stream, byte[] buffer)
		{
			int total = 0, read;
			while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0) total += read;
			return total;
		}
	}
}
