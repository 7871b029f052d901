#pragma warning disable 1591

namespace CysaDex.srFatCore {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FatCoreWSSoapBinding", Namespace="http://factemi.at.min_financas.pt/documents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class FatCoreWSWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public FatCoreWSWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srFatCore_FatCoreWS;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://factemi.at.min_financas.pt/documents/RegisterInvoice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RegisterInvoiceResponse", Namespace="http://factemi.at.min_financas.pt/documents")]
        public ResponseType RegisterInvoice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://factemi.at.min_financas.pt/documents")] RegisterInvoiceType RegisterInvoiceRequest) {
            object[] results = this.Invoke("RegisterInvoice", new object[] {
                        RegisterInvoiceRequest});
            return ((ResponseType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://factemi.at.min_financas.pt/documents/ChangeInvoiceStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ChangeInvoiceStatusResponse", Namespace="http://factemi.at.min_financas.pt/documents")]
        public ResponseType ChangeInvoiceStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://factemi.at.min_financas.pt/documents")] ChangeInvoiceStatusType ChangeInvoiceStatusRequest) {
            object[] results = this.Invoke("ChangeInvoiceStatus", new object[] {
                        ChangeInvoiceStatusRequest});
            return ((ResponseType)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://factemi.at.min_financas.pt/documents/DeleteInvoice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteInvoiceResponse", Namespace="http://factemi.at.min_financas.pt/documents")]
        public ResponseType DeleteInvoice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://factemi.at.min_financas.pt/documents")] DeleteInvoiceType DeleteInvoiceRequest) {
            object[] results = this.Invoke("DeleteInvoice", new object[] {
                        DeleteInvoiceRequest});
            return ((ResponseType)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class DocumentRequestType {
        
        private string taxRegistrationNumberField;
        
        private string taxEntityField;
        
        private string softwareCertificateNumberField;
        
        private string auditFileVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TaxRegistrationNumber {
            get {
                return this.taxRegistrationNumberField;
            }
            set {
                this.taxRegistrationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxEntity {
            get {
                return this.taxEntityField;
            }
            set {
                this.taxEntityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SoftwareCertificateNumber {
            get {
                return this.softwareCertificateNumberField;
            }
            set {
                this.softwareCertificateNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AuditFileVersion {
            get {
                return this.auditFileVersionField;
            }
            set {
                this.auditFileVersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class RegisterInvoiceType : DocumentRequestType {
        
        private InvoiceDataType invoiceDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InvoiceDataType InvoiceData {
            get {
                return this.invoiceDataField;
            }
            set {
                this.invoiceDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class ChangeInvoiceStatusType : DocumentRequestType {
        
        private InvoiceHeaderType invoiceHeaderField;
        
        private InvoiceStatusType newInvoiceStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InvoiceHeaderType InvoiceHeader {
            get {
                return this.invoiceHeaderField;
            }
            set {
                this.invoiceHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InvoiceStatusType NewInvoiceStatus {
            get {
                return this.newInvoiceStatusField;
            }
            set {
                this.newInvoiceStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class DeleteInvoiceType {
        
        private string taxRegistrationNumberField;
        
        private InvoiceHeaderType[] documentsListField;
        
        private DateRangeType dateRangeField;
        
        private string reasonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TaxRegistrationNumber {
            get {
                return this.taxRegistrationNumberField;
            }
            set {
                this.taxRegistrationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Invoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public InvoiceHeaderType[] DocumentsList {
            get {
                return this.documentsListField;
            }
            set {
                this.documentsListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateRangeType DateRange {
            get {
                return this.dateRangeField;
            }
            set {
                this.dateRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class DateRangeType {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class InvoiceHeaderType {
        
        private string invoiceNoField;
        
        private string aTCUDField;
        
        private System.DateTime invoiceDateField;
        
        private string invoiceTypeField;
        
        private int selfBillingIndicatorField;
        
        private string customerTaxIDField;
        
        private string customerTaxIDCountryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceNo {
            get {
                return this.invoiceNoField;
            }
            set {
                this.invoiceNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ATCUD {
            get {
                return this.aTCUDField;
            }
            set {
                this.aTCUDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SelfBillingIndicator {
            get {
                return this.selfBillingIndicatorField;
            }
            set {
                this.selfBillingIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CustomerTaxID {
            get {
                return this.customerTaxIDField;
            }
            set {
                this.customerTaxIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CustomerTaxIDCountry {
            get {
                return this.customerTaxIDCountryField;
            }
            set {
                this.customerTaxIDCountryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class InvoiceDataType : InvoiceHeaderType {
        
        private InvoiceStatusType documentStatusField;
        
        private string hashCharactersField;
        
        private int cashVATSchemeIndicatorField;
        
        private int paperLessIndicatorField;
        
        private string eACCodeField;
        
        private System.DateTime systemEntryDateField;
        
        private LineSummaryType[] lineSummaryField;
        
        private DocumentTotalsType documentTotalsField;
        
        private WithholdingTax[] withholdingTaxField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InvoiceStatusType DocumentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HashCharacters {
            get {
                return this.hashCharactersField;
            }
            set {
                this.hashCharactersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CashVATSchemeIndicator {
            get {
                return this.cashVATSchemeIndicatorField;
            }
            set {
                this.cashVATSchemeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int PaperLessIndicator {
            get {
                return this.paperLessIndicatorField;
            }
            set {
                this.paperLessIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EACCode {
            get {
                return this.eACCodeField;
            }
            set {
                this.eACCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime SystemEntryDate {
            get {
                return this.systemEntryDateField;
            }
            set {
                this.systemEntryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineSummary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LineSummaryType[] LineSummary {
            get {
                return this.lineSummaryField;
            }
            set {
                this.lineSummaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DocumentTotalsType DocumentTotals {
            get {
                return this.documentTotalsField;
            }
            set {
                this.documentTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WithholdingTax", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WithholdingTax[] WithholdingTax {
            get {
                return this.withholdingTaxField;
            }
            set {
                this.withholdingTaxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class InvoiceStatusType {
        
        private string invoiceStatusField;
        
        private System.DateTime invoiceStatusDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InvoiceStatus {
            get {
                return this.invoiceStatusField;
            }
            set {
                this.invoiceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime InvoiceStatusDate {
            get {
                return this.invoiceStatusDateField;
            }
            set {
                this.invoiceStatusDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class LineSummaryType {
        
        private OrderReferenceType[] orderReferencesField;
        
        private SourceDocumentIDType[] sourceDocumentIDField;
        
        private System.DateTime taxPointDateField;
        
        private bool taxPointDateSpecifiedField;
        
        private string debitCreditIndicatorField;
        
        private decimal totalTaxBaseField;
        
        private decimal amountField;
        
        private Tax taxField;
        
        private string taxExemptionCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute("OrderReferences", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public OrderReferenceType[] OrderReferences {
            get {
                return this.orderReferencesField;
            }
            set {
                this.orderReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SourceDocumentID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SourceDocumentIDType[] SourceDocumentID {
            get {
                return this.sourceDocumentIDField;
            }
            set {
                this.sourceDocumentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime TaxPointDate {
            get {
                return this.taxPointDateField;
            }
            set {
                this.taxPointDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxPointDateSpecified {
            get {
                return this.taxPointDateSpecifiedField;
            }
            set {
                this.taxPointDateSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DebitCreditIndicator {
            get {
                return this.debitCreditIndicatorField;
            }
            set {
                this.debitCreditIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TotalTaxBase {
            get {
                return this.totalTaxBaseField;
            }
            set {
                this.totalTaxBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Tax Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxExemptionCode {
            get {
                return this.taxExemptionCodeField;
            }
            set {
                this.taxExemptionCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class OrderReferenceType {
        
        private string originatingONField;
        
        private System.DateTime orderDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginatingON {
            get {
                return this.originatingONField;
            }
            set {
                this.originatingONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class SourceDocumentIDType {
        
        private string originatingONField;
        
        private System.DateTime invoiceDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginatingON {
            get {
                return this.originatingONField;
            }
            set {
                this.originatingONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class Tax {
        
        private string taxTypeField;
        
        private string taxCountryRegionField;
        
        private string taxCodeField;
        
        private decimal taxPercentageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxCountryRegion {
            get {
                return this.taxCountryRegionField;
            }
            set {
                this.taxCountryRegionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxCode {
            get {
                return this.taxCodeField;
            }
            set {
                this.taxCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TaxPercentage {
            get {
                return this.taxPercentageField;
            }
            set {
                this.taxPercentageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class DocumentTotalsType {
        
        private decimal taxPayableField;
        
        private decimal netTotalField;
        
        private decimal grossTotalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TaxPayable {
            get {
                return this.taxPayableField;
            }
            set {
                this.taxPayableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal NetTotal {
            get {
                return this.netTotalField;
            }
            set {
                this.netTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal GrossTotal {
            get {
                return this.grossTotalField;
            }
            set {
                this.grossTotalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class WithholdingTax {
        
        private string withholdingTaxTypeField;
        
        private decimal withholdingTaxAmountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WithholdingTaxType {
            get {
                return this.withholdingTaxTypeField;
            }
            set {
                this.withholdingTaxTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WithholdingTaxAmount {
            get {
                return this.withholdingTaxAmountField;
            }
            set {
                this.withholdingTaxAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://factemi.at.min_financas.pt/documents")]
    public partial class ResponseType {
        
        private int returnCodeField;
        
        private string returnMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ReturnCode {
            get {
                return this.returnCodeField;
            }
            set {
                this.returnCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReturnMessage {
            get {
                return this.returnMessageField;
            }
            set {
                this.returnMessageField = value;
            }
        }
    }
}
