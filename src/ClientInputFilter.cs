/*
 * Client input filter that captures each incoming reply. When a log base name is set, it writes
 * the envelope XML to that name plus _received.xml, overwriting the previous reply. It then stores
 * the same XML in the owning ChangeSoapHeader's EnvelopeReceived and lets processing continue.
 */
using System;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Services3;
using System.Web.Services.Protocols;
using System.IO;

namespace CysaDex
{
	public class ClientInputFilter: SoapFilter
	{		
		private ChangeSoapHeader mBaseObject;
		private string mLogFileName = "";
			
		public ClientInputFilter(string LogFileName, ChangeSoapHeader baseObject)
		{	
			mLogFileName = LogFileName;
			mBaseObject = baseObject;
		}
		
		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{			
			if (mLogFileName.Trim().Length > 0)
			{
				File.WriteAllText(mLogFileName + "_received.xml", envelope.InnerXml);
			}
			
			mBaseObject.EnvelopeReceived = envelope.InnerXml;
			
			return SoapFilterResult.Continue;
		}
	}
}
