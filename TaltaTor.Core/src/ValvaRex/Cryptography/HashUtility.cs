/*
 * Computes a SHA-1 digest of a byte array and returns it as a Base64 string, disposing the hash
 * provider after each call.
 */
using System;
using System.Security.Cryptography;

namespace ValvaRex.Cryptography
{
	public class HashUtility
	{
		public HashUtility ()
		{
		}

		public static string GetShaFromByteArray (byte[] byteArray)
		{
			using (var hasher = new SHA1CryptoServiceProvider ()) {
				return Convert.ToBase64String (hasher.ComputeHash (byteArray));
			}
		}
	}
}
