namespace CysaDex.srDPIva_2021 {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    // Segundo o WSDL publicado (dpivaws), só com o que cDecContabSubmit usa.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeclaracaoPeriodicaIVAWebServicePortBinding", Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class DeclaracaoPeriodicaIVAWebServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public DeclaracaoPeriodicaIVAWebServiceWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srDPIva_2021_DeclaracaoPeriodicaIVAWebService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:submeterDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("submeterDeclaracaoPeriodicaIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
        public submeterDeclaracaoPeriodicaIVAResponse submeterDeclaracao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")] submeterDeclaracaoPeriodicaIVARequest submeterDeclaracaoPeriodicaIVARequest) {
            object[] results = this.Invoke("submeterDeclaracao", new object[] {
                        submeterDeclaracaoPeriodicaIVARequest});
            return ((submeterDeclaracaoPeriodicaIVAResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:validarDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("validarDeclaracaoPeriodicaIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
        public validarDeclaracaoPeriodicaIVAResponse validarDeclaracao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")] validarDeclaracaoPeriodicaIVARequest validarDeclaracaoPeriodicaIVARequest) {
            object[] results = this.Invoke("validarDeclaracao", new object[] {
                        validarDeclaracaoPeriodicaIVARequest});
            return ((validarDeclaracaoPeriodicaIVAResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:obterComprovativo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("obterComprovativoIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
        public obterComprovativoIVAResponse obterComprovativo([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")] obterComprovativoIVARequest obterComprovativoIVARequest) {
            object[] results = this.Invoke("obterComprovativo", new object[] {
                        obterComprovativoIVARequest});
            return ((obterComprovativoIVAResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:pagamento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("pagamentoIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
        public pagamentoIVAResponse pagamento([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")] pagamentoIVARequest pagamentoIVARequest) {
            object[] results = this.Invoke("pagamento", new object[] {
                        pagamentoIVARequest});
            return ((pagamentoIVAResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class validarDeclaracaoPeriodicaIVARequest {

        private string versaoDeclaracaoField;

        private byte[] declaracaoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string versaoDeclaracao {
            get {
                return this.versaoDeclaracaoField;
            }
            set {
                this.versaoDeclaracaoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] declaracao {
            get {
                return this.declaracaoField;
            }
            set {
                this.declaracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class validarDeclaracaoPeriodicaIVAResponse {

        private int codigoField;

        private string mensagemField;

        private informacaoAlertas alertasField;

        private informacaoErros errosField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoAlertas alertas {
            get {
                return this.alertasField;
            }
            set {
                this.alertasField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoErros erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class submeterDeclaracaoPeriodicaIVARequest {

        private string versaoDeclaracaoField;

        private byte[] declaracaoField;

        private bool aceitaAlertasField;

        private bool aceitaAlertasFieldSpecified;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string versaoDeclaracao {
            get {
                return this.versaoDeclaracaoField;
            }
            set {
                this.versaoDeclaracaoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] declaracao {
            get {
                return this.declaracaoField;
            }
            set {
                this.declaracaoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public bool aceitaAlertas {
            get {
                return this.aceitaAlertasField;
            }
            set {
                this.aceitaAlertasField = value;
            }
        }

        [XmlIgnore()]
        public bool aceitaAlertasSpecified {
            get {
                return this.aceitaAlertasFieldSpecified;
            }
            set {
                this.aceitaAlertasFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class submeterDeclaracaoPeriodicaIVAResponse {

        private int codigoField;

        private string mensagemField;

        private informacaoSubmissao dadosSubmissaoField;

        private informacaoAlertas alertasField;

        private informacaoErros errosField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoSubmissao dadosSubmissao {
            get {
                return this.dadosSubmissaoField;
            }
            set {
                this.dadosSubmissaoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoAlertas alertas {
            get {
                return this.alertasField;
            }
            set {
                this.alertasField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoErros erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class informacaoSubmissao {

        private System.DateTime dataField;

        private short anoField;

        private string periodoField;

        private long idDeclaracaoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public System.DateTime data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public short ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string periodo {
            get {
                return this.periodoField;
            }
            set {
                this.periodoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class informacaoAlertas {

        private bool temMaisAlertasField;

        private informacaoErroOuAlerta[] alertaField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public bool temMaisAlertas {
            get {
                return this.temMaisAlertasField;
            }
            set {
                this.temMaisAlertasField = value;
            }
        }

        [XmlElement("alerta", Form=XmlSchemaForm.Unqualified)]
        public informacaoErroOuAlerta[] alerta {
            get {
                return this.alertaField;
            }
            set {
                this.alertaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class informacaoErros {

        private bool temMaisErrosField;

        private informacaoErroOuAlerta[] erroField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public bool temMaisErros {
            get {
                return this.temMaisErrosField;
            }
            set {
                this.temMaisErrosField = value;
            }
        }

        [XmlElement("erro", Form=XmlSchemaForm.Unqualified)]
        public informacaoErroOuAlerta[] erro {
            get {
                return this.erroField;
            }
            set {
                this.erroField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class informacaoErroOuAlerta {

        private string anexoField;

        private string quadroField;

        private string tabelaField;

        private string linhaField;

        private string campoField;

        private string codigoField;

        private string mensagemField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string anexo {
            get {
                return this.anexoField;
            }
            set {
                this.anexoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string quadro {
            get {
                return this.quadroField;
            }
            set {
                this.quadroField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string tabela {
            get {
                return this.tabelaField;
            }
            set {
                this.tabelaField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string linha {
            get {
                return this.linhaField;
            }
            set {
                this.linhaField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string campo {
            get {
                return this.campoField;
            }
            set {
                this.campoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class obterComprovativoIVARequest {

        private long idDeclaracaoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class obterComprovativoIVAResponse {

        private int codigoField;

        private string mensagemField;

        private byte[] declaracaoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] declaracao {
            get {
                return this.declaracaoField;
            }
            set {
                this.declaracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class pagamentoIVARequest {

        private long idDeclaracaoField;

        private long montantePagoAnteriorField;

        private bool montantePagoAnteriorFieldSpecified;

        private long montantePagarField;

        private string metodoPagamentoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long montantePagoAnterior {
            get {
                return this.montantePagoAnteriorField;
            }
            set {
                this.montantePagoAnteriorField = value;
            }
        }

        [XmlIgnore()]
        public bool montantePagoAnteriorSpecified {
            get {
                return this.montantePagoAnteriorFieldSpecified;
            }
            set {
                this.montantePagoAnteriorFieldSpecified = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long montantePagar {
            get {
                return this.montantePagarField;
            }
            set {
                this.montantePagarField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string metodoPagamento {
            get {
                return this.metodoPagamentoField;
            }
            set {
                this.metodoPagamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class pagamentoIVAResponse {

        private int codigoField;

        private string mensagemField;

        private pagamentoIVAResponseDadosPagamento dadosPagamentoField;

        private byte[] documentoField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public pagamentoIVAResponseDadosPagamento dadosPagamento {
            get {
                return this.dadosPagamentoField;
            }
            set {
                this.dadosPagamentoField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dpivaws/DeclaracaoPeriodicaIVAWebService")]
    public partial class pagamentoIVAResponseDadosPagamento {

        private string referenciaField;

        private long importanciaField;

        private bool importanciaFieldSpecified;

        private System.DateTime dataLimPagamentoField;

        private bool dataLimPagamentoFieldSpecified;

        private System.DateTime dataDebitoField;

        private bool dataDebitoFieldSpecified;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long importancia {
            get {
                return this.importanciaField;
            }
            set {
                this.importanciaField = value;
            }
        }

        [XmlIgnore()]
        public bool importanciaSpecified {
            get {
                return this.importanciaFieldSpecified;
            }
            set {
                this.importanciaFieldSpecified = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dataLimPagamento {
            get {
                return this.dataLimPagamentoField;
            }
            set {
                this.dataLimPagamentoField = value;
            }
        }

        [XmlIgnore()]
        public bool dataLimPagamentoSpecified {
            get {
                return this.dataLimPagamentoFieldSpecified;
            }
            set {
                this.dataLimPagamentoFieldSpecified = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dataDebito {
            get {
                return this.dataDebitoField;
            }
            set {
                this.dataDebitoField = value;
            }
        }

        [XmlIgnore()]
        public bool dataDebitoSpecified {
            get {
                return this.dataDebitoFieldSpecified;
            }
            set {
                this.dataDebitoFieldSpecified = value;
            }
        }
    }
}
