/*
 * Converts save text to bytes and back: when isText is false the UTF-8 bytes pass through DES,
 * otherwise they are returned unchanged. Encrypt and Decrypt must get the same isText flag, or
 * Decrypt returns garbled text or fails.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using System.IO;

public class MyCrypt {
	public MyCrypt()
	{
		
	}

	public static byte[] Encrypt(string str, bool isText)
	{
		byte[] buffer = System.Text.Encoding.UTF8.GetBytes(str.ToCharArray());
		return Encrypt(buffer, isText);
	}

	public static byte[] Encrypt(byte[] buffer, bool isText) {
		if (!isText)
		{
			byte[] key = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
			DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
			provider.Key = key;
			// The same bytes serve as key and IV, and Decrypt must build them the same way to
			// reverse the output.
			provider.IV = key;
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			CryptoStream stream2 = new CryptoStream(stream, provider.CreateEncryptor(), CryptoStreamMode.Write);
			stream2.Write(buffer, 0, buffer.Length);
			// FlushFinalBlock writes the padded final block; without it the last bytes would be
			// missing from the output.
			stream2.FlushFinalBlock();
			stream2.Close();
			buffer = stream.ToArray();
			stream.Close();
		}
		return buffer;
	}

	public static string Decrypt(byte[] buffer, bool isText) {
		string encoding = string.Empty;
		if (!isText)
		{
			byte[] key = Encoding.ASCII.GetBytes("CHANGEME");
			DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
			provider.Key = key;
			provider.IV = key;
			MemoryStream stream = new MemoryStream();
			CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(), CryptoStreamMode.Write);
			stream2.Write(buffer, 0, buffer.Length);
			stream2.FlushFinalBlock();
			stream2.Close();
			encoding = Encoding.UTF8.GetString(stream.ToArray());
			stream.Close();
		}
		else
		{
			encoding = Encoding.UTF8.GetString(buffer);
		}
		return encoding;
	}
}
