#pragma warning disable 1591

namespace CysaDex.srTaxFree {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="TaxFreeServicePortBinding", Namespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public class TaxFreeServiceImplServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback TaxFreeSubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxFreeAnnulmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ContingencySubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForeignCertificationSubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DomesticCertificationSubmissionOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxFreeCommQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback TaxFreeSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefundQueryByRefundCompanyOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public TaxFreeServiceImplServiceWse()
        {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srTaxFree_TaxFreeServiceImplService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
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
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/TaxFreeSubmis" +
            "sion", RequestElementName="TaxFreeSubmissionRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeSubmission([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RequestHeaderType RequestHeader, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] TaxFreeCommType TaxFreeComm, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out TaxFreeCommRegistrationType TaxFreeCommRegistration) {
            object[] results = this.Invoke("TaxFreeSubmission", new object[] {
                        RequestHeader,
                        TaxFreeComm});
            TaxFreeCommRegistration = ((TaxFreeCommRegistrationType)(results[1]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void TaxFreeSubmissionAsync(RequestHeaderType RequestHeader, TaxFreeCommType TaxFreeComm) {
            this.TaxFreeSubmissionAsync(RequestHeader, TaxFreeComm, null);
        }
        
        public void TaxFreeSubmissionAsync(RequestHeaderType RequestHeader, TaxFreeCommType TaxFreeComm, object userState) {
            if ((this.TaxFreeSubmissionOperationCompleted == null)) {
                this.TaxFreeSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeSubmissionOperationCompleted);
            }
            this.InvokeAsync("TaxFreeSubmission", new object[] {
                        RequestHeader,
                        TaxFreeComm}, this.TaxFreeSubmissionOperationCompleted, userState);
        }
        
        private void OnTaxFreeSubmissionOperationCompleted(object arg) {
            if ((this.TaxFreeSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxFreeSubmissionCompleted(this, new TaxFreeSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/TaxFreeAnnulme" +
            "nt", RequestElementName="TaxFreeAnnulmentRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeAnnulment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TaxFreeCommCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime AnnulmentDateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool AnnulmentDateTimeSpecified) {
            object[] results = this.Invoke("TaxFreeAnnulment", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode});
            AnnulmentDateTime = ((System.DateTime)(results[1]));
            AnnulmentDateTimeSpecified = ((bool)(results[2]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void TaxFreeAnnulmentAsync(string RequesterTaxID, string TaxFreeCommCode) {
            this.TaxFreeAnnulmentAsync(RequesterTaxID, TaxFreeCommCode, null);
        }
        
        public void TaxFreeAnnulmentAsync(string RequesterTaxID, string TaxFreeCommCode, object userState) {
            if ((this.TaxFreeAnnulmentOperationCompleted == null)) {
                this.TaxFreeAnnulmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeAnnulmentOperationCompleted);
            }
            this.InvokeAsync("TaxFreeAnnulment", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode}, this.TaxFreeAnnulmentOperationCompleted, userState);
        }
        
        private void OnTaxFreeAnnulmentOperationCompleted(object arg) {
            if ((this.TaxFreeAnnulmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxFreeAnnulmentCompleted(this, new TaxFreeAnnulmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/ContingencyS" +
            "ubmission", RequestElementName="ContingencySubmissionRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType ContingencySubmission([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] RequestHeaderType RequestHeader, [System.Xml.Serialization.XmlElementAttribute("ContingencySubmission", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ContingencySubmissionType ContingencySubmission1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime RegistrationDateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RegistrationDateTimeSpecified) {
            object[] results = this.Invoke("ContingencySubmission", new object[] {
                        RequestHeader,
                        ContingencySubmission1});
            RegistrationDateTime = ((System.DateTime)(results[1]));
            RegistrationDateTimeSpecified = ((bool)(results[2]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void ContingencySubmissionAsync(RequestHeaderType RequestHeader, ContingencySubmissionType ContingencySubmission1) {
            this.ContingencySubmissionAsync(RequestHeader, ContingencySubmission1, null);
        }
        
        public void ContingencySubmissionAsync(RequestHeaderType RequestHeader, ContingencySubmissionType ContingencySubmission1, object userState) {
            if ((this.ContingencySubmissionOperationCompleted == null)) {
                this.ContingencySubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContingencySubmissionOperationCompleted);
            }
            this.InvokeAsync("ContingencySubmission", new object[] {
                        RequestHeader,
                        ContingencySubmission1}, this.ContingencySubmissionOperationCompleted, userState);
        }
        
        private void OnContingencySubmissionOperationCompleted(object arg) {
            if ((this.ContingencySubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ContingencySubmissionCompleted(this, new ContingencySubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/ForeignCerti" +
            "ficationSubmission", RequestElementName="ForeignCertificationSubmissionRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType ForeignCertificationSubmission([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TaxFreeCommCode, [System.Xml.Serialization.XmlArrayItemAttribute("CertifiedInvoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CertifiedInvoiceType[] CertifiedInvoices, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ForeignExportCertificateType Certification, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime CertificationRegistrationDateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CertificationRegistrationDateTimeSpecified) {
            object[] results = this.Invoke("ForeignCertificationSubmission", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode,
                        CertifiedInvoices,
                        Certification});
            CertificationRegistrationDateTime = ((System.DateTime)(results[1]));
            CertificationRegistrationDateTimeSpecified = ((bool)(results[2]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void ForeignCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode, CertifiedInvoiceType[] CertifiedInvoices, ForeignExportCertificateType Certification) {
            this.ForeignCertificationSubmissionAsync(RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification, null);
        }
        
        public void ForeignCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode, CertifiedInvoiceType[] CertifiedInvoices, ForeignExportCertificateType Certification, object userState) {
            if ((this.ForeignCertificationSubmissionOperationCompleted == null)) {
                this.ForeignCertificationSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnForeignCertificationSubmissionOperationCompleted);
            }
            this.InvokeAsync("ForeignCertificationSubmission", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode,
                        CertifiedInvoices,
                        Certification}, this.ForeignCertificationSubmissionOperationCompleted, userState);
        }
        
        private void OnForeignCertificationSubmissionOperationCompleted(object arg) {
            if ((this.ForeignCertificationSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ForeignCertificationSubmissionCompleted(this, new ForeignCertificationSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/DomesticCert" +
            "ificationSubmission", RequestElementName="DomesticCertificationSubmissionRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType DomesticCertificationSubmission([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TaxFreeCommCode, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("CertifiedInvoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CertifiedInvoiceType[] CertifiedInvoices, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DomesticExportCertificateType Certification, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime CertificationRegistrationDateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CertificationRegistrationDateTimeSpecified) {
            object[] results = this.Invoke("DomesticCertificationSubmission", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode,
                        CertifiedInvoices,
                        Certification});
            CertificationRegistrationDateTime = ((System.DateTime)(results[1]));
            CertificationRegistrationDateTimeSpecified = ((bool)(results[2]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void DomesticCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode, CertifiedInvoiceType[] CertifiedInvoices, DomesticExportCertificateType Certification) {
            this.DomesticCertificationSubmissionAsync(RequesterTaxID, TaxFreeCommCode, CertifiedInvoices, Certification, null);
        }
        
        public void DomesticCertificationSubmissionAsync(string RequesterTaxID, string TaxFreeCommCode, CertifiedInvoiceType[] CertifiedInvoices, DomesticExportCertificateType Certification, object userState) {
            if ((this.DomesticCertificationSubmissionOperationCompleted == null)) {
                this.DomesticCertificationSubmissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDomesticCertificationSubmissionOperationCompleted);
            }
            this.InvokeAsync("DomesticCertificationSubmission", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode,
                        CertifiedInvoices,
                        Certification}, this.DomesticCertificationSubmissionOperationCompleted, userState);
        }
        
        private void OnDomesticCertificationSubmissionOperationCompleted(object arg) {
            if ((this.DomesticCertificationSubmissionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DomesticCertificationSubmissionCompleted(this, new DomesticCertificationSubmissionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/TaxFreeCommQ" +
            "uery", RequestElementName="TaxFreeCommQueryRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeCommQuery([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TaxFreeCommCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out System.DateTime RegistrationDateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RegistrationDateTimeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string QRCodeContent, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out TaxFreeCommDetailType TaxFreeComm) {
            object[] results = this.Invoke("TaxFreeCommQuery", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode});
            RegistrationDateTime = ((System.DateTime)(results[1]));
            RegistrationDateTimeSpecified = ((bool)(results[2]));
            QRCodeContent = ((string)(results[3]));
            TaxFreeComm = ((TaxFreeCommDetailType)(results[4]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void TaxFreeCommQueryAsync(string RequesterTaxID, string TaxFreeCommCode) {
            this.TaxFreeCommQueryAsync(RequesterTaxID, TaxFreeCommCode, null);
        }
        
        public void TaxFreeCommQueryAsync(string RequesterTaxID, string TaxFreeCommCode, object userState) {
            if ((this.TaxFreeCommQueryOperationCompleted == null)) {
                this.TaxFreeCommQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeCommQueryOperationCompleted);
            }
            this.InvokeAsync("TaxFreeCommQuery", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode}, this.TaxFreeCommQueryOperationCompleted, userState);
        }
        
        private void OnTaxFreeCommQueryOperationCompleted(object arg) {
            if ((this.TaxFreeCommQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxFreeCommQueryCompleted(this, new TaxFreeCommQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/TaxFreeSearc" +
            "h", RequestElementName="TaxFreeSearchRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType TaxFreeSearch([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] TaxFreeSearchCriteriaType TaxFreeSearchCriteria, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string ResultListStartIndex, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("TaxFreeComm", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out TaxFreeSearchResultType[] TaxFreeSearchResults) {
            object[] results = this.Invoke("TaxFreeSearch", new object[] {
                        RequesterTaxID,
                        TaxFreeSearchCriteria,
                        ResultListStartIndex});
            TaxFreeSearchResults = ((TaxFreeSearchResultType[])(results[1]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void TaxFreeSearchAsync(string RequesterTaxID, TaxFreeSearchCriteriaType TaxFreeSearchCriteria, string ResultListStartIndex) {
            this.TaxFreeSearchAsync(RequesterTaxID, TaxFreeSearchCriteria, ResultListStartIndex, null);
        }
        
        public void TaxFreeSearchAsync(string RequesterTaxID, TaxFreeSearchCriteriaType TaxFreeSearchCriteria, string ResultListStartIndex, object userState) {
            if ((this.TaxFreeSearchOperationCompleted == null)) {
                this.TaxFreeSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxFreeSearchOperationCompleted);
            }
            this.InvokeAsync("TaxFreeSearch", new object[] {
                        RequesterTaxID,
                        TaxFreeSearchCriteria,
                        ResultListStartIndex}, this.TaxFreeSearchOperationCompleted, userState);
        }
        
        private void OnTaxFreeSearchOperationCompleted(object arg) {
            if ((this.TaxFreeSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxFreeSearchCompleted(this, new TaxFreeSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService/RefundQueryBy" +
            "RefundCompany", RequestElementName="RefundQueryByRefundCompanyRequest", RequestNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", ResponseNamespace="http://servicos.portaldasfinancas.gov.pt/eTaxFree/TaxFreeService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReturnInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ReturnInfoType RefundQueryByRefundCompany([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string RequesterTaxID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string TaxFreeCommCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out RefundQueryResultsType RefundQueryResults) {
            object[] results = this.Invoke("RefundQueryByRefundCompany", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode});
            RefundQueryResults = ((RefundQueryResultsType)(results[1]));
            return ((ReturnInfoType)(results[0]));
        }
        
        public void RefundQueryByRefundCompanyAsync(string RequesterTaxID, string TaxFreeCommCode) {
            this.RefundQueryByRefundCompanyAsync(RequesterTaxID, TaxFreeCommCode, null);
        }
        
        public void RefundQueryByRefundCompanyAsync(string RequesterTaxID, string TaxFreeCommCode, object userState) {
            if ((this.RefundQueryByRefundCompanyOperationCompleted == null)) {
                this.RefundQueryByRefundCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefundQueryByRefundCompanyOperationCompleted);
            }
            this.InvokeAsync("RefundQueryByRefundCompany", new object[] {
                        RequesterTaxID,
                        TaxFreeCommCode}, this.RefundQueryByRefundCompanyOperationCompleted, userState);
        }
        
        private void OnRefundQueryByRefundCompanyOperationCompleted(object arg) {
            if ((this.RefundQueryByRefundCompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefundQueryByRefundCompanyCompleted(this, new RefundQueryByRefundCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
