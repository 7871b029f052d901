using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CysaDex.srTaxFree
{
    [DebuggerStepThrough]
    [WebServiceBinding(Name = "TaxFreeServicePortBinding", Namespace = "http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService")]
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [DesignerCategory("code")]
    public class TaxFreeServiceImplService : SoapHttpClientProtocol
    {
        private const string ServiceNamespace = "http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService";

        private System.Threading.SendOrPostCallback TaxFreeSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback TaxFreeAnnulmentOperationCompleted;
        private System.Threading.SendOrPostCallback ContingencySubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback ForeignCertificationSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback DomesticCertificationSubmissionOperationCompleted;
        private System.Threading.SendOrPostCallback TaxFreeCommQueryOperationCompleted;
        private System.Threading.SendOrPostCallback TaxFreeSearchOperationCompleted;
        private System.Threading.SendOrPostCallback RefundQueryByRefundCompanyOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public TaxFreeServiceImplService()
        {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srTaxFree_TaxFreeServiceImplService;
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get { return base.Url; }
            set
            {
                if (this.IsLocalFileSystemWebService(base.Url)
                    && !this.useDefaultCredentialsSetExplicitly
                    && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get { return base.UseDefaultCredentials; }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event TaxFreeSubmissionCompletedEventHandler TaxFreeSubmissionCompleted;
        public event TaxFreeAnnulmentCompletedEventHandler TaxFreeAnnulmentCompleted;
        public event ContingencySubmissionCompletedEventHandler ContingencySubmissionCompleted;
        public event ForeignCertificationSubmissionCompletedEventHandler ForeignCertificationSubmissionCompleted;
        public event DomesticCertificationSubmissionCompletedEventHandler DomesticCertificationSubmissionCompleted;
        public event TaxFreeCommQueryCompletedEventHandler TaxFreeCommQueryCompleted;
        public event TaxFreeSearchCompletedEventHandler TaxFreeSearchCompleted;
        public event RefundQueryByRefundCompanyCompletedEventHandler RefundQueryByRefundCompanyCompleted;

        // 1.0 Serviço TaxFreeSubmission

        [SoapDocumentMethod(ServiceNamespace + "/TaxFreeSubmission", RequestElementName = "TaxFreeSubmissionRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeSubmission(
            [XmlElement(Form = XmlSchemaForm.Unqualified)] RequestHeaderType RequestHeader,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] TaxFreeCommType TaxFreeComm,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out TaxFreeCommRegistrationType TaxFreeCommRegistration)
        {
            object[] results = this.Invoke("TaxFreeSubmission", new object[] { RequestHeader, TaxFreeComm });
            TaxFreeCommRegistration = (TaxFreeCommRegistrationType)results[1];
            return (ReturnInfoType)results[0];
        }

        public void TaxFreeSubmissionAsync(RequestHeaderType RequestHeader, TaxFreeCommType TaxFreeComm)
        {
            this.TaxFreeSubmissionAsync(RequestHeader, TaxFreeComm, null);
        }

        public void TaxFreeSubmissionAsync(RequestHeaderType RequestHeader, TaxFreeCommType TaxFreeComm, object userState)
        {
            if (this.TaxFreeSubmissionOperationCompleted == null)
            {
                this.TaxFreeSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeSubmissionOperationCompleted);
            }
            this.InvokeAsync("TaxFreeSubmission", new object[] { RequestHeader, TaxFreeComm }, this.TaxFreeSubmissionOperationCompleted, userState);
        }

        private void OnTaxFreeSubmissionOperationCompleted(object arg)
        {
            if (this.TaxFreeSubmissionCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TaxFreeSubmissionCompleted(this, new TaxFreeSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 2.0 Serviço TaxFreeAnnulment

        [SoapDocumentMethod(ServiceNamespace + "/TaxFreeAnnulment", RequestElementName = "TaxFreeAnnulmentRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeAnnulment(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string TaxFreeCommCode,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out System.DateTime AnnulmentDateTime,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] [XmlIgnore] out bool AnnulmentDateTimeSpecified)
        {
            object[] results = this.Invoke("TaxFreeAnnulment", new object[] { RequesterTaxID, TaxFreeCommCode });
            AnnulmentDateTime = (System.DateTime)results[1];
            AnnulmentDateTimeSpecified = (bool)results[2];
            return (ReturnInfoType)results[0];
        }

        public void TaxFreeAnnulmentAsync(string RequesterTaxID, string TaxFreeCommCode)
        {
            this.TaxFreeAnnulmentAsync(RequesterTaxID, TaxFreeCommCode, null);
        }

        public void TaxFreeAnnulmentAsync(string RequesterTaxID, string TaxFreeCommCode, object userState)
        {
            if (this.TaxFreeAnnulmentOperationCompleted == null)
            {
                this.TaxFreeAnnulmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeAnnulmentOperationCompleted);
            }
            this.InvokeAsync("TaxFreeAnnulment", new object[] { RequesterTaxID, TaxFreeCommCode }, this.TaxFreeAnnulmentOperationCompleted, userState);
        }

        private void OnTaxFreeAnnulmentOperationCompleted(object arg)
        {
            if (this.TaxFreeAnnulmentCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TaxFreeAnnulmentCompleted(this, new TaxFreeAnnulmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 3.0 Serviço ContingencySubmission

        [SoapDocumentMethod(ServiceNamespace + "/ContingencySubmission", RequestElementName = "ContingencySubmissionRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType ContingencySubmission(
            [XmlElement(Form = XmlSchemaForm.Unqualified)] RequestHeaderType RequestHeader,
            [XmlElement("ContingencySubmission", Form = XmlSchemaForm.Unqualified)] ContingencySubmissionType ContingencySubmission1,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out System.DateTime RegistrationDateTime,
            [XmlIgnore] [XmlElement(Form = XmlSchemaForm.Unqualified)] out bool RegistrationDateTimeSpecified)
        {
            object[] results = this.Invoke("ContingencySubmission", new object[] { RequestHeader, ContingencySubmission1 });
            RegistrationDateTime = (System.DateTime)results[1];
            RegistrationDateTimeSpecified = (bool)results[2];
            return (ReturnInfoType)results[0];
        }

        public void ContingencySubmissionAsync(RequestHeaderType RequestHeader, ContingencySubmissionType ContingencySubmission1)
        {
            this.ContingencySubmissionAsync(RequestHeader, ContingencySubmission1, null);
        }

        public void ContingencySubmissionAsync(RequestHeaderType RequestHeader, ContingencySubmissionType ContingencySubmission1, object userState)
        {
            if (this.ContingencySubmissionOperationCompleted == null)
            {
                this.ContingencySubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContingencySubmissionOperationCompleted);
            }
            this.InvokeAsync("ContingencySubmission", new object[] { RequestHeader, ContingencySubmission1 }, this.ContingencySubmissionOperationCompleted, userState);
        }

        private void OnContingencySubmissionOperationCompleted(object arg)
        {
            if (this.ContingencySubmissionCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.ContingencySubmissionCompleted(this, new ContingencySubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 4.0 Serviço ForeignCertificationSubmission

        [SoapDocumentMethod(ServiceNamespace + "/ForeignCertificationSubmission", RequestElementName = "ForeignCertificationSubmissionRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType ForeignCertificationSubmission(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string TaxFreeCommCode,
            [XmlArrayItem("CertifiedInvoice", Form = XmlSchemaForm.Unqualified, IsNullable = false)] [XmlArray(Form = XmlSchemaForm.Unqualified)] CertifiedInvoiceType[] CertifiedInvoices,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] ForeignExportCertificateType Certification,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out System.DateTime CertificationRegistrationDateTime,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] [XmlIgnore] out bool CertificationRegistrationDateTimeSpecified)
        {
            object[] results = this.Invoke("ForeignCertificationSubmission", new object[] { RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification });
            CertificationRegistrationDateTime = (System.DateTime)results[1];
            CertificationRegistrationDateTimeSpecified = (bool)results[2];
            return (ReturnInfoType)results[0];
        }

        public void ForeignCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode,
                                    CertifiedInvoiceType[] CertifiedInvoices,
                                    ForeignExportCertificateType Certification)
        {
            this.ForeignCertificationSubmissionAsync(RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification, null);
        }

        public void ForeignCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode,
                                    CertifiedInvoiceType[] CertifiedInvoices,
                                    ForeignExportCertificateType Certification, object userState)
        {
            if (this.ForeignCertificationSubmissionOperationCompleted == null)
            {
                this.ForeignCertificationSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForeignCertificationSubmissionOperationCompleted);
            }
            this.InvokeAsync("ForeignCertificationSubmission", new object[] { RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification }, this.ForeignCertificationSubmissionOperationCompleted, userState);
        }

        private void OnForeignCertificationSubmissionOperationCompleted(object arg)
        {
            if (this.ForeignCertificationSubmissionCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.ForeignCertificationSubmissionCompleted(this, new ForeignCertificationSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 5.0 Serviço DomesticCertificationSubmission

        [SoapDocumentMethod(ServiceNamespace + "/DomesticCertificationSubmission", RequestElementName = "DomesticCertificationSubmissionRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType DomesticCertificationSubmission(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string TaxFreeCommCode,
            [XmlArrayItem("CertifiedInvoice", Form = XmlSchemaForm.Unqualified, IsNullable = false)] [XmlArray(Form = XmlSchemaForm.Unqualified)] CertifiedInvoiceType[] CertifiedInvoices,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] DomesticExportCertificateType Certification,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out System.DateTime CertificationRegistrationDateTime,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] [XmlIgnore] out bool CertificationRegistrationDateTimeSpecified)
        {
            object[] results = this.Invoke("DomesticCertificationSubmission", new object[] { RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification });
            CertificationRegistrationDateTime = (System.DateTime)results[1];
            CertificationRegistrationDateTimeSpecified = (bool)results[2];
            return (ReturnInfoType)results[0];
        }

        public void DomesticCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode,
                                    CertifiedInvoiceType[] CertifiedInvoices,
                                    DomesticExportCertificateType Certification)
        {
            this.DomesticCertificationSubmissionAsync(RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification, null);
        }

        public void DomesticCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode,
                                    CertifiedInvoiceType[] CertifiedInvoices,
                                    DomesticExportCertificateType Certification, object userState)
        {
            if (this.DomesticCertificationSubmissionOperationCompleted == null)
            {
                this.DomesticCertificationSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDomesticCertificationSubmissionOperationCompleted);
            }
            this.InvokeAsync("DomesticCertificationSubmission", new object[] { RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification }, this.DomesticCertificationSubmissionOperationCompleted, userState);
        }

        private void OnDomesticCertificationSubmissionOperationCompleted(object arg)
        {
            if (this.DomesticCertificationSubmissionCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.DomesticCertificationSubmissionCompleted(this, new DomesticCertificationSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 6.0 Serviço TaxFreeCommQuery

        [SoapDocumentMethod(ServiceNamespace + "/TaxFreeCommQuery", RequestElementName = "TaxFreeCommQueryRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeCommQuery(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string TaxFreeCommCode,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out System.DateTime RegistrationDateTime,
            [XmlIgnore] [XmlElement(Form = XmlSchemaForm.Unqualified)] out bool RegistrationDateTimeSpecified,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out string QRCodeContent,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out TaxFreeCommDetailType TaxFreeComm)
        {
            object[] results = this.Invoke("TaxFreeCommQuery", new object[] { RequesterTaxID, TaxFreeCommCode });
            RegistrationDateTime = (System.DateTime)results[1];
            RegistrationDateTimeSpecified = (bool)results[2];
            QRCodeContent = (string)results[3];
            TaxFreeComm = (TaxFreeCommDetailType)results[4];
            return (ReturnInfoType)results[0];
        }

        public void TaxFreeCommQueryAsync(string RequesterTaxID, string TaxFreeCommCode)
        {
            this.TaxFreeCommQueryAsync(RequesterTaxID, TaxFreeCommCode, null);
        }

        public void TaxFreeCommQueryAsync(string RequesterTaxID, string TaxFreeCommCode, object userState)
        {
            if (this.TaxFreeCommQueryOperationCompleted == null)
            {
                this.TaxFreeCommQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeCommQueryOperationCompleted);
            }
            this.InvokeAsync("TaxFreeCommQuery", new object[] { RequesterTaxID, TaxFreeCommCode }, this.TaxFreeCommQueryOperationCompleted, userState);
        }

        private void OnTaxFreeCommQueryOperationCompleted(object arg)
        {
            if (this.TaxFreeCommQueryCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TaxFreeCommQueryCompleted(this, new TaxFreeCommQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 7.0 Serviço TaxFreeSearch

        [SoapDocumentMethod(ServiceNamespace + "/TaxFreeSearch", RequestElementName = "TaxFreeSearchRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeSearch(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] TaxFreeSearchCriteriaType TaxFreeSearchCriteria,
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string ResultListStartIndex,
            [XmlArrayItem("TaxFreeComm", Form = XmlSchemaForm.Unqualified, IsNullable = false)] [XmlArray(Form = XmlSchemaForm.Unqualified)] out TaxFreeSearchResultType[] TaxFreeSearchResults)
        {
            object[] results = this.Invoke("TaxFreeSearch", new object[] { RequesterTaxID, TaxFreeSearchCriteria, ResultListStartIndex });
            TaxFreeSearchResults = (TaxFreeSearchResultType[])results[1];
            return (ReturnInfoType)results[0];
        }

        public void TaxFreeSearchAsync(string RequesterTaxID, TaxFreeSearchCriteriaType TaxFreeSearchCriteria, string ResultListStartIndex)
        {
            this.TaxFreeSearchAsync(RequesterTaxID, TaxFreeSearchCriteria, ResultListStartIndex, null);
        }

        public void TaxFreeSearchAsync(string RequesterTaxID, TaxFreeSearchCriteriaType TaxFreeSearchCriteria, string ResultListStartIndex, object userState)
        {
            if (this.TaxFreeSearchOperationCompleted == null)
            {
                this.TaxFreeSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeSearchOperationCompleted);
            }
            this.InvokeAsync("TaxFreeSearch", new object[] { RequesterTaxID, TaxFreeSearchCriteria, ResultListStartIndex }, this.TaxFreeSearchOperationCompleted, userState);
        }

        private void OnTaxFreeSearchOperationCompleted(object arg)
        {
            if (this.TaxFreeSearchCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.TaxFreeSearchCompleted(this, new TaxFreeSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        // 8.0 Serviço RefundQueryByRefundCompany

        [SoapDocumentMethod(ServiceNamespace + "/RefundQueryByRefundCompany", RequestElementName = "RefundQueryByRefundCompanyRequest", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ReturnInfo", Form = XmlSchemaForm.Unqualified)]
        public ReturnInfoType RefundQueryByRefundCompany(
            [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "integer")] string RequesterTaxID,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string TaxFreeCommCode,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out RefundQueryResultsType RefundQueryResults)
        {
            object[] results = this.Invoke("RefundQueryByRefundCompany", new object[] { RequesterTaxID, TaxFreeCommCode });
            RefundQueryResults = (RefundQueryResultsType)results[1];
            return (ReturnInfoType)results[0];
        }

        public void RefundQueryByRefundCompanyAsync(string RequesterTaxID, string TaxFreeCommCode)
        {
            this.RefundQueryByRefundCompanyAsync(RequesterTaxID, TaxFreeCommCode, null);
        }

        public void RefundQueryByRefundCompanyAsync(string RequesterTaxID, string TaxFreeCommCode, object userState)
        {
            if (this.RefundQueryByRefundCompanyOperationCompleted == null)
            {
                this.RefundQueryByRefundCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefundQueryByRefundCompanyOperationCompleted);
            }
            this.InvokeAsync("RefundQueryByRefundCompany", new object[] { RequesterTaxID, TaxFreeCommCode }, this.RefundQueryByRefundCompanyOperationCompleted, userState);
        }

        private void OnRefundQueryByRefundCompanyOperationCompleted(object arg)
        {
            if (this.RefundQueryByRefundCompanyCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.RefundQueryByRefundCompanyCompleted(this, new RefundQueryByRefundCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }
    }
}
