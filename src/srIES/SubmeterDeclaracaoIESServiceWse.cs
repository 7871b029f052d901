namespace CysaDex.srIES {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    // Sem WSDL publicado: os nomes seguem o serviço do Modelo 22 e o que cDecContabSubmit lê.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SubmeterDeclaracaoIESPortBinding", Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class SubmeterDeclaracaoIESServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public SubmeterDeclaracaoIESServiceWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srIES_SubmeterDeclaracaoIESService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:validarDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("validarDeclaracaoIESResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
        public validarDeclaracaoIESResponse validarDeclaracao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")] validarDeclaracaoIESRequest validarDeclaracaoIESRequest) {
            object[] results = this.Invoke("validarDeclaracao", new object[] {
                        validarDeclaracaoIESRequest});
            return ((validarDeclaracaoIESResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:submeterDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: XmlElement("submeterDeclaracaoIESResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
        public submeterDeclaracaoIESResponse submeterDeclaracao([XmlElement(Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")] submeterDeclaracaoIESRequest submeterDeclaracaoIESRequest) {
            object[] results = this.Invoke("submeterDeclaracao", new object[] {
                        submeterDeclaracaoIESRequest});
            return ((submeterDeclaracaoIESResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class validarDeclaracaoIESRequest {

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class validarDeclaracaoIESResponse {

        private int codigoField;

        private string mensagemField;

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class submeterDeclaracaoIESRequest {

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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class submeterDeclaracaoIESResponse {

        private int codigoField;

        private string mensagemField;

        private informacaoSubmissao dadosSubmissaoField;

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
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class informacaoSubmissao {

        private System.DateTime dataField;

        private short anoField;

        private long idDeclaracaoField;

        private informacaoSubmissaoContribuinte[] contribuinteField;

        private informacaoSubmissaoDadosPagamento dadosPagamentoField;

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
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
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

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public informacaoSubmissaoDadosPagamento dadosPagamento {
            get {
                return this.dadosPagamentoField;
            }
            set {
                this.dadosPagamentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class informacaoSubmissaoContribuinte {

        private string ActorField;

        private long nifField;

        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string Actor {
            get {
                return this.ActorField;
            }
            set {
                this.ActorField = value;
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
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class informacaoSubmissaoDadosPagamento {

        private string referenciaField;

        private long importanciaField;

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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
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
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/iesws/SubmeterDeclaracaoIESService")]
    public partial class informacaoErro {

        private string anexoField;

        private string quadroField;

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
}
