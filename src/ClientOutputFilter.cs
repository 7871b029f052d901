/*
 * Rewrites each outgoing client SOAP message. It can replace the body's single declaracao element
 * with a doubly Base64-encoded file, then clears the header and inserts WS-Security UsernameToken
 * blocks. All cryptography runs once in the constructors through wsUserNameTokenAux, so every
 * message sent through one instance carries the same Nonce, Created and Password values. The
 * version 2 constructor prepares two independent credential sets, and ProcessMessage decides which
 * of them to emit. Afterwards the envelope XML is logged, the first header block goes to
 * MainMod.LastAuthHeader, and the XML is stored in the owning ChangeSoapHeader.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3;
using System.Web.Services.Protocols;
using System.Xml;
using System.IO;

namespace CysaDex
{
	public class ClientOutputFilter: SoapFilter
	{

			private ChangeSoapHeader mBaseObject;
	
			private X509Certificate2 mCert;
		
			private string mDecFileName = "";
			public string DecFileName
			{
				get {
					return mDecFileName;
				}
				set { mDecFileName = value; }
			}
			
			private bool mUseV2Header = false;
			
			private string mUserName = "";
			private string mPassword = "";
			/// <summary>
			/// Base64 of what cypherRequestKey returns for the certificate and the session key; it
			/// is sent as the Nonce text.
			/// </summary>
			private string mNonce = "";
			/// <summary>
			/// The single-credential constructor stores the encrypted timestamp in Base64 here,
			/// while the version 2 constructor stores the plain timestamp text.
			/// </summary>
			private string mCreated = "";
			/// <summary>
			/// Only the version 2 constructor fills this; otherwise it stays empty.
			/// </summary>
			private string mDigest = "";
			
			/// <summary>
			/// When true and a second user is set, the first block keeps only its Username and
			/// drops Password, Nonce and Created.
			/// </summary>
			private bool mTocPlenosPoderes = false;
			
			private string mTocUserName = "";
			private string mTocPassword = "";
			private string mTocNonce = "";
			private string mTocCreated = "";
			private string mTocDigest = "";
			
			private string mLogFileName = "";
			
			public ClientOutputFilter(X509Certificate2 encryptionCert, string UserName, string Password, string LogFileName, ChangeSoapHeader baseObject)
			{
				mCert = encryptionCert;
				mUserName = UserName;
				mUseV2Header = false;
				
				string nowCreated = "";
				byte[] iv = null;
				byte[] tKey = null;
				byte[] eTicket = null;
				string txtPassword = "";
				byte[] enReqKey = null;
				string CReqKey = "";
				
				//Timestamps/created
				nowCreated = System.DateTime.UtcNow.ToString("yyyy<@>MM<@>ddTHH<§>mm<§>ss<$>fff") + "Z";
				// The format uses markers in place of '-', ':' and '.' and swaps them afterwards.
				// The result therefore has the shape yyyy-MM-ddTHH:mm:ss.fffZ with literal
				// separators, whatever time separator the current culture defines.
				nowCreated = nowCreated.Replace("<@>", "-");
				nowCreated = nowCreated.Replace("<§>", ":");
				nowCreated = nowCreated.Replace("<$>", ".");
				
				//password encryption
				tKey = wsUserNameTokenAux.generateAESKey(ref iv);
				// A blank or all-space password leaves the Password element empty. Otherwise the
				// untrimmed password is encrypted with the same key and iv that are later used for
				// Created.
				if (Password.Trim().Length > 0)
				{
					eTicket = wsUserNameTokenAux.cypherCredential(tKey, iv, Password);
					txtPassword = Convert.ToBase64String(eTicket);
				}
				
				//request key encryption
				enReqKey = wsUserNameTokenAux.cypherRequestKey(encryptionCert, tKey);
				CReqKey = Convert.ToBase64String(enReqKey);
				
				//created encription
				byte[] e_create =  wsUserNameTokenAux.cypherCredential(tKey, iv, nowCreated);
				// Here Created is sent encrypted and no digest is built, unlike in the version 2
				// constructor.
				mCreated = Convert.ToBase64String(e_create);
				
				mNonce = CReqKey;
				mPassword = txtPassword;
				mLogFileName = LogFileName;
				mBaseObject = baseObject;
			}
			
			public ClientOutputFilter(X509Certificate2 encryptionCert, string UserName, string Password, 
				string TocUserName, string TocPassword, bool TocPlenosPoderes,  
				string LogFileName, ChangeSoapHeader baseObject)
			{
				mCert = encryptionCert;
				mUserName = UserName;
				mTocUserName = TocUserName;
				
				mUseV2Header = true;
				
				mTocPlenosPoderes = TocPlenosPoderes;
				
				string nowCreated = "";
				byte[] iv = null;
				byte[] tKey = null;
				byte[] eTicket = null;
				string txtPassword = "";
				byte[] enReqKey = null;
				string CReqKey = "";
				byte[] digest = null;
				byte[] encryptedDigest = null;
				string digestInB64 = "";
				
				//Timestamps/created
				//First
				nowCreated = System.DateTime.UtcNow.ToString("yyyy<@>MM<@>ddTHH<§>mm<§>ss<$>fff") + "Z";
				nowCreated = nowCreated.Replace("<@>", "-");
				nowCreated = nowCreated.Replace("<§>", ":");
				nowCreated = nowCreated.Replace("<$>", ".");
				
				//password encryption
				tKey = wsUserNameTokenAux.generateAESKey(ref iv);
				if (Password.Trim().Length > 0)
				{
					eTicket = wsUserNameTokenAux.cypherCredential(tKey, iv, Password);
					txtPassword = Convert.ToBase64String(eTicket);
				}
				
				//request key encryption
				enReqKey = wsUserNameTokenAux.cypherRequestKey(encryptionCert, tKey);
				CReqKey = Convert.ToBase64String(enReqKey);
				
				//digest (pass + created)
				digest = wsUserNameTokenAux.buildPasswordDigest(tKey, nowCreated, Password);
				// The digest built from the key, the plain timestamp and the password is itself
				// encrypted with the same key and iv before Base64 encoding.
				encryptedDigest = wsUserNameTokenAux.cypherCredentialBuffer(tKey, iv, digest);
				digestInB64 = Convert.ToBase64String(encryptedDigest);
				
				mCreated = nowCreated;
				mNonce = CReqKey;
				mPassword = txtPassword;
				mDigest = digestInB64;
				
				//Second
				eTicket = null;
				tKey = null;
				txtPassword = "";
				enReqKey = null;
				CReqKey = "";
				iv = null;
				encryptedDigest = null;
				digest = null;
				digestInB64 = "";
				nowCreated = System.DateTime.UtcNow.ToString("yyyy<@>MM<@>ddTHH<§>mm<§>ss<$>fff") + "Z";
				nowCreated = nowCreated.Replace("<@>", "-");
				nowCreated = nowCreated.Replace("<§>", ":");
				nowCreated = nowCreated.Replace("<$>", ".");
				
				//password encryption
				tKey = wsUserNameTokenAux.generateAESKey(ref iv);
				// This second set is computed even when TocUserName is blank, although
				// ProcessMessage then never sends it.
				if (TocPassword.Trim().Length > 0)
				{
					eTicket = wsUserNameTokenAux.cypherCredential(tKey, iv, TocPassword);
					txtPassword = Convert.ToBase64String(eTicket);
				}
				
				//request key encryption
				enReqKey = wsUserNameTokenAux.cypherRequestKey(encryptionCert, tKey);
				CReqKey = Convert.ToBase64String(enReqKey);
				
				//digest (pass + created)
				digest = wsUserNameTokenAux.buildPasswordDigest(tKey, nowCreated, TocPassword);
				encryptedDigest = wsUserNameTokenAux.cypherCredentialBuffer(tKey, iv, digest);
				digestInB64 = Convert.ToBase64String(encryptedDigest);
				
				mTocCreated = nowCreated;
				mTocNonce = CReqKey;
				mTocPassword = txtPassword;
				mTocDigest = digestInB64;
				
				mLogFileName = LogFileName;
				mBaseObject = baseObject;
			}
			
			public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
			{
				// The replacement runs only when a file name is set and exactly one declaracao
				// element exists; zero or several matches leave the body unchanged.
				if (mDecFileName.Trim().Length > 0)
				{
					XmlNodeList decList = envelope.Body.GetElementsByTagName("declaracao");
					
					if (decList.Count == 1)
					{
						XmlNode newDec = decList[0];
						
						byte[] outFile = File.ReadAllBytes(mDecFileName);
						string eContent = Convert.ToBase64String(outFile);
						
						UTF8Encoding tIn = new UTF8Encoding();
						byte[] outContent = tIn.GetBytes(eContent);
						
						// The file is Base64-encoded twice: a 3-byte file gives 4 Base64
						// characters, whose 4 UTF-8 bytes become 8 characters here.
						string newDecInB64 = Convert.ToBase64String(outContent);						

						newDec.InnerText = newDecInB64;
						// A copy of the file's bytes is written beside it, with _send.zip appended
						// to its base name, replacing any earlier copy.
						File.WriteAllBytes(Path.GetDirectoryName(mDecFileName) + @"\"
							+ Path.GetFileNameWithoutExtension(mDecFileName) + "_send.zip", File.ReadAllBytes(mDecFileName));
					}
				}
				
				// Whatever the header already holds, such as addressing headers, is removed, so
				// only the Security blocks added below remain.
				envelope.Header.RemoveAll();
				
				if (!mUseV2Header)
				{
					// usernametoken
					XmlElement security = envelope.CreateElement("Security", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					envelope.Header.AppendChild(security);
				
					XmlElement usernameToken = envelope.CreateElement("UsernameToken", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					security.AppendChild(usernameToken);
					
					XmlElement username = envelope.CreateElement("Username", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					username.InnerText = mUserName;
					usernameToken.AppendChild(username);
					
					XmlElement password = envelope.CreateElement("Password", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					password.InnerText = mPassword;
					usernameToken.AppendChild(password);
					
					XmlElement nonce = envelope.CreateElement("Nonce", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					nonce.InnerText = mNonce;
					usernameToken.AppendChild(nonce);
					
					XmlElement created = envelope.CreateElement("Created", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					created.InnerText = mCreated;
					usernameToken.AppendChild(created);					
				}
				else
				{
					// Without a taxpayer user name (the accountant asks alone) only the accountant
					// block is sent.
					bool useSPA = mUserName.Length > 0;
					bool useTOC = false;
					bool useActorComplete = true;
					
					// With a second user set, plenos poderes makes the first block carry only its
					// Username, while the second block is always complete.
					if (mTocUserName.Length > 0)
					{
						useTOC = true;
						if (mTocPlenosPoderes)
						{
							useActorComplete = false;
						}
					}
					
					// If neither user name is set, no Security block is added and the header stays
					// empty, so its first child is null.
					if (useSPA == true)
					{
						v2BuildUserNameToken(envelope, @"http://at.pt/actor/SPA", useActorComplete, mUserName, mPassword, mNonce, mCreated, mDigest);
					}
					
					if (useTOC == true)
					{
						v2BuildUserNameToken(envelope, @"http://at.pt/actor/TOC", true, mTocUserName, mTocPassword, mTocNonce, mTocCreated, mTocDigest);
					}
				}
				
				// Stores only the first Security block, the taxpayer one in version 2 when it is sent.
				MainMod.LastAuthHeader = (XmlElement)envelope.Header.FirstChild;
				
				// A blank log name skips writing; otherwise each call overwrites the name plus
				// _sent.xml.
				if (mLogFileName.Trim().Length > 0)
				{
					File.WriteAllText(mLogFileName + "_sent.xml", envelope.InnerXml);
				}
				
				mBaseObject.EnvelopeSent = envelope.InnerXml;
				
				return Microsoft.Web.Services3.SoapFilterResult.Continue;
			}
			
			/// <summary>
			/// Appends one Security element that declares the at prefix. It gets a soap Actor
			/// attribute when Actor is non-empty, a Version attribute of 2 and a UsernameToken;
			/// with HeaderCompleto false the token holds only Username. Appending keeps call order,
			/// so the first call's block becomes Header.FirstChild.
			/// </summary>
			private void v2BuildUserNameToken(SoapEnvelope envelope, string Actor,
				bool HeaderCompleto, string UserName, string Password, string Nonce, string Created, string Digest)
			{
									
				// usernametoken
				XmlElement security = envelope.CreateElement("Security", "http://schemas.xmlsoap.org/ws/2002/12/secext");
				envelope.Header.AppendChild(security);
				
				security.SetAttribute("xmlns:at", @"http://at.pt/wsp/auth");
				
				if (Actor.Length > 0)
				{
					XmlAttribute soapActor = envelope.CreateAttribute("soap", "Actor", @"http://schemas.xmlsoap.org/soap/envelope/");
					soapActor.Value = Actor;
					security.Attributes.Append(soapActor);
				}
				
				XmlAttribute atVersion = envelope.CreateAttribute("at", "Version", @"http://at.pt/wsp/auth");
				atVersion.Value = "2";
				security.Attributes.Append(atVersion);
				
				XmlElement usernameToken = envelope.CreateElement("UsernameToken", "http://schemas.xmlsoap.org/ws/2002/12/secext");
				security.AppendChild(usernameToken);
				
				XmlElement username = envelope.CreateElement("Username", "http://schemas.xmlsoap.org/ws/2002/12/secext");
				username.InnerText = UserName;
				usernameToken.AppendChild(username);
				
				if (HeaderCompleto)
				{
					XmlElement password = envelope.CreateElement("Password", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					// Digest is an unqualified attribute on Password that carries the encrypted,
					// Base64-encoded digest next to the encrypted password text.
					XmlAttribute passwordDigest = envelope.CreateAttribute("Digest");
					passwordDigest.Value = Digest;
					password.InnerText = Password;
					password.Attributes.Append(passwordDigest);
					usernameToken.AppendChild(password);
					
					XmlElement nonce = envelope.CreateElement("Nonce", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					nonce.InnerText = Nonce;
					usernameToken.AppendChild(nonce);
					
					XmlElement created = envelope.CreateElement("Created", "http://schemas.xmlsoap.org/ws/2002/12/secext");
					created.InnerText = Created;
					usernameToken.AppendChild(created);
				}
			}		
	}
}
