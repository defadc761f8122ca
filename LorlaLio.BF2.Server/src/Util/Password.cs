using System;
using System.Text;
using System.Security.Cryptography;

namespace LorlaLio.BF2.Server.Util
{
	/// <summary>
	/// Password hashes: the stored form of a password and the answer to a login challenge.
	/// </summary>
	public class Password
	{
		/// <summary>
		/// Lowercase hex MD5 of the text, the form in which passwords are stored.
		/// </summary>
		public static string GenerateMD5Hash(string Text)
		{
			using(MD5 md5 = MD5.Create())
				return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Text))).Replace("-", "").ToLower();
		}

		/// <summary>
		/// The answer to a login challenge: the hash of the challenge followed by the stored password hash.
		/// </summary>
		public static string GeneratePasswordHash(string Challenge, string Password)
		{
			return GenerateMD5Hash(Challenge + GenerateMD5Hash(Password));
		}

		/// <summary>
		/// A new random password of letters and digits.
		/// </summary>
		public static string GenerateRandomPassword()
		{
			const string chars = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
			byte[] bytes = new byte[10];
			using(RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			StringBuilder sb = new StringBuilder();
			foreach(byte b in bytes)
				sb.Append(chars[b % chars.Length]);
			return sb.ToString();
		}
	}
}
