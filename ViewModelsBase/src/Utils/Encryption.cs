using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Utils
{
	/// <summary>
	/// AES encryption of saved settings, and the time-limited tokens that carry credentials and
	/// session tokens between the device and the server.
	/// </summary>
	public static class Encryption
	{
		private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("DraviZa.Utils.Encryption"));

		public static string Encrypt(string plain)
		{
			using (var Aes = System.Security.Cryptography.Aes.Create())
			{
				Aes.Key = Key;
				Aes.GenerateIV();
				using (var Stream = new MemoryStream())
				{
					Stream.Write(Aes.IV, 0, Aes.IV.Length);
					using (var Crypto = new CryptoStream(Stream, Aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						var Bytes = Encoding.UTF8.GetBytes(plain ?? "");
						Crypto.Write(Bytes, 0, Bytes.Length);
					}
					return Convert.ToBase64String(Stream.ToArray());
				}
			}
		}

		/// <summary>
		/// Throws when the text was not made by Encrypt.
		/// </summary>
		public static string Decrypt(string cipher)
		{
			var Bytes = Convert.FromBase64String(cipher);
			using (var Aes = System.Security.Cryptography.Aes.Create())
			{
				Aes.Key = Key;
				Aes.IV = Bytes[..16];
				return Encoding.UTF8.GetString(Aes.CreateDecryptor().TransformFinalBlock(Bytes, 16, Bytes.Length - 16));
			}
		}

		public const int DEFAULT_TOKEN_TIMEOUT_IN_SECONDS = 60;

		/// <summary>
		/// Wraps the text with the time, in UTC ticks, after which it is no longer valid.
		/// </summary>
		public static string ToTimeLimitedToken(this string s, int timeoutSeconds = DEFAULT_TOKEN_TIMEOUT_IN_SECONDS) => Encrypt(DateTime.UtcNow.AddSeconds(timeoutSeconds).Ticks + ":" + s);

		/// <summary>
		/// Returns the wrapped text and whether it is still within its time; a token that cannot be
		/// read gives ("", false).
		/// </summary>
		public static (string, bool) FromTimeLimitedToken(this string token)
		{
			try
			{
				var Text = Decrypt(token);
				var k = Text.IndexOf(':');
				return (Text.Substring(k + 1), DateTime.UtcNow.Ticks <= long.Parse(Text.Substring(0, k)));
			}
			catch
			{
				return ("", false);
			}
		}
	}
}
