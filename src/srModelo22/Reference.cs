namespace CysaDex.srModelo22 {
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
    public partial class submeterDeclaracaoIRCRequest {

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
    public partial class submeterDeclaracaoIRCResponse {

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
    public partial class validarDeclaracaoIRCRequest {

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true, Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2020")]
    public partial class validarDeclaracaoIRCResponse {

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void submeterDeclaracaoCompletedEventHandler(object sender, submeterDeclaracaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class submeterDeclaracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal submeterDeclaracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public submeterDeclaracaoIRCResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((submeterDeclaracaoIRCResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void validarDeclaracaoCompletedEventHandler(object sender, validarDeclaracaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class validarDeclaracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal validarDeclaracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public validarDeclaracaoIRCResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((validarDeclaracaoIRCResponse)(this.results[0]));
            }
        }
    }
}
