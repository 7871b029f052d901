/*
 * Provides 128-bit Rijndael encryption helpers and a client that registers one invoice with a SOAP
 * service. The AES helpers share two public static fields for padding and cipher mode. Encrypting
 * and decrypting therefore only match when both run with the same settings, key and IV. A caller
 * uses cFacturas in order: Reset, then addResumoIva once for each document line, then
 * RegisterInvoice or RegisterInvoice_new. Lines with the same tax type, region, percentage and
 * exemption reason are merged into one WScResumoIva. RegisterInvoice_new turns those totals into
 * request lines, finds the certificates by serial number in the current user's stores, sends the
 * request with a Microsoft.Web.Services3 policy header, and reports the outcome in a WSCAtReturn.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;

namespace CysaDex
{
	public static class AESEncrypt
	{

		/// <summary>
		/// These are public and mutable. A value assigned here applies to every later call of every
		/// method below, so ciphertext only decrypts when the same padding and mode are in force on
		/// both sides.
		/// </summary>
		public static System.Security.Cryptography.PaddingMode PaddMode = System.Security.Cryptography.PaddingMode.PKCS7;
		public static System.Security.Cryptography.CipherMode CifMode = System.Security.Cryptography.CipherMode.ECB;

		// Generates an AES key, and an IV when IV is null; otherwise the IV is all zeros
		public static bool GetKeys(ref byte[] Key, ref byte[] IV)
		{

			// Any exception is rethrown, so the method either returns true or throws; it never
			// returns false.
			try
			{

				System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
				myRijndael.Mode = CifMode;
				// KeySize is set before GenerateKey, so the generated key is 128 / 8 = 16 bytes
				// long.
				myRijndael.KeySize = 128;
				myRijndael.Padding = PaddMode;

				myRijndael.GenerateKey();

				if (IV == null)
				{
					myRijndael.GenerateIV();
					IV = myRijndael.IV;
				}
				else
				{
					// With the default 128-bit block size this gives 128 / 8 = 16 bytes, the
					// length the IV setter on the next line requires.
					IV = new byte[myRijndael.BlockSize / 8];

					myRijndael.IV = IV;
				}
				// Key is written back through ref only after generation succeeded.
				Key = myRijndael.Key;
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The text flows through a StreamWriter (UTF-8 by default) into a CryptoStream and then
		/// into a MemoryStream. An empty string is rejected like null.
		/// </summary>
		public static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
		{
			// Check arguments.
			if (plainText == null || plainText.Length <= 0) throw new ArgumentNullException("plainText");
			if (Key == null || Key.Length <= 0) throw new ArgumentNullException("Key");
			if (IV == null || IV.Length <= 0) throw new ArgumentNullException("Key");
			byte[] encrypted;

			// Create an Aes class object
			using (System.Security.Cryptography.RijndaelManaged aesAlg = new System.Security.Cryptography.RijndaelManaged())
			{
				aesAlg.Key = Key;
				aesAlg.IV = IV;
				aesAlg.Padding = PaddMode;
				aesAlg.Mode = CifMode;

				// Create an encryptor to perform the stream transform.
				System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

				// Create the streams used for encryption.
				using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
				{
					using (System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
					{
						using (System.IO.StreamWriter swEncrypt = new System.IO.StreamWriter(csEncrypt))
						{
							//Write all data to the stream.
							swEncrypt.Write(plainText);
						}
						// This runs after the writer's using block has closed the writer and the
						// CryptoStream under it, which writes the final padded block. With PKCS7
						// and 16-byte blocks, 5 bytes of text become 16 bytes of ciphertext, and
						// exactly 16 bytes become 32. Reading the MemoryStream after it is closed
						// is allowed by ToArray.
						encrypted = msEncrypt.ToArray();
					}
				}
			}

			// Return the encrypted bytes from the memory stream.
			return encrypted;

		}

		/// <summary>
		/// This reverses EncryptStringToBytes: the bytes are read through a decrypting CryptoStream
		/// and a StreamReader. Padding is checked and removed while ReadToEnd runs, so a mismatched
		/// key, mode or padding can surface as an exception there rather than earlier.
		/// </summary>
		public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
		{
			// Check arguments.
			if (cipherText == null || cipherText.Length <= 0) throw new ArgumentNullException("cipherText");
			if (Key == null || Key.Length <= 0) throw new ArgumentNullException("Key");
			if (IV == null || IV.Length <= 0) throw new ArgumentNullException("Key");

			// Declare the string used to hold the decrypted text.
			string plaintext = null;

			// Create an Aes object with the specified key and IV.
			using (System.Security.Cryptography.RijndaelManaged aesAlg = new System.Security.Cryptography.RijndaelManaged())
			{
				aesAlg.Key = Key;
				aesAlg.IV = IV;
				aesAlg.Padding = PaddMode;
				aesAlg.Mode = CifMode;

				// Create a decryptor to perform the stream transform.
				System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV
				);
				// Create the streams used for decryption.
				using (System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(cipherText))
				{
					using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
					{
						using (System.IO.StreamReader srDecrypt = new System.IO.StreamReader(csDecrypt))
						{
							// Read the decrypted bytes from the decrypting stream
							// and place them in a string.
							plaintext = srDecrypt.ReadToEnd();
						}
					}
				}
			}

			return plaintext;
		}

		// Encrypt an array of bytes (when there are unicode conversion operations, which corrupt the stream)
		public static byte[] EncryptByteArray(byte[] Key, byte[] IV, byte[] buffer)
		{
			// Check arguments.
			if (Key == null || Key.Length <= 0) throw new ArgumentNullException("Key");
			if (IV == null || IV.Length <= 0) throw new ArgumentNullException("Key");

			byte[] encrypted;

			// Create an Aes object with the specified key and IV.
			using (System.Security.Cryptography.RijndaelManaged aesAlg = new System.Security.Cryptography.RijndaelManaged())
			{
				aesAlg.Key = Key;
				aesAlg.IV = IV;
				aesAlg.Padding = PaddMode;
				aesAlg.Mode = CifMode;

				// Create an encryptor to perform the stream transform.
				System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV
				);
				// Create the streams used for encryption.
				using (System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream())
				{
					using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
					{
						// Write the bytes through the encrypting stream
						// and take the encrypted result.
						csDecrypt.Write(buffer, 0, buffer.Length);
						// The CryptoStream is still open when ToArray runs on the next line.
						// Flushing the final block here is what adds the PKCS7 padding, for
						// example turning a 20-byte buffer into 32 bytes. Without it the last
						// block would be missing from the result.
						csDecrypt.FlushFinalBlock();
						encrypted = msDecrypt.ToArray();
					}
				}
			}

			return encrypted;
		}

	}



	/// <summary>
	/// Holds the outcome of one registration. Code is 0 and Description is empty at construction.
	/// RegisterInvoice_new sets Code to the service's return code, or to -1 with the exception
	/// message when the call throws. The envelope strings stay null until assigned.
	/// </summary>
	public class WSCAtReturn
	{
		private int mcode;
		private string mdesc;
		private string msent;
		private string mreceived;

		public WSCAtReturn()
		{
			mcode = 0;
			mdesc = "";
		}

		public int Code
		{
			get { return mcode; }
			set { mcode = value; }
		}
		public string Description
		{
			get { return mdesc; }
			set { mdesc = value; }
		}
		public string EnvelopeSent
		{
			get { return msent; }
			set { msent = value; }
		}
		public string EnvelopeReceived
		{
			get { return mreceived; }
			set { mreceived = value; }
		}
	}




	/// <summary>
	/// Holds the accumulated amounts for one combination of tax type, region, percentage and
	/// exemption reason. RegisterInvoice_new sends ValorIliq minus ValorDesc as the line amount and
	/// adds ValorIva to the tax payable.
	/// </summary>
	public class WScResumoIva
	{

		private decimal mValorIliq;
		private decimal mValorDesc;
		private decimal mValorIva;
		private string mTaxType;
		private string mTaxCountryRegion;
		private decimal mTaxPercentage;
		private string mTaxExemptionReason;

		public decimal ValorIliq
		{
			get { return mValorIliq; }
			set { mValorIliq = value; }
		}

		public decimal ValorDesc
		{
			get { return mValorDesc; }
			set { mValorDesc = value; }
		}

		public decimal ValorIva
		{
			get { return mValorIva; }
			set { mValorIva = value; }
		}

		public string TaxType
		{
			get { return mTaxType; }
			set { mTaxType = value; }
		}

		public string TaxCountryRegion
		{
			get { return mTaxCountryRegion; }
			set { mTaxCountryRegion = value; }
		}

		public decimal TaxPercentage
		{
			get { return mTaxPercentage; }
			set { mTaxPercentage = value; }
		}

		public string TaxExemptionReason
		{
			get { return mTaxExemptionReason; }
			set { mTaxExemptionReason = value; }
		}

		/// <summary>
		/// Strings start empty rather than null; RegisterInvoice_new calls Trim on
		/// TaxExemptionReason.
		/// </summary>
		public WScResumoIva()
		{
			mValorIliq = 0;
			mValorDesc = 0;
			mValorIva = 0;
			mTaxType = "";
			mTaxCountryRegion = "";
			mTaxPercentage = 0;
			mTaxExemptionReason = "";
		}

		public WScResumoIva(decimal iValorIliq, decimal iValorDesc, decimal iValorIva, string iTaxType, string iTaxCountryRegion, decimal iTaxPercentage, string iTaxExemptionReason)
		{
			mValorIliq = iValorIliq;
			mValorDesc = iValorDesc;
			mValorIva = iValorIva;
			mTaxType = iTaxType;
			mTaxCountryRegion = iTaxCountryRegion;
			mTaxPercentage = iTaxPercentage;
			mTaxExemptionReason = iTaxExemptionReason;
		}
	}









	/// <summary>
	/// RegisterInvoice builds the document number as "TipoMov Year/NumDoc", taking the year from
	/// DataDoc's first four characters. For example, TipoMov "FT A", NumDoc "15" and a date
	/// beginning with year Y give "FT A Y/15", which is passed to RegisterInvoice_new as numDocAT.
	/// </summary>
	public class cFacturas
	{

		// List of tax rate totals
		private List<WScResumoIva> mresiva = new List<WScResumoIva>();

		// Reset
		public void Reset()
		{
			// Sending an invoice does not clear the list, so without Reset a second document would
			// carry the totals of the first one as well.
			this.mresiva = new List<WScResumoIva>();
		}

		// set server certificate validation callback
		private void setServicePointManager()
		{
			// accept only valid server certificates
			ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
			{
				// The callback is process-wide. Returning false for any chain, name or
				// availability error makes the TLS handshake fail.
				return error == SslPolicyErrors.None;
			};
		}

		// Add resumo iva
		public void addResumoIva(double ValorIliq, double ValorDesc, double ValorIva, string TaxType, string TaxCountryRegion, double TaxPercentage, string TaxExemptionReason)
		{

			// A line is merged only when all four keys match exactly. For example, two calls with
			// the same type, region, percentage 23 and empty reason, with ValorIliq 100 and 50,
			// leave one entry with ValorIliq 150.
			bool lexiste = false;

			// check if tax rate already in list
			foreach (WScResumoIva tiva in mresiva)
			{
				if (tiva.TaxType == TaxType)
				{
					if (tiva.TaxCountryRegion == TaxCountryRegion)
					{
						// The double is converted to decimal before comparing. Convert.ToDecimal
						// keeps at most 15 significant digits, so percentages that differ only
						// beyond that compare equal.
						if (tiva.TaxPercentage == Convert.ToDecimal(TaxPercentage))
						{
							if (tiva.TaxExemptionReason == TaxExemptionReason)
							{
								tiva.ValorIliq += Convert.ToDecimal(ValorIliq);
								tiva.ValorDesc += Convert.ToDecimal(ValorDesc);
								tiva.ValorIva += Convert.ToDecimal(ValorIva);
								lexiste = true;
								break;
							}
						}
					}
				}
			}

			// add in list if not found
			if (!lexiste)
			{
				// New entries are appended, and this order becomes the order of request lines.
				mresiva.Add(new WScResumoIva(Convert.ToDecimal(ValorIliq), Convert.ToDecimal(ValorDesc), Convert.ToDecimal(ValorIva), TaxType, TaxCountryRegion, Convert.ToDecimal(TaxPercentage), TaxExemptionReason));
			}

		}

		// Register Invoice
		public WSCAtReturn RegisterInvoice(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string TipoMov, string NumDoc, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor)
		{
			// Call new method witch Prefeixed Document Number
			return this.RegisterInvoice_new(Testes, ClientCertSN, ATCertSN, UtilizadorApp, PasswordServico, InvoiceStatus, TipoDocSaft, string.Format("{0} {1}/{2}", TipoMov, DataDoc.Substring(0, 4), NumDoc), DataDoc, NifEmitente, NifConsumidor, TotalDoc, PaisConsumidor);
		}

		// Register Invoice (with NumDocAT)
		public WSCAtReturn RegisterInvoice_new(bool Testes, string ClientCertSN, string ATCertSN, string UtilizadorApp, string PasswordServico, string InvoiceStatus, string TipoDocSaft, string numDocAT, string DataDoc, string NifEmitente, string NifConsumidor, double TotalDoc, string PaisConsumidor)
		{

			WSCAtReturn cr = new WSCAtReturn();

			// Prepare web service address URL
			string lurl = "";
			// The two endpoints differ only in port.
			if (Testes)
			{
				lurl = @"https://servicos.portaldasfinancas.gov.pt:700/fews/faturas";
			}
			else
			{
				lurl = @"https://servicos.portaldasfinancas.gov.pt:400/fews/faturas";
			}

			// Location of TrustStore
			X509Store storeCACerts = new X509Store(StoreName.TrustedPeople, StoreLocation.CurrentUser);
			storeCACerts.Open(OpenFlags.ReadOnly);
			X509Certificate2 certCAfromStore = null;
			foreach (X509Certificate2 cert in storeCACerts.Certificates)
			{
				// SerialNumber is a hex string and the comparison is case-sensitive. If nothing
				// matches, certCAfromStore stays null and is still passed to ChangeSoapHeader.
				if (cert.SerialNumber == ATCertSN)
				{
					certCAfromStore = cert;
					break;
				}
			}
			storeCACerts.Close();

			// Location of Client Certificate
			X509Certificate2 certClientFromStore = null;
			storeCACerts = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			storeCACerts.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 cert in storeCACerts.Certificates)
			{
				if (cert.SerialNumber == ClientCertSN)
				{
					certClientFromStore = cert;
					break;
				}
			}

			// Invoice type
			string TipoMov = "";
			// If TipoDocSaft matches none of the branches below, the type stays DC and TipoMov
			// stays empty. In that case neither branch at the request lines sets ItemElementName.
			CysaDex.srFaturas.InvoiceType tinvtype = CysaDex.srFaturas.InvoiceType.DC;

			if (TipoDocSaft.Equals("FT"))
			{
				TipoMov = "C";
				tinvtype = CysaDex.srFaturas.InvoiceType.FT;
			}
			else if (TipoDocSaft.Equals("FS"))
			{
				TipoMov = "C";
				tinvtype = CysaDex.srFaturas.InvoiceType.FS;
			}
			else if (TipoDocSaft.Equals("FR"))
			{
				TipoMov = "C";
				tinvtype = CysaDex.srFaturas.InvoiceType.FR;
			}
			else if (TipoDocSaft.Equals("NC"))
			{
				// NC is the only type sent as a debit amount; the other four listed types are sent
				// as credit amounts.
				TipoMov = "D";
				tinvtype = CysaDex.srFaturas.InvoiceType.NC;
			}
			else if (TipoDocSaft.Equals("ND"))
			{
				TipoMov = "C";
				tinvtype = CysaDex.srFaturas.InvoiceType.ND;
			}


			//// WebService, with certificates
			CysaDex.srFaturas.faturasWse lfat = new CysaDex.srFaturas.faturasWse();

			// Set service address
			lfat.Url = lurl;

			// create authentication with header
			string login = String.Format("{0}/{1}", NifEmitente, UtilizadorApp);
			Microsoft.Web.Services3.Design.Policy apolicy = new Microsoft.Web.Services3.Design.Policy();
			// lheader is kept in a variable because the envelopes it records are read back after
			// the call. The login joins tax number and user, so "X" and "1" give "X/1".
			ChangeSoapHeader lheader = new ChangeSoapHeader(certCAfromStore, login, PasswordServico, "");
			apolicy.Assertions.Add(lheader);
			lfat.SetPolicy(apolicy);

			// Add Certificate
			lfat.ClientCertificates.Add(certClientFromStore);

			// Request message
			CysaDex.srFaturas.RegisterInvoiceType request = new CysaDex.srFaturas.RegisterInvoiceType();

			// Document lines with values and IVA (VAT)
			request.Line = new CysaDex.srFaturas.RegisterInvoiceTypeLine[mresiva.Count];

			// Starting at -1 and incrementing first makes the first line index 0. The array was
			// sized to mresiva.Count, so every entry gets exactly one slot, and an empty list
			// sends no lines with both totals at 0.
			int numiva = -1;
			double docNetTotal = 0;
			double docTax = 0;
			foreach (WScResumoIva iva in mresiva)
			{
				numiva++;
				request.Line[numiva] = new CysaDex.srFaturas.RegisterInvoiceTypeLine();

				// The line amount is net of discount, so ValorIliq 100 with ValorDesc 10 sends 90.
				request.Line[numiva].Item = iva.ValorIliq - iva.ValorDesc;
				if (TipoMov.Equals("C"))
				{
					request.Line[numiva].ItemElementName = CysaDex.srFaturas.ItemChoiceType.CreditAmount;
				}
				else if (TipoMov.Equals("D"))
				{
					request.Line[numiva].ItemElementName = CysaDex.srFaturas.ItemChoiceType.DebitAmount;
				}
				request.Line[numiva].Tax = new CysaDex.srFaturas.Tax();
				request.Line[numiva].Tax.TaxCountryRegion = iva.TaxCountryRegion;
				request.Line[numiva].Tax.TaxPercentage = iva.TaxPercentage;
				request.Line[numiva].Tax.TaxType = iva.TaxType;

				// A reason that is empty or only whitespace is left out of the line.
				if (iva.TaxExemptionReason.Trim().Length > 0)
				{
					request.Line[numiva].TaxExemptionReason = iva.TaxExemptionReason;
				}

				// increment net total and iva in documen
				docNetTotal += (double)request.Line[numiva].Item;
				docTax += (double)iva.ValorIva;
			}

			// InvoiceTotals
			request.DocumentTotals = new CysaDex.srFaturas.RegisterInvoiceTypeDocumentTotals();
			// GrossTotal is the caller's TotalDoc as given. NetTotal and TaxPayable are summed
			// from the lines, so lines of 90 and 50 with VAT 20.7 and 3 give 140 and 23.7.
			request.DocumentTotals.GrossTotal = (decimal)TotalDoc;
			request.DocumentTotals.NetTotal = (decimal)docNetTotal;
			request.DocumentTotals.TaxPayable = (decimal)docTax;

			// Invoice identification
			request.InvoiceNo = numDocAT;
			// DataDoc is read by fixed positions: year from characters 0 to 3, month from 5 to 6,
			// day from 8 to 9. Any separator works, but a shorter or non-numeric string throws
			// here, outside the try below.
			request.InvoiceDate = new DateTime(int.Parse(DataDoc.Substring(0, 4)), int.Parse(DataDoc.Substring(5, 2)), int.Parse(DataDoc.Substring(8, 2)));
			// Only "A" maps to status A; every other value, null included, becomes N.
			request.InvoiceStatus = InvoiceStatus == "A" ? CysaDex.srFaturas.InvoiceStatus.A : CysaDex.srFaturas.InvoiceStatus.N;
			// The serializer writes InvoiceStatus only when this companion flag is true.
			request.InvoiceStatusSpecified = true;
			request.TaxRegistrationNumber = NifEmitente;

			//// <invoiceType>FT</invoiceType>
			request.InvoiceType = tinvtype;

			// Is consumer foreign from PT
			if (PaisConsumidor.Equals("PT"))
			{
				request.Item = NifConsumidor;
			}
			else
			{
				CysaDex.srFaturas.InternationalCustomerTaxID lfiscalid = new CysaDex.srFaturas.InternationalCustomerTaxID();
				lfiscalid.TaxIDCountry = PaisConsumidor;
				lfiscalid.TaxIDNumber = NifConsumidor;
				request.Item = lfiscalid;
			}

			// send the request
			CysaDex.srFaturas.RegisterInvoiceResponseType response = null;
			// Only the service call is guarded. Exceptions from certificate lookup or request
			// building reach the caller instead of producing Code -1.
			try
			{
				response = lfat.RegisterInvoice(request);
				cr.Code = response.ReturnCode;
				cr.Description = response.ReturnMessage;
			}
			catch (Exception ex)
			{
				cr.Code = -1;
				cr.Description = ex.Message;
			}
			// The envelopes are copied after the try, so they are returned on both success and
			// failure.
			cr.EnvelopeSent = lheader.EnvelopeSent;
			cr.EnvelopeReceived = lheader.EnvelopeReceived;
			return cr;
		} // Register Invoice

	} // Class cFacturas

} // Namespace
