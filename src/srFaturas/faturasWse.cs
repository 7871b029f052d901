#pragma warning disable 1591

namespace CysaDex.srFaturas {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="faturasSOAP", Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class faturasWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public faturasWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srFaturas_faturas;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://servicos.portaldasfinancas.gov.pt/faturas/RegisterInvoice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RegisterInvoiceResponseElem", Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
        public RegisterInvoiceResponseType RegisterInvoice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")] RegisterInvoiceType RegisterInvoiceElem) {
            object[] results = this.Invoke("RegisterInvoice", new object[] {
                        RegisterInvoiceElem});
            return ((RegisterInvoiceResponseType)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class RegisterInvoiceType {
        
        private string taxRegistrationNumberField;
        
        private string invoiceNoField;
        
        private System.DateTime invoiceDateField;
        
        private InvoiceType invoiceTypeField;
        
        private InvoiceStatus invoiceStatusField;
        
        private bool invoiceStatusFieldSpecified;
        
        private string eACCodeField;
        
        private object itemField;
        
        private RegisterInvoiceTypeLine[] lineField;
        
        private RegisterInvoiceTypeDocumentTotals documentTotalsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string TaxRegistrationNumber {
            get {
                return this.taxRegistrationNumberField;
            }
            set {
                this.taxRegistrationNumberField = value;
            }
        }
        
        public string InvoiceNo {
            get {
                return this.invoiceNoField;
            }
            set {
                this.invoiceNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
        
        public InvoiceType InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
            }
        }
        
        public InvoiceStatus InvoiceStatus {
            get {
                return this.invoiceStatusField;
            }
            set {
                this.invoiceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceStatusSpecified {
            get {
                return this.invoiceStatusFieldSpecified;
            }
            set {
                this.invoiceStatusFieldSpecified = value;
            }
        }
        
        public string EACCode {
            get {
                return this.eACCodeField;
            }
            set {
                this.eACCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CustomerTaxID", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [System.Xml.Serialization.XmlElementAttribute("InternationalCustomerTaxID", typeof(InternationalCustomerTaxID))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Line", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RegisterInvoiceTypeLine[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RegisterInvoiceTypeDocumentTotals DocumentTotals {
            get {
                return this.documentTotalsField;
            }
            set {
                this.documentTotalsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public enum InvoiceType {
        
        FT,
        
        NC,
        
        ND,
        
        FS,
        
        FR,
        
        DC,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public enum InvoiceStatus {
        
        N,
        
        A,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class InternationalCustomerTaxID {
        
        private string taxIDNumberField;
        
        private string taxIDCountryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxIDNumber {
            get {
                return this.taxIDNumberField;
            }
            set {
                this.taxIDNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaxIDCountry {
            get {
                return this.taxIDCountryField;
            }
            set {
                this.taxIDCountryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class RegisterInvoiceTypeLine {
        
        private OrderReference[] orderReferencesField;
        
        private decimal itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private Tax taxField;
        
        private string taxExemptionReasonField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public OrderReference[] OrderReferences {
            get {
                return this.orderReferencesField;
            }
            set {
                this.orderReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CreditAmount", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("DebitAmount", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public Tax Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        public string TaxExemptionReason {
            get {
                return this.taxExemptionReasonField;
            }
            set {
                this.taxExemptionReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class OrderReference {
        
        private string originatingONField;
        
        private System.DateTime orderDateField;
        
        public string OriginatingON {
            get {
                return this.originatingONField;
            }
            set {
                this.originatingONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        CreditAmount,
        
        DebitAmount,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class Tax {
        
        private string taxTypeField;
        
        private string taxCountryRegionField;
        
        private decimal taxPercentageField;
        
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        public string TaxCountryRegion {
            get {
                return this.taxCountryRegionField;
            }
            set {
                this.taxCountryRegionField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class RegisterInvoiceTypeDocumentTotals {
        
        private decimal taxPayableField;
        
        private decimal netTotalField;
        
        private decimal grossTotalField;
        
        public decimal TaxPayable {
            get {
                return this.taxPayableField;
            }
            set {
                this.taxPayableField = value;
            }
        }
        
        public decimal NetTotal {
            get {
                return this.netTotalField;
            }
            set {
                this.netTotalField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicos.portaldasfinancas.gov.pt/faturas/")]
    public partial class RegisterInvoiceResponseType {
        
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
