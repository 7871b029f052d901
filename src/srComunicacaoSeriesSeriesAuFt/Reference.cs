namespace CysaDex.srComunicacaoSeriesSeriesAuFt {
    // Os campos da série são os de seriesInfo do serviço de séries.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class infoSerie : CysaDex.srComunicacaoSeries.seriesInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class infoSerieAutofaturacao : infoSerie {
        
        private string acordoRegistadoComField;
        
        private string nifAssociadoAoAcordoField;
        
        private string paisEstrangeiroField;
        
        private string nomeEstrangeiroField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acordoRegistadoCom {
            get {
                return this.acordoRegistadoComField;
            }
            set {
                this.acordoRegistadoComField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nifAssociadoAoAcordo {
            get {
                return this.nifAssociadoAoAcordoField;
            }
            set {
                this.nifAssociadoAoAcordoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paisEstrangeiro {
            get {
                return this.paisEstrangeiroField;
            }
            set {
                this.paisEstrangeiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeEstrangeiro {
            get {
                return this.nomeEstrangeiroField;
            }
            set {
                this.nomeEstrangeiroField = value;
            }
        }
    }
    
    // O resultado da operação tem os campos de operationResultInfo do serviço de séries.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class infoResultOper : CysaDex.srComunicacaoSeries.operationResultInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class consultarSeriesAutofaturacaoResp {
        
        private infoSerieAutofaturacao[] infoSerieAutofaturacaoField;
        
        private infoResultOper infoResultOperField;
        
        [System.Xml.Serialization.XmlElementAttribute("infoSerieAutofaturacao", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoSerieAutofaturacao[] infoSerieAutofaturacao {
            get {
                return this.infoSerieAutofaturacaoField;
            }
            set {
                this.infoSerieAutofaturacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoResultOper infoResultOper {
            get {
                return this.infoResultOperField;
            }
            set {
                this.infoResultOperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class consultarAcordosAutofaturacaoResp {
        
        private infoAcordoAutofaturacao[] infoAcordoAutofaturacaoField;
        
        private infoResultOper infoResultOperField;
        
        [System.Xml.Serialization.XmlElementAttribute("infoAcordoAutofaturacao", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoAcordoAutofaturacao[] infoAcordoAutofaturacao {
            get {
                return this.infoAcordoAutofaturacaoField;
            }
            set {
                this.infoAcordoAutofaturacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoResultOper infoResultOper {
            get {
                return this.infoResultOperField;
            }
            set {
                this.infoResultOperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class infoAcordoAutofaturacao {
        
        private string acordoRegistadoComField;
        
        private string nifAdquirenteField;
        
        private string nomeAdquirenteField;
        
        private string nifAssociadoAoAcordoField;
        
        private string nomeNifAssociadoAoAcordoField;
        
        private string paisEstrangeiroField;
        
        private string estadoField;
        
        private System.DateTime periodoAutorizacaoDeField;
        
        private System.DateTime periodoAutorizacaoAteField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string acordoRegistadoCom {
            get {
                return this.acordoRegistadoComField;
            }
            set {
                this.acordoRegistadoComField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nifAdquirente {
            get {
                return this.nifAdquirenteField;
            }
            set {
                this.nifAdquirenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeAdquirente {
            get {
                return this.nomeAdquirenteField;
            }
            set {
                this.nomeAdquirenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nifAssociadoAoAcordo {
            get {
                return this.nifAssociadoAoAcordoField;
            }
            set {
                this.nifAssociadoAoAcordoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeNifAssociadoAoAcordo {
            get {
                return this.nomeNifAssociadoAoAcordoField;
            }
            set {
                this.nomeNifAssociadoAoAcordoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paisEstrangeiro {
            get {
                return this.paisEstrangeiroField;
            }
            set {
                this.paisEstrangeiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime periodoAutorizacaoDe {
            get {
                return this.periodoAutorizacaoDeField;
            }
            set {
                this.periodoAutorizacaoDeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime periodoAutorizacaoAte {
            get {
                return this.periodoAutorizacaoAteField;
            }
            set {
                this.periodoAutorizacaoAteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void registarSerieAutofaturacaoCompletedEventHandler(object sender, registarSerieAutofaturacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class registarSerieAutofaturacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal registarSerieAutofaturacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public serieAutofaturacaoResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((serieAutofaturacaoResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void consultarSeriesAutofaturacaoCompletedEventHandler(object sender, consultarSeriesAutofaturacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class consultarSeriesAutofaturacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal consultarSeriesAutofaturacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public consultarSeriesAutofaturacaoResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((consultarSeriesAutofaturacaoResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void finalizarSerieAutofaturacaoCompletedEventHandler(object sender, finalizarSerieAutofaturacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class finalizarSerieAutofaturacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal finalizarSerieAutofaturacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public serieAutofaturacaoResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((serieAutofaturacaoResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void anularSerieAutofaturacaoCompletedEventHandler(object sender, anularSerieAutofaturacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class anularSerieAutofaturacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal anularSerieAutofaturacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public serieAutofaturacaoResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((serieAutofaturacaoResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void consultarAcordosAutofaturacaoCompletedEventHandler(object sender, consultarAcordosAutofaturacaoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class consultarAcordosAutofaturacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal consultarAcordosAutofaturacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public consultarAcordosAutofaturacaoResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((consultarAcordosAutofaturacaoResp)(this.results[0]));
            }
        }
    }
}
