using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace Bridelor.Core
{
	/// <summary>
	/// Class for creating and decrypting of Bridelor Studio product keys.
	/// </summary>
	public static class BridelorCreatorProductKeyHelper
	{
		private const int Keysize = 128;
		private const int DerivationIterations = 1000;

		public static string EncryptProductKey(BridelorCreatorProductKeyData keyData)
		{
			try
			{
				string SerializedKeyData = JsonConvert.SerializeObject(keyData, Formatting.None, new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.All
				});

				return BridelorCreatorProductKeyHelper.Encrypt(SerializedKeyData, "<product-key-passphrase>", false);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static string EncryptProductKeyToHex(BridelorCreatorProductKeyData keyData)
		{
			try
			{
				string SerializedKeyData = JsonConvert.SerializeObject(keyData, Formatting.None, new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.All
				});

				return BridelorCreatorProductKeyHelper.Encrypt(SerializedKeyData, "<product-key-passphrase>", true);
			}
			catch (Exception)
			{
				throw;
			}
		}


		public static BridelorCreatorProductKeyData DecryptProductKey(string cipherText)
		{
			try
			{
				string DecryptedKeyData = BridelorCreatorProductKeyHelper.Decrypt(cipherText, "<product-key-passphrase>");

				return JsonConvert.DeserializeObject<BridelorCreatorProductKeyData>(DecryptedKeyData, new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.None
				});
			}
			catch (Exception e)
			{
				return new BridelorCreatorProductKeyData
				{
					ErrorText = e.Message
				};
			}

		}

		/// <summary>
		/// Encrypt a string using a pass phrase.
		/// </summary>
		/// <param name="plainText"></param>
		/// <param name="passPhrase"></param>
		/// <returns></returns>
		private static string Encrypt(string plainText, string passPhrase, bool HexRepresentation = false)
		{
			// Salt and IV is randomly generated each time, but is preprended to encrypted cipher text, 
			// so that the same Salt and IV values can be used when decrypting.  
			var saltStringBytes = Generate256BitsOfRandomEntropy();
			var ivStringBytes = Generate256BitsOfRandomEntropy();
			var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
			using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
			{
				var keyBytes = password.GetBytes(Keysize / 8);
				using (var symmetricKey = new RijndaelManaged())
				{
					symmetricKey.BlockSize = Keysize;
					symmetricKey.Mode = CipherMode.CBC;
					symmetricKey.Padding = PaddingMode.PKCS7;
					using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
					{
						using (var memoryStream = new System.IO.MemoryStream())
						{
							using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
							{
								cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
								cryptoStream.FlushFinalBlock();
								// Create the final bytes as a concatenation of the random salt bytes, the random iv bytes and the cipher bytes.
								var cipherTextBytes = saltStringBytes;
								cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
								cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
								memoryStream.Close();
								cryptoStream.Close();

								if(HexRepresentation)
								{
									string cipherTextString = Convert.ToBase64String(cipherTextBytes, Base64FormattingOptions.None);
									return BridelorCreatorProductKeyHelper.ConvertStringToHex(cipherTextString, Encoding.UTF8);
								}
								else
								{
									return Convert.ToBase64String(cipherTextBytes, Base64FormattingOptions.None);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Decrypt a string using a pass phrase.
		/// </summary>
		/// <param name="cipherText"></param>
		/// <param name="passPhrase"></param>
		/// <returns></returns>
		private static string Decrypt(string cipherText, string passPhrase)
		{
			string cipherTextString;

			try
			{
				cipherTextString = BridelorCreatorProductKeyHelper.ConvertHexToString(cipherText, Encoding.UTF8);
			}
			catch(FormatException)
			{
				cipherTextString = cipherText;
			}

			// Get the concatenated cipher bytes.
			var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherTextString);
			// Get the saltbytes by extracting the first 16 bytes from the supplied cipherText bytes.
			var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
			// Get the IV bytes by extracting the next 16 bytes from the supplied cipherText bytes.
			var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
			// Get the actual cipher text bytes by removing the first 32 bytes from the cipherText bytes.
			var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip((Keysize / 8) * 2).Take(cipherTextBytesWithSaltAndIv.Length - ((Keysize / 8) * 2)).ToArray();

			using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
			{
				var keyBytes = password.GetBytes(Keysize / 8);
				using (var symmetricKey = new RijndaelManaged())
				{
					symmetricKey.BlockSize = Keysize;
					symmetricKey.Mode = CipherMode.CBC;
					symmetricKey.Padding = PaddingMode.PKCS7;
					using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
					{
						using (var memoryStream = new System.IO.MemoryStream(cipherTextBytes))
						{
							using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
							{
								var plainTextBytes = new byte[cipherTextBytes.Length];
								var decryptedByteCount = 0;
								while (decryptedByteCount < plainTextBytes.Length)
								{
									var bytesRead = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount);
									if (bytesRead == 0) break;
									decryptedByteCount += bytesRead;
								}

								memoryStream.Close();
								cryptoStream.Close();
								return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
							}
						}
					}
				}
			}
		}

		private static byte[] Generate256BitsOfRandomEntropy()
		{
			var randomBytes = new byte[16];
			using (var rngCsp = new RNGCryptoServiceProvider())
			{
				rngCsp.GetBytes(randomBytes);
			}

			return randomBytes;
		}

		private static string ConvertStringToHex(string input, Encoding encoding)
		{
			byte[] stringBytes = encoding.GetBytes(input);
			StringBuilder sbBytes = new StringBuilder(stringBytes.Length * 2);
			foreach (byte b in stringBytes)
			{
				sbBytes.AppendFormat("{0:X2}", b);
			}
			return sbBytes.ToString();
		}

		private static string ConvertHexToString(String hexInput, Encoding encoding)
		{
			int numberChars = hexInput.Length;
			byte[] bytes = new byte[numberChars / 2];
			for (int i = 0; i < numberChars; i += 2)
			{
				bytes[i / 2] = Convert.ToByte(hexInput.Substring(i, 2), 16);
			}
			return encoding.GetString(bytes);
		}
	}
}
