using System;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CysaDex
{
	/// <summary>
	/// Cryptographic pieces of the AT UsernameToken: AES key per token, encrypted credentials,
	/// the AES key encrypted for AT (Nonce) and the password digest of the version 2 header.
	/// </summary>
	public static class wsUserNameTokenAux
	{
		// Fresh AES-128 key per token; returns the key and puts the IV in iv
		public static byte[] generateAESKey(ref byte[] iv)
		{
			byte[] tKey = null;
			iv = null;
			AESEncrypt.GetKeys(ref tKey, ref iv);
			return tKey;
		}

		// Encrypts a text (password, created) with the AES key
		public static byte[] cypherCredential(byte[] tKey, byte[] iv, string value)
		{
			return AESEncrypt.EncryptStringToBytes(value, tKey, iv);
		}

		// Encrypts a byte buffer (digest) with the AES key
		public static byte[] cypherCredentialBuffer(byte[] tKey, byte[] iv, byte[] buffer)
		{
			return AESEncrypt.EncryptByteArray(tKey, iv, buffer);
		}

		// Encrypts the AES key with the AT certificate's public key (RSA PKCS#1 v1.5): the Nonce
		public static byte[] cypherRequestKey(X509Certificate2 cert, byte[] tKey)
		{
			using (RSA rsa = cert.GetRSAPublicKey())
			{
				return rsa.Encrypt(tKey, RSAEncryptionPadding.Pkcs1);
			}
		}

		// SHA-1 over nonce (the AES key), created and password
		public static byte[] buildPasswordDigest(byte[] tKey, string created, string password)
		{
			byte[] bCreated = Encoding.UTF8.GetBytes(created);
			byte[] bPassword = Encoding.UTF8.GetBytes(password);
			byte[] all = new byte[tKey.Length + bCreated.Length + bPassword.Length];
			Buffer.BlockCopy(tKey, 0, all, 0, tKey.Length);
			Buffer.BlockCopy(bCreated, 0, all, tKey.Length, bCreated.Length);
			Buffer.BlockCopy(bPassword, 0, all, tKey.Length + bCreated.Length, bPassword.Length);
			using (SHA1 sha = SHA1.Create())
			{
				return sha.ComputeHash(all);
			}
		}
	}
}
