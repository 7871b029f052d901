namespace CysaDex.srComunicacaoSeriesSeriesAuFt {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(infoSerie))]
    [System.Web.Services.WebServiceBindingAttribute(Name="SeriesAutoFaturacaoWSPortBinding", Namespace="http://at.gov.pt/")]
    public class SeriesAutoFaturacaoWSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback registarSerieAutofaturacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback consultarSeriesAutofaturacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback finalizarSerieAutofaturacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback anularSerieAutofaturacaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback consultarAcordosAutofaturacaoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public SeriesAutoFaturacaoWSService() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srComunicacaoSeriesSeriesAuFt_SeriesAutoFaturacaoWSService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event registarSerieAutofaturacaoCompletedEventHandler registarSerieAutofaturacaoCompleted;
        
        public event consultarSeriesAutofaturacaoCompletedEventHandler consultarSeriesAutofaturacaoCompleted;
        
        public event finalizarSerieAutofaturacaoCompletedEventHandler finalizarSerieAutofaturacaoCompleted;
        
        public event anularSerieAutofaturacaoCompletedEventHandler anularSerieAutofaturacaoCompleted;
        
        public event consultarAcordosAutofaturacaoCompletedEventHandler consultarAcordosAutofaturacaoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("registarSerieAutofaturacaoResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serieAutofaturacaoResp registarSerieAutofaturacao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string numInicialSeq, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime dataInicioPrevUtiliz, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string numCertSWFatur, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string comunicarEmNomeDe, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nifAssociadoAoAcordo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string paisEstrangeiro, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nomeEstrangeiro) {
            object[] results = this.Invoke("registarSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        numInicialSeq,
                        dataInicioPrevUtiliz,
                        numCertSWFatur,
                        comunicarEmNomeDe,
                        nifAssociadoAoAcordo,
                        paisEstrangeiro,
                        nomeEstrangeiro});
            return ((serieAutofaturacaoResp)(results[0]));
        }
        
        public void registarSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string numInicialSeq, System.DateTime dataInicioPrevUtiliz, string numCertSWFatur, string comunicarEmNomeDe, string nifAssociadoAoAcordo, string paisEstrangeiro, string nomeEstrangeiro) {
            this.registarSerieAutofaturacaoAsync(serie, classeDoc, tipoDoc, numInicialSeq, dataInicioPrevUtiliz, numCertSWFatur, comunicarEmNomeDe, nifAssociadoAoAcordo, paisEstrangeiro, nomeEstrangeiro, null);
        }
        
        public void registarSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string numInicialSeq, System.DateTime dataInicioPrevUtiliz, string numCertSWFatur, string comunicarEmNomeDe, string nifAssociadoAoAcordo, string paisEstrangeiro, string nomeEstrangeiro, object userState) {
            if ((this.registarSerieAutofaturacaoOperationCompleted == null)) {
                this.registarSerieAutofaturacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregistarSerieAutofaturacaoOperationCompleted);
            }
            this.InvokeAsync("registarSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        numInicialSeq,
                        dataInicioPrevUtiliz,
                        numCertSWFatur,
                        comunicarEmNomeDe,
                        nifAssociadoAoAcordo,
                        paisEstrangeiro,
                        nomeEstrangeiro}, this.registarSerieAutofaturacaoOperationCompleted, userState);
        }
        
        private void OnregistarSerieAutofaturacaoOperationCompleted(object arg) {
            if ((this.registarSerieAutofaturacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registarSerieAutofaturacaoCompleted(this, new registarSerieAutofaturacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarSeriesAutofaturacaoResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public consultarSeriesAutofaturacaoResp consultarSeriesAutofaturacao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime dataRegistoDe, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dataRegistoDeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime dataRegistoAte, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dataRegistoAteSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nifAssociadoAoAcordo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string acordoRegistadoCom) {
            object[] results = this.Invoke("consultarSeriesAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        dataRegistoDe,
                        dataRegistoDeSpecified,
                        dataRegistoAte,
                        dataRegistoAteSpecified,
                        nifAssociadoAoAcordo,
                        acordoRegistadoCom});
            return ((consultarSeriesAutofaturacaoResp)(results[0]));
        }
        
        public void consultarSeriesAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, System.DateTime dataRegistoDe, bool dataRegistoDeSpecified, System.DateTime dataRegistoAte, bool dataRegistoAteSpecified, string nifAssociadoAoAcordo, string acordoRegistadoCom) {
            this.consultarSeriesAutofaturacaoAsync(serie, classeDoc, tipoDoc, codValidacaoSerie, dataRegistoDe, dataRegistoDeSpecified, dataRegistoAte, dataRegistoAteSpecified, nifAssociadoAoAcordo, acordoRegistadoCom, null);
        }
        
        public void consultarSeriesAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, System.DateTime dataRegistoDe, bool dataRegistoDeSpecified, System.DateTime dataRegistoAte, bool dataRegistoAteSpecified, string nifAssociadoAoAcordo, string acordoRegistadoCom, object userState) {
            if ((this.consultarSeriesAutofaturacaoOperationCompleted == null)) {
                this.consultarSeriesAutofaturacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarSeriesAutofaturacaoOperationCompleted);
            }
            this.InvokeAsync("consultarSeriesAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        dataRegistoDe,
                        dataRegistoDeSpecified,
                        dataRegistoAte,
                        dataRegistoAteSpecified,
                        nifAssociadoAoAcordo,
                        acordoRegistadoCom}, this.consultarSeriesAutofaturacaoOperationCompleted, userState);
        }
        
        private void OnconsultarSeriesAutofaturacaoOperationCompleted(object arg) {
            if ((this.consultarSeriesAutofaturacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarSeriesAutofaturacaoCompleted(this, new consultarSeriesAutofaturacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("finalizarSerieAutoFaturacaoResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serieAutofaturacaoResp finalizarSerieAutofaturacao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")] string seqUltimoDocEmitido, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string justificacao, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string acordoRegistadoCom, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nifAssociadoAoAcordo) {
            object[] results = this.Invoke("finalizarSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        seqUltimoDocEmitido,
                        justificacao,
                        acordoRegistadoCom,
                        nifAssociadoAoAcordo});
            return ((serieAutofaturacaoResp)(results[0]));
        }
        
        public void finalizarSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string seqUltimoDocEmitido, string justificacao, string acordoRegistadoCom, string nifAssociadoAoAcordo) {
            this.finalizarSerieAutofaturacaoAsync(serie, classeDoc, tipoDoc, codValidacaoSerie, seqUltimoDocEmitido, justificacao, acordoRegistadoCom, nifAssociadoAoAcordo, null);
        }
        
        public void finalizarSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string seqUltimoDocEmitido, string justificacao, string acordoRegistadoCom, string nifAssociadoAoAcordo, object userState) {
            if ((this.finalizarSerieAutofaturacaoOperationCompleted == null)) {
                this.finalizarSerieAutofaturacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfinalizarSerieAutofaturacaoOperationCompleted);
            }
            this.InvokeAsync("finalizarSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        seqUltimoDocEmitido,
                        justificacao,
                        acordoRegistadoCom,
                        nifAssociadoAoAcordo}, this.finalizarSerieAutofaturacaoOperationCompleted, userState);
        }
        
        private void OnfinalizarSerieAutofaturacaoOperationCompleted(object arg) {
            if ((this.finalizarSerieAutofaturacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.finalizarSerieAutofaturacaoCompleted(this, new finalizarSerieAutofaturacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("anularSerieAutofaturacaoResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serieAutofaturacaoResp anularSerieAutofaturacao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string motivo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool declaracaoNaoEmissao, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string acordoRegistadoCom, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nifAssociadoAoAcordo) {
            object[] results = this.Invoke("anularSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        motivo,
                        declaracaoNaoEmissao,
                        acordoRegistadoCom,
                        nifAssociadoAoAcordo});
            return ((serieAutofaturacaoResp)(results[0]));
        }
        
        public void anularSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string motivo, bool declaracaoNaoEmissao, string acordoRegistadoCom, string nifAssociadoAoAcordo) {
            this.anularSerieAutofaturacaoAsync(serie, classeDoc, tipoDoc, codValidacaoSerie, motivo, declaracaoNaoEmissao, acordoRegistadoCom, nifAssociadoAoAcordo, null);
        }
        
        public void anularSerieAutofaturacaoAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string motivo, bool declaracaoNaoEmissao, string acordoRegistadoCom, string nifAssociadoAoAcordo, object userState) {
            if ((this.anularSerieAutofaturacaoOperationCompleted == null)) {
                this.anularSerieAutofaturacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnanularSerieAutofaturacaoOperationCompleted);
            }
            this.InvokeAsync("anularSerieAutofaturacao", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        motivo,
                        declaracaoNaoEmissao,
                        acordoRegistadoCom,
                        nifAssociadoAoAcordo}, this.anularSerieAutofaturacaoOperationCompleted, userState);
        }
        
        private void OnanularSerieAutofaturacaoOperationCompleted(object arg) {
            if ((this.anularSerieAutofaturacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.anularSerieAutofaturacaoCompleted(this, new anularSerieAutofaturacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarAcordosAutofaturacaoResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public consultarAcordosAutofaturacaoResp consultarAcordosAutofaturacao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nifAssociadoAoAcordo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string estado, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime periodoDeAutorizacaoDe, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool periodoDeAutorizacaoDeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] System.DateTime periodoDeAutorizacaoAte, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")] [System.Xml.Serialization.XmlIgnoreAttribute()] bool periodoDeAutorizacaoAteSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string acordoRegistadoCom, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string paisEstrangeiro) {
            object[] results = this.Invoke("consultarAcordosAutofaturacao", new object[] {
                        nifAssociadoAoAcordo,
                        estado,
                        periodoDeAutorizacaoDe,
                        periodoDeAutorizacaoDeSpecified,
                        periodoDeAutorizacaoAte,
                        periodoDeAutorizacaoAteSpecified,
                        acordoRegistadoCom,
                        paisEstrangeiro});
            return ((consultarAcordosAutofaturacaoResp)(results[0]));
        }
        
        public void consultarAcordosAutofaturacaoAsync(string nifAssociadoAoAcordo, string estado, System.DateTime periodoDeAutorizacaoDe, bool periodoDeAutorizacaoDeSpecified, System.DateTime periodoDeAutorizacaoAte, bool periodoDeAutorizacaoAteSpecified, string acordoRegistadoCom, string paisEstrangeiro) {
            this.consultarAcordosAutofaturacaoAsync(nifAssociadoAoAcordo, estado, periodoDeAutorizacaoDe, periodoDeAutorizacaoDeSpecified, periodoDeAutorizacaoAte, periodoDeAutorizacaoAteSpecified, acordoRegistadoCom, paisEstrangeiro, null);
        }
        
        public void consultarAcordosAutofaturacaoAsync(string nifAssociadoAoAcordo, string estado, System.DateTime periodoDeAutorizacaoDe, bool periodoDeAutorizacaoDeSpecified, System.DateTime periodoDeAutorizacaoAte, bool periodoDeAutorizacaoAteSpecified, string acordoRegistadoCom, string paisEstrangeiro, object userState) {
            if ((this.consultarAcordosAutofaturacaoOperationCompleted == null)) {
                this.consultarAcordosAutofaturacaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarAcordosAutofaturacaoOperationCompleted);
            }
            this.InvokeAsync("consultarAcordosAutofaturacao", new object[] {
                        nifAssociadoAoAcordo,
                        estado,
                        periodoDeAutorizacaoDe,
                        periodoDeAutorizacaoDeSpecified,
                        periodoDeAutorizacaoAte,
                        periodoDeAutorizacaoAteSpecified,
                        acordoRegistadoCom,
                        paisEstrangeiro}, this.consultarAcordosAutofaturacaoOperationCompleted, userState);
        }
        
        private void OnconsultarAcordosAutofaturacaoOperationCompleted(object arg) {
            if ((this.consultarAcordosAutofaturacaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarAcordosAutofaturacaoCompleted(this, new consultarAcordosAutofaturacaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
