namespace CysaDex.srDecGlobIVA {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    // Sem WSDL publicado: os nomes seguem o serviço da DP IVA e o que cDecContabSubmit lê; as duas respostas só nomeadas em Reference.cs ficam vazias.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeclaracaoMensalGlobalIVAWebServicePortBinding", Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class DeclaracaoMensalGlobalIVAWebServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public DeclaracaoMensalGlobalIVAWebServiceWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srDecGlobIVA_DeclaracaoMensalGlobalIVAWebService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:submeterDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("submeterDMGIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
        public submeterDMGIVAResponse submeterDeclaracao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")] submeterDMGIVARequest submeterDMGIVARequest) {
            object[] results = this.Invoke("submeterDeclaracao", new object[] {
                        submeterDMGIVARequest});
            return ((submeterDMGIVAResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:consultarEstadoSubmissao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("consultarEstadoSubmissaoDMGIVAResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
        public consultarEstadoSubmissaoDMGIVAResponse consultarEstadoSubmissao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")] consultarEstadoSubmissaoDMGIVARequest consultarEstadoSubmissaoDMGIVARequest) {
            object[] results = this.Invoke("consultarEstadoSubmissao", new object[] {
                        consultarEstadoSubmissaoDMGIVARequest});
            return ((consultarEstadoSubmissaoDMGIVAResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class submeterDMGIVARequest {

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class submeterDMGIVAResponse {

        private int codigoField;

        private string mensagemField;

        private informacaoSubmissao dadosSubmissaoField;

        private informacaoDadosPagamento dadosPagamentoField;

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
        public informacaoDadosPagamento dadosPagamento {
            get {
                return this.dadosPagamentoField;
            }
            set {
                this.dadosPagamentoField = value;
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
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class informacaoSubmissao {

        private System.DateTime dataField;

        private short anoField;

        private short mesField;

        private long idDeclaracaoField;

        private string estadoField;

        private informacaoSubmissaoContribuinte[] contribuinteField;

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
        public short mes {
            get {
                return this.mesField;
            }
            set {
                this.mesField = value;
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

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }

        [XmlElement("contribuinte", Form=XmlSchemaForm.Unqualified)]
        public informacaoSubmissaoContribuinte[] contribuinte {
            get {
                return this.contribuinteField;
            }
            set {
                this.contribuinteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class informacaoSubmissaoContribuinte {

        private string actorField;

        private long nifField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string actor {
            get {
                return this.actorField;
            }
            set {
                this.actorField = value;
            }
        }

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public long nif {
            get {
                return this.nifField;
            }
            set {
                this.nifField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class informacaoDadosPagamento {

        private string referenciaField;

        private long importanciaField;

        private System.DateTime dataLimitePagamentoField;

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

        [XmlElement(Form=XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime dataLimitePagamento {
            get {
                return this.dataLimitePagamentoField;
            }
            set {
                this.dataLimitePagamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class informacaoErros {

        private bool temMaisErrosField;

        private informacaoErro[] erroField;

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
        public informacaoErro[] erro {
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
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class informacaoErro {

        private string quadroField;

        private string tabelaField;

        private string linhaField;

        private string campoField;

        private string codigoField;

        private string mensagemField;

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class consultarEstadoSubmissaoDMGIVARequest {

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class consultarEstadoSubmissaoDMGIVAResponse {

        private int codigoField;

        private string mensagemField;

        private informacaoSubmissao dadosSubmissaoField;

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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class obterComprovativoDMGIVAResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dmgiva/DeclaracaoMensalGlobalIVAWebService")]
    public partial class obterDadosPagamentoDMGIVAResponse {
    }
}
