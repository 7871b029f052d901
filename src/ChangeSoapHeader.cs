/*
 * Plugs a custom client-side policy assertion into the WSE 3 filter pipeline. Each request for a
 * client output filter builds a new ClientOutputFilter. The constructor that built this object
 * decides whether that filter writes the single-user header or the two-user version 2 header. Both
 * client filters keep a reference back to this object and store the last sent and received
 * envelope XML in EnvelopeSent and EnvelopeReceived, so those properties reflect the most recent
 * call. DecFileName is copied into the output filter when it is created, so it must be set before
 * then. The service-side filters pass messages through unchanged.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CysaDex
{
    public class ChangeSoapHeader : PolicyAssertion
    {   
        /// <summary>
        /// Passed to the output filter, which gives it with the per-message key to
        /// cypherRequestKey; the Base64 result becomes the Nonce text.
        /// </summary>
        private X509Certificate2 mCert;
        private string mDecFileName = "";
        private string mEnvelopeSent;
        private string mEnvelopeReceived;

        public string DecFileName
        {
            get { return mDecFileName; }
            set { mDecFileName = value; }
        }
        
        public string EnvelopeSent
        {
            get { return mEnvelopeSent; }
            set { mEnvelopeSent = value; }
        }
        
        public string EnvelopeReceived
        {
            get { return mEnvelopeReceived; }
            set { mEnvelopeReceived = value; }
        }
        
        private string mUserName = "";
        private string mPassword = "";
        
        private string mTocUserName = "";
        private string mTocPassword = "";
        private bool mTocPlenosPoderes = false;
        
        /// <summary>
        /// Set only by the constructors: false for the single-credential one, true for the one
        /// taking a second user. It selects the output filter's header layout.
        /// </summary>
        private bool mUseV2Header = false;
        
        private string mLogFileName = "";
        
        public ChangeSoapHeader(X509Certificate2 encryptionCert, string UserName, string Password, string LogFileName)
        {            
            mCert = encryptionCert;
            mUserName = UserName;
            mPassword = Password;
            mUseV2Header = false;
            mLogFileName = LogFileName;
        }
        
        /// <summary>
        /// A blank tocUserName makes the filter omit the second Security block. A true
        /// tocPlenosPoderes reduces the first block to its Username.
        /// </summary>
        public ChangeSoapHeader(X509Certificate2 encryptionCert, 
            string sujPassUserName, string sujPassPassword, 
            string tocUserName, string tocPassword, bool tocPlenosPoderes, 
            string LogFileName)
        {            
            mCert = encryptionCert;
            mUserName = sujPassUserName;
            mPassword = sujPassPassword;
            
            mTocUserName = tocUserName;
            mTocPassword = tocPassword;
            mTocPlenosPoderes = tocPlenosPoderes;
            
            mUseV2Header = true;
            mLogFileName = LogFileName;
        }
        
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            ClientInputFilter filter = new ClientInputFilter(mLogFileName, this);
            return filter;
        }

        /// <summary>
        /// Credentials are encrypted inside the filter constructor, so each filter created here
        /// gets a new key, nonce and timestamp.
        /// </summary>
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            ClientOutputFilter filter;
            
            if (!mUseV2Header)
            {
                filter = new ClientOutputFilter(mCert, mUserName, mPassword, mLogFileName, this);
                filter.DecFileName = mDecFileName;
                return filter;
            }
            else
            {
                filter = new ClientOutputFilter(mCert, mUserName, mPassword, mTocUserName, mTocPassword, mTocPlenosPoderes, mLogFileName, this);
                
                filter.DecFileName = this.DecFileName;
                return filter;
            }
        }

        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return new ServiceInputFilter();
        }

        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return new ServiceOutputFilter();
        }

        /// <summary>
        /// Maps the element name consumed by ReadXml to this type, so a policy can name the
        /// assertion by it.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, Type>> GetExtensions()
        {
            return new KeyValuePair<string, Type>[] { new KeyValuePair<string, Type>("RemoveAddressingHeadersAssertion", GetType()) };
        }

        public override void ReadXml(XmlReader reader, IDictionary<string, Type> extensions)
        {
            reader.ReadStartElement("RemoveAddressingHeadersAssertion"); //empty element
        }
    }
}
