using System;
using System.IO;
using System.Security.Cryptography;

namespace AlarmConfiguration.HttpCommunication
{
	/// <summary>
	/// Reads the PEM public key that checks the signatures of cloud packages.
	/// </summary>
	public static class RSAHelper
	{
		private const string PemHeader = "-----BEGIN PUBLIC KEY-----";
		private const string PemFooter = "-----END PUBLIC KEY-----";

		public static string ReadFromFile(string directory, string fileName)
		{
			return File.ReadAllText(Path.Combine(directory, fileName));
		}

		/// <summary>
		/// The DER bytes (X.509 SubjectPublicKeyInfo) between the PEM header and footer; null when
		/// the text is not a PEM public key.
		/// </summary>
		public static byte[] DecodeOpenSSLPublicKey(string pem)
		{
			int start = pem.IndexOf(PemHeader, StringComparison.Ordinal);
			int end = pem.IndexOf(PemFooter, StringComparison.Ordinal);
			if (start < 0 || end < start)
			{
				return null;
			}
			start += PemHeader.Length;
			return Convert.FromBase64String(pem.Substring(start, end - start));
		}

		public static RSACryptoServiceProvider DecodeX509PublicKey(byte[] x509Key)
		{
			var rsa = new RSACryptoServiceProvider();
			rsa.ImportSubjectPublicKeyInfo(x509Key, out _);
			return rsa;
		}
	}
}
