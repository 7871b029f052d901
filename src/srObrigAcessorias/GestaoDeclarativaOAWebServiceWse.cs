#pragma warning disable 1591

namespace CysaDex.srObrigAcessorias {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GestaoDeclarativaOAWebServiceSoapBinding", Namespace="http://at.gov.pt/oaatws/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class GestaoDeclarativaOAWebServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        public GestaoDeclarativaOAWebServiceWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srObrigAcessorias_GestaoDeclarativaOAWebService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/validarDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("validarDeclaracaoResponse", Namespace="http://at.gov.pt/oaatws/")]
        public validarDeclaracaoResponse validarDeclaracao([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] validarDeclaracaoRequest validarDeclaracaoRequest) {
            object[] results = this.Invoke("validarDeclaracao", new object[] {
                        validarDeclaracaoRequest});
            return ((validarDeclaracaoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/submeterDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submeterDeclaracaoResponse", Namespace="http://at.gov.pt/oaatws/")]
        public submeterDeclaracaoResponse submeterDeclaracao([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] submeterDeclaracaoRequest submeterDeclaracaoRequest) {
            object[] results = this.Invoke("submeterDeclaracao", new object[] {
                        submeterDeclaracaoRequest});
            return ((submeterDeclaracaoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/consultarDeclaracoes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarDeclaracoesResponse", Namespace="http://at.gov.pt/oaatws/")]
        public consultarDeclaracoesResponse consultarDeclaracoes([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] consultarDeclaracoesRequest consultarDeclaracoesRequest) {
            object[] results = this.Invoke("consultarDeclaracoes", new object[] {
                        consultarDeclaracoesRequest});
            return ((consultarDeclaracoesResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/obterComprovativo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("obterComprovativoResponse", Namespace="http://at.gov.pt/oaatws/")]
        public obterComprovativoResponse obterComprovativo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] obterComprovativoRequest obterComprovativoRequest) {
            object[] results = this.Invoke("obterComprovativo", new object[] {
                        obterComprovativoRequest});
            return ((obterComprovativoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/obterReferenciaPagamento", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("obterReferenciaPagamentoResponse", Namespace="http://at.gov.pt/oaatws/")]
        public obterReferenciaPagamentoResponse obterReferenciaPagamento([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] obterReferenciaPagamentoRequest obterReferenciaPagamentoRequest) {
            object[] results = this.Invoke("obterReferenciaPagamento", new object[] {
                        obterReferenciaPagamentoRequest});
            return ((obterReferenciaPagamentoResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://at.gov.pt/oaatws/obterErrosDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("obterErrosResponse", Namespace="http://at.gov.pt/oaatws/")]
        public obterErrosResponse obterErrosDeclaracao([System.Xml.Serialization.XmlElementAttribute(Namespace="http://at.gov.pt/oaatws/")] obterErrosRequest obterErrosRequest) {
            object[] results = this.Invoke("obterErrosDeclaracao", new object[] {
                        obterErrosRequest});
            return ((obterErrosResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class validarDeclaracaoRequest {
        
        private string modeloField;
        
        private byte[] declaracaoField;
        
        private string versaoDeclaracaoField;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] declaracao {
            get {
                return this.declaracaoField;
            }
            set {
                this.declaracaoField = value;
            }
        }
        
        public string versaoDeclaracao {
            get {
                return this.versaoDeclaracaoField;
            }
            set {
                this.versaoDeclaracaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class validarDeclaracaoResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private informacaoErrosType errosField;
        
        private informacaoAlertasType alertasField;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public informacaoErrosType erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
        
        public informacaoAlertasType alertas {
            get {
                return this.alertasField;
            }
            set {
                this.alertasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class submeterDeclaracaoRequest {
        
        private string modeloField;
        
        private byte[] declaracaoField;
        
        private string versaoDeclaracaoField;
        
        private short anoField;
        
        private bool anoFieldSpecified;
        
        private short mesField;
        
        private bool mesFieldSpecified;
        
        private bool aceitaAlertasField;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] declaracao {
            get {
                return this.declaracaoField;
            }
            set {
                this.declaracaoField = value;
            }
        }
        
        public string versaoDeclaracao {
            get {
                return this.versaoDeclaracaoField;
            }
            set {
                this.versaoDeclaracaoField = value;
            }
        }
        
        public short ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoSpecified {
            get {
                return this.anoFieldSpecified;
            }
            set {
                this.anoFieldSpecified = value;
            }
        }
        
        public short mes {
            get {
                return this.mesField;
            }
            set {
                this.mesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mesSpecified {
            get {
                return this.mesFieldSpecified;
            }
            set {
                this.mesFieldSpecified = value;
            }
        }
        
        public bool aceitaAlertas {
            get {
                return this.aceitaAlertasField;
            }
            set {
                this.aceitaAlertasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class submeterDeclaracaoResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private informacaoErrosType errosField;
        
        private informacaoAlertasType alertasField;
        
        private dadosSubmissaoType dadosSubmissaoField;
        
        private short mesField;
        
        private bool mesFieldSpecified;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public informacaoErrosType erros {
            get {
                return this.errosField;
            }
            set {
                this.errosField = value;
            }
        }
        
        public informacaoAlertasType alertas {
            get {
                return this.alertasField;
            }
            set {
                this.alertasField = value;
            }
        }
        
        public dadosSubmissaoType dadosSubmissao {
            get {
                return this.dadosSubmissaoField;
            }
            set {
                this.dadosSubmissaoField = value;
            }
        }
        
        public short mes {
            get {
                return this.mesField;
            }
            set {
                this.mesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mesSpecified {
            get {
                return this.mesFieldSpecified;
            }
            set {
                this.mesFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class consultarDeclaracoesRequest {
        
        private string modeloField;
        
        private short anoField;
        
        private bool anoFieldSpecified;
        
        private short mesField;
        
        private bool mesFieldSpecified;
        
        private string situacaoField;
        
        private long nifSPField;
        
        private bool nifSPFieldSpecified;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        public short ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoSpecified {
            get {
                return this.anoFieldSpecified;
            }
            set {
                this.anoFieldSpecified = value;
            }
        }
        
        public short mes {
            get {
                return this.mesField;
            }
            set {
                this.mesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mesSpecified {
            get {
                return this.mesFieldSpecified;
            }
            set {
                this.mesFieldSpecified = value;
            }
        }
        
        public string situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
        
        public long nifSP {
            get {
                return this.nifSPField;
            }
            set {
                this.nifSPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nifSPSpecified {
            get {
                return this.nifSPFieldSpecified;
            }
            set {
                this.nifSPFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class consultarDeclaracoesResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private infoConsultaType[] declaracoesField;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("declaracao")]
        public infoConsultaType[] declaracoes {
            get {
                return this.declaracoesField;
            }
            set {
                this.declaracoesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterComprovativoRequest {
        
        private string modeloField;
        
        private long idDeclaracaoField;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterComprovativoResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private byte[] pdfField;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterReferenciaPagamentoRequest {
        
        private string modeloField;
        
        private long idDeclaracaoField;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterReferenciaPagamentoResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private dadosPagamentoType dadosPagamentoField;
        
        private long nifField;
        
        private bool nifFieldSpecified;
        
        private string periodoField;
        
        private System.DateTime dataLimiteField;
        
        private bool dataLimiteFieldSpecified;
        
        private byte[] pdfField;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public dadosPagamentoType dadosPagamento {
            get {
                return this.dadosPagamentoField;
            }
            set {
                this.dadosPagamentoField = value;
            }
        }
        
        public long nif {
            get {
                return this.nifField;
            }
            set {
                this.nifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nifSpecified {
            get {
                return this.nifFieldSpecified;
            }
            set {
                this.nifFieldSpecified = value;
            }
        }
        
        public string periodo {
            get {
                return this.periodoField;
            }
            set {
                this.periodoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dataLimite {
            get {
                return this.dataLimiteField;
            }
            set {
                this.dataLimiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataLimiteSpecified {
            get {
                return this.dataLimiteFieldSpecified;
            }
            set {
                this.dataLimiteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pdf {
            get {
                return this.pdfField;
            }
            set {
                this.pdfField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterErrosRequest {
        
        private string modeloField;
        
        private long idDeclaracaoField;
        
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class obterErrosResponse {
        
        private int codigoField;
        
        private string mensagemField;
        
        private informacaoErrosType errosField;
        
        public int codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public informacaoErrosType erros {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class informacaoErrosType {
        
        private bool temMaisErrosField;
        
        private informacaoErroOuAlerta[] erroField;
        
        public bool temMaisErros {
            get {
                return this.temMaisErrosField;
            }
            set {
                this.temMaisErrosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("erro")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class informacaoAlertasType {
        
        private bool temMaisAlertasField;
        
        private informacaoErroOuAlerta[] alertaField;
        
        public bool temMaisAlertas {
            get {
                return this.temMaisAlertasField;
            }
            set {
                this.temMaisAlertasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("alerta")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class informacaoErroOuAlerta {
        
        private string anexoField;
        
        private string quadroField;
        
        private string tabelaField;
        
        private string linhaField;
        
        private string campoField;
        
        private string codigoField;
        
        private string mensagemField;
        
        private localizacaoType localizacaoField;
        
        public string anexo {
            get {
                return this.anexoField;
            }
            set {
                this.anexoField = value;
            }
        }
        
        public string quadro {
            get {
                return this.quadroField;
            }
            set {
                this.quadroField = value;
            }
        }
        
        public string tabela {
            get {
                return this.tabelaField;
            }
            set {
                this.tabelaField = value;
            }
        }
        
        public string linha {
            get {
                return this.linhaField;
            }
            set {
                this.linhaField = value;
            }
        }
        
        public string campo {
            get {
                return this.campoField;
            }
            set {
                this.campoField = value;
            }
        }
        
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                this.mensagemField = value;
            }
        }
        
        public localizacaoType localizacao {
            get {
                return this.localizacaoField;
            }
            set {
                this.localizacaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class localizacaoType {
        
        private string linhaField;
        
        private string colunaField;
        
        public string linha {
            get {
                return this.linhaField;
            }
            set {
                this.linhaField = value;
            }
        }
        
        public string coluna {
            get {
                return this.colunaField;
            }
            set {
                this.colunaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class dadosSubmissaoType {
        
        private long idDeclaracaoField;
        
        private System.DateTime dataField;
        
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
            }
        }
        
        public System.DateTime data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class infoConsultaType {
        
        private long idDeclaracaoField;
        
        private string nomeFicheiroField;
        
        private short anoField;
        
        private bool anoFieldSpecified;
        
        private short mesField;
        
        private bool mesFieldSpecified;
        
        private System.DateTime dataSubmissaoField;
        
        private situacaoType situacaoField;
        
        private System.DateTime dataSituacaoField;
        
        private string modoEntregaField;
        
        private string tamanhoFicheiroField;
        
        private long nifCCField;
        
        private bool nifCCFieldSpecified;
        
        private string nomeCCField;
        
        private informacaoErrosType errosField;
        
        public long idDeclaracao {
            get {
                return this.idDeclaracaoField;
            }
            set {
                this.idDeclaracaoField = value;
            }
        }
        
        public string nomeFicheiro {
            get {
                return this.nomeFicheiroField;
            }
            set {
                this.nomeFicheiroField = value;
            }
        }
        
        public short ano {
            get {
                return this.anoField;
            }
            set {
                this.anoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool anoSpecified {
            get {
                return this.anoFieldSpecified;
            }
            set {
                this.anoFieldSpecified = value;
            }
        }
        
        public short mes {
            get {
                return this.mesField;
            }
            set {
                this.mesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mesSpecified {
            get {
                return this.mesFieldSpecified;
            }
            set {
                this.mesFieldSpecified = value;
            }
        }
        
        public System.DateTime dataSubmissao {
            get {
                return this.dataSubmissaoField;
            }
            set {
                this.dataSubmissaoField = value;
            }
        }
        
        public situacaoType situacao {
            get {
                return this.situacaoField;
            }
            set {
                this.situacaoField = value;
            }
        }
        
        public System.DateTime dataSituacao {
            get {
                return this.dataSituacaoField;
            }
            set {
                this.dataSituacaoField = value;
            }
        }
        
        public string modoEntrega {
            get {
                return this.modoEntregaField;
            }
            set {
                this.modoEntregaField = value;
            }
        }
        
        public string tamanhoFicheiro {
            get {
                return this.tamanhoFicheiroField;
            }
            set {
                this.tamanhoFicheiroField = value;
            }
        }
        
        public long nifCC {
            get {
                return this.nifCCField;
            }
            set {
                this.nifCCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nifCCSpecified {
            get {
                return this.nifCCFieldSpecified;
            }
            set {
                this.nifCCFieldSpecified = value;
            }
        }
        
        public string nomeCC {
            get {
                return this.nomeCCField;
            }
            set {
                this.nomeCCField = value;
            }
        }
        
        public informacaoErrosType erros {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class situacaoType {
        
        private string codigoField;
        
        private string descricaoField;
        
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/oaatws/")]
    public partial class dadosPagamentoType {
        
        private int entidadeField;
        
        private long referenciaField;
        
        private long montanteField;
        
        public int entidade {
            get {
                return this.entidadeField;
            }
            set {
                this.entidadeField = value;
            }
        }
        
        public long referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
        
        public long montante {
            get {
                return this.montanteField;
            }
            set {
                this.montanteField = value;
            }
        }
    }
}
