// Stand-in for AT's web services (which can't be reached from here): checks the encrypted UsernameToken
// header the library writes, with the AT certificate's private key and the users file (data/users.txt).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace ATWebServices
{
	public class ATAuth
	{
		public const string SecNs = "http://schemas.xmlsoap.org/ws/2002/12/secext";
		public const string AtNs = "http://at.pt/wsp/auth";
		public const string ActorSPA = "http://at.pt/actor/SPA";
		public const string ActorTOC = "http://at.pt/actor/TOC";
		// Created further than this from the stand-in's clock is refused
		static readonly TimeSpan CreatedWindow = TimeSpan.FromMinutes(15);

		readonly RSA mAtKey;
		readonly string mUsersFile;

		public ATAuth(X509Certificate2 atCert, string usersFile)
		{
			mAtKey = atCert.GetRSAPrivateKey();
			mUsersFile = usersFile;
		}

		static SoapFaultException Invalid(string why)
		{
			return new SoapFaultException("soap:Client", "Autenticação inválida: " + why);
		}

		// Authenticated user per actor ("SPA", "TOC"), and the header version; faults when any block fails
		public Dictionary<string, string> Check(XmlDocument envelope, out int version)
		{
			XmlElement header = (XmlElement)envelope.DocumentElement.GetElementsByTagName("Header", ATService.SoapNs).Cast<XmlNode>().FirstOrDefault();
			List<XmlElement> blocks = header == null ? new List<XmlElement>()
				: header.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Security" && e.NamespaceURI == SecNs).ToList();
			if (blocks.Count == 0) throw Invalid("cabeçalho de segurança em falta.");

			version = blocks[0].GetAttribute("Version", AtNs) == "2" ? 2 : 1;
			Dictionary<string, string> users = new Dictionary<string, string>();
			Dictionary<string, string> passwords = ReadUsers();
			bool spaNameOnly = false;
			foreach (XmlElement sec in blocks)
			{
				string actor = "SPA";
				if (version == 2)
				{
					string a = sec.GetAttribute("Actor", ATService.SoapNs);
					if (a == ActorTOC) actor = "TOC";
					else if (a != ActorSPA) throw Invalid("actor desconhecido '" + a + "'.");
				}
				if (users.ContainsKey(actor)) throw Invalid("bloco " + actor + " repetido.");
				XmlElement token = Child(sec, "UsernameToken");
				string user = Child(token, "Username")?.InnerText ?? "";
				if (user.Length == 0) throw Invalid("utilizador em falta.");
				XmlElement nonce = Child(token, "Nonce");
				if (nonce == null && version == 2 && actor == "SPA")
				{
					// Taxpayer named only: valid when the accountant (full powers) authenticates
					spaNameOnly = true;
					users[actor] = user;
					continue;
				}
				if (nonce == null) throw Invalid("Nonce em falta.");
				users[actor] = CheckToken(token, version, user, nonce, passwords);
			}
			if (spaNameOnly && !users.ContainsKey("TOC"))
				throw Invalid("contribuinte sem senha e sem TOC.");
			return users;
		}

		string CheckToken(XmlElement token, int version, string user, XmlElement nonce, Dictionary<string, string> passwords)
		{
			byte[] aesKey;
			try { aesKey = mAtKey.Decrypt(Convert.FromBase64String(nonce.InnerText), RSAEncryptionPadding.Pkcs1); }
			catch (Exception) { throw Invalid("Nonce não decifrável com a chave da AT."); }
			XmlElement pwdEl = Child(token, "Password");
			string created = Child(token, "Created")?.InnerText ?? "";
			string password;
			try
			{
				password = pwdEl == null || pwdEl.InnerText.Length == 0 ? "" : Encoding.UTF8.GetString(Aes(aesKey, pwdEl.InnerText));
				if (version == 1) created = Encoding.UTF8.GetString(Aes(aesKey, created));
			}
			catch (Exception) { throw Invalid("credenciais não decifráveis."); }

			DateTime when;
			if (!DateTime.TryParse(created, System.Globalization.CultureInfo.InvariantCulture,
				System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out when)
				|| (when - DateTime.UtcNow).Duration() > CreatedWindow)
				throw Invalid("Created inválido ou fora do prazo.");

			if (version == 2)
			{
				string digest = pwdEl == null ? "" : pwdEl.GetAttribute("Digest");
				byte[] expected;
				using (SHA1 sha = SHA1.Create())
					expected = sha.ComputeHash(aesKey.Concat(Encoding.UTF8.GetBytes(created)).Concat(Encoding.UTF8.GetBytes(password)).ToArray());
				byte[] got;
				try { got = Aes(aesKey, digest); }
				catch (Exception) { got = null; }
				if (got == null || !got.SequenceEqual(expected)) throw Invalid("Digest não confere.");
			}

			string known;
			if (!passwords.TryGetValue(user, out known) || known != password)
				throw Invalid("utilizador ou senha incorretos (" + user + ").");
			return user;
		}

		static XmlElement Child(XmlElement parent, string localName)
		{
			return parent?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName && e.NamespaceURI == SecNs);
		}

		// AES-ECB/PKCS7 decryption of base64 text
		static byte[] Aes(byte[] key, string base64)
		{
			using (RijndaelManaged aes = new RijndaelManaged { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
			using (ICryptoTransform dec = aes.CreateDecryptor())
			{
				byte[] data = Convert.FromBase64String(base64);
				return dec.TransformFinalBlock(data, 0, data.Length);
			}
		}

		// users.txt: "user password" per line, lines starting with '#' are comments; read on each request
		Dictionary<string, string> ReadUsers()
		{
			Dictionary<string, string> users = new Dictionary<string, string>();
			if (!File.Exists(mUsersFile)) return users;
			foreach (string raw in File.ReadAllLines(mUsersFile))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
				users[parts[0]] = parts.Length > 1 ? parts[1].Trim() : "";
			}
			return users;
		}
	}
}
