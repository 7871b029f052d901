using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
namespace CysaDex.srComunicacaoSeries
{
   
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SeriesWSPortBinding", Namespace="http://at.gov.pt/")]
    public class SeriesWSService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback registarSerieOperationCompleted;
        
        private System.Threading.SendOrPostCallback finalizarSerieOperationCompleted;
        
        private System.Threading.SendOrPostCallback consultarSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback anularSerieOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public SeriesWSService() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srComunicacaoSeries_SeriesWSService;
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
        
        public event registarSerieCompletedEventHandler registarSerieCompleted;
        
        public event finalizarSerieCompletedEventHandler finalizarSerieCompleted;
        
        public event consultarSeriesCompletedEventHandler consultarSeriesCompleted;
        
        public event anularSerieCompletedEventHandler anularSerieCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("registarSerieResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public seriesResp registarSerie([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numInicialSeq, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime dataInicioPrevUtiliz, [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numCertSWFatur, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string meioProcessamento) {
            object[] results = this.Invoke("registarSerie", new object[] {
                        serie,
                        tipoSerie,
                        classeDoc,
                        tipoDoc,
                        numInicialSeq,
                        dataInicioPrevUtiliz,
                        numCertSWFatur,
                        meioProcessamento});
            return ((seriesResp)(results[0]));
        }
        
        public void registarSerieAsync(string serie, string tipoSerie, string classeDoc, string tipoDoc, string numInicialSeq, System.DateTime dataInicioPrevUtiliz, string numCertSWFatur, string meioProcessamento) {
            this.registarSerieAsync(serie, tipoSerie, classeDoc, tipoDoc, numInicialSeq, dataInicioPrevUtiliz, numCertSWFatur, meioProcessamento, null);
        }
        
        public void registarSerieAsync(string serie, string tipoSerie, string classeDoc, string tipoDoc, string numInicialSeq, System.DateTime dataInicioPrevUtiliz, string numCertSWFatur, string meioProcessamento, object userState) {
            if ((this.registarSerieOperationCompleted == null)) {
                this.registarSerieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregistarSerieOperationCompleted);
            }
            this.InvokeAsync("registarSerie", new object[] {
                        serie,
                        tipoSerie,
                        classeDoc,
                        tipoDoc,
                        numInicialSeq,
                        dataInicioPrevUtiliz,
                        numCertSWFatur,
                        meioProcessamento}, this.registarSerieOperationCompleted, userState);
        }
        
        private void OnregistarSerieOperationCompleted(object arg) {
            if ((this.registarSerieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registarSerieCompleted(this, new registarSerieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("finalizarSerieResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public seriesResp finalizarSerie([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string seqUltimoDocEmitido, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string justificacao) {
            object[] results = this.Invoke("finalizarSerie", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        seqUltimoDocEmitido,
                        justificacao});
            return ((seriesResp)(results[0]));
        }
        
        public void finalizarSerieAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string seqUltimoDocEmitido, string justificacao) {
            this.finalizarSerieAsync(serie, classeDoc, tipoDoc, codValidacaoSerie, seqUltimoDocEmitido, justificacao, null);
        }
        
        public void finalizarSerieAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string seqUltimoDocEmitido, string justificacao, object userState) {
            if ((this.finalizarSerieOperationCompleted == null)) {
                this.finalizarSerieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfinalizarSerieOperationCompleted);
            }
            this.InvokeAsync("finalizarSerie", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        seqUltimoDocEmitido,
                        justificacao}, this.finalizarSerieOperationCompleted, userState);
        }
        
        private void OnfinalizarSerieOperationCompleted(object arg) {
            if ((this.finalizarSerieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.finalizarSerieCompleted(this, new finalizarSerieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarSeriesResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public consultSeriesResp consultarSeries([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime dataRegistoDe, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool dataRegistoDeSpecified, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime dataRegistoAte, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool dataRegistoAteSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string estado, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string meioProcessamento) {
            object[] results = this.Invoke("consultarSeries", new object[] {
                        serie,
                        tipoSerie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        dataRegistoDe,
                        dataRegistoDeSpecified,
                        dataRegistoAte,
                        dataRegistoAteSpecified,
                        estado,
                        meioProcessamento});
            return ((consultSeriesResp)(results[0]));
        }
        
        public void consultarSeriesAsync(string serie, string tipoSerie, string classeDoc, string tipoDoc, string codValidacaoSerie, System.DateTime dataRegistoDe, bool dataRegistoDeSpecified, System.DateTime dataRegistoAte, bool dataRegistoAteSpecified, string estado, string meioProcessamento) {
            this.consultarSeriesAsync(serie, tipoSerie, classeDoc, tipoDoc, codValidacaoSerie, dataRegistoDe, dataRegistoDeSpecified, dataRegistoAte, dataRegistoAteSpecified, estado, meioProcessamento, null);
        }
        
        public void consultarSeriesAsync(string serie, string tipoSerie, string classeDoc, string tipoDoc, string codValidacaoSerie, System.DateTime dataRegistoDe, bool dataRegistoDeSpecified, System.DateTime dataRegistoAte, bool dataRegistoAteSpecified, string estado, string meioProcessamento, object userState) {
            if ((this.consultarSeriesOperationCompleted == null)) {
                this.consultarSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarSeriesOperationCompleted);
            }
            this.InvokeAsync("consultarSeries", new object[] {
                        serie,
                        tipoSerie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        dataRegistoDe,
                        dataRegistoDeSpecified,
                        dataRegistoAte,
                        dataRegistoAteSpecified,
                        estado,
                        meioProcessamento}, this.consultarSeriesOperationCompleted, userState);
        }
        
        private void OnconsultarSeriesOperationCompleted(object arg) {
            if ((this.consultarSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarSeriesCompleted(this, new consultarSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://at.gov.pt/", ResponseNamespace="http://at.gov.pt/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("anularSerieResp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public seriesResp anularSerie([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string serie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string classeDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipoDoc, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string codValidacaoSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string motivo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool declaracaoNaoEmissao) {
            object[] results = this.Invoke("anularSerie", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        motivo,
                        declaracaoNaoEmissao});
            return ((seriesResp)(results[0]));
        }
        
        public void anularSerieAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string motivo, bool declaracaoNaoEmissao) {
            this.anularSerieAsync(serie, classeDoc, tipoDoc, codValidacaoSerie, motivo, declaracaoNaoEmissao, null);
        }
        
        public void anularSerieAsync(string serie, string classeDoc, string tipoDoc, string codValidacaoSerie, string motivo, bool declaracaoNaoEmissao, object userState) {
            if ((this.anularSerieOperationCompleted == null)) {
                this.anularSerieOperationCompleted = new System.Threading.SendOrPostCallback(this.OnanularSerieOperationCompleted);
            }
            this.InvokeAsync("anularSerie", new object[] {
                        serie,
                        classeDoc,
                        tipoDoc,
                        codValidacaoSerie,
                        motivo,
                        declaracaoNaoEmissao}, this.anularSerieOperationCompleted, userState);
        }
        
        private void OnanularSerieOperationCompleted(object arg) {
            if ((this.anularSerieCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.anularSerieCompleted(this, new anularSerieCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class seriesResp {
        
        private seriesInfo infoSerieField;
        
        private operationResultInfo infoResultOperField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public seriesInfo infoSerie {
            get {
                return this.infoSerieField;
            }
            set {
                this.infoSerieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultInfo infoResultOper {
            get {
                return this.infoResultOperField;
            }
            set {
                this.infoResultOperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class seriesInfo {
        
        private string serieField;
        
        private string tipoSerieField;
        
        private string classeDocField;
        
        private string tipoDocField;
        
        private string numInicialSeqField;
        
        private string numFinalSeqField;
        
        private System.DateTime dataInicioPrevUtilizField;
        
        private string seqUltimoDocEmitidoField;
        
        private string meioProcessamentoField;
        
        private string numCertSWFaturField;
        
        private string codValidacaoSerieField;
        
        private System.DateTime dataRegistoField;
        
        private string estadoField;
        
        private string motivoEstadoField;
        
        private string justificacaoField;
        
        private System.DateTime dataEstadoField;
        
        private string nifComunicouField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoSerie {
            get {
                return this.tipoSerieField;
            }
            set {
                this.tipoSerieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string classeDoc {
            get {
                return this.classeDocField;
            }
            set {
                this.classeDocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoDoc {
            get {
                return this.tipoDocField;
            }
            set {
                this.tipoDocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numInicialSeq {
            get {
                return this.numInicialSeqField;
            }
            set {
                this.numInicialSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numFinalSeq {
            get {
                return this.numFinalSeqField;
            }
            set {
                this.numFinalSeqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataInicioPrevUtiliz {
            get {
                return this.dataInicioPrevUtilizField;
            }
            set {
                this.dataInicioPrevUtilizField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seqUltimoDocEmitido {
            get {
                return this.seqUltimoDocEmitidoField;
            }
            set {
                this.seqUltimoDocEmitidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string meioProcessamento {
            get {
                return this.meioProcessamentoField;
            }
            set {
                this.meioProcessamentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numCertSWFatur {
            get {
                return this.numCertSWFaturField;
            }
            set {
                this.numCertSWFaturField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codValidacaoSerie {
            get {
                return this.codValidacaoSerieField;
            }
            set {
                this.codValidacaoSerieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataRegisto {
            get {
                return this.dataRegistoField;
            }
            set {
                this.dataRegistoField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string motivoEstado {
            get {
                return this.motivoEstadoField;
            }
            set {
                this.motivoEstadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string justificacao {
            get {
                return this.justificacaoField;
            }
            set {
                this.justificacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataEstado {
            get {
                return this.dataEstadoField;
            }
            set {
                this.dataEstadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nifComunicou {
            get {
                return this.nifComunicouField;
            }
            set {
                this.nifComunicouField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class consultSeriesResp {
        
        private seriesInfo[] infoSerieField;
        
        private operationResultInfo infoResultOperField;
        
        [System.Xml.Serialization.XmlElementAttribute("infoSerie", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public seriesInfo[] infoSerie {
            get {
                return this.infoSerieField;
            }
            set {
                this.infoSerieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultInfo infoResultOper {
            get {
                return this.infoResultOperField;
            }
            set {
                this.infoResultOperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class operationResultInfo {
        
        private string codResultOperField;
        
        private string msgResultOperField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codResultOper {
            get {
                return this.codResultOperField;
            }
            set {
                this.codResultOperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string msgResultOper {
            get {
                return this.msgResultOperField;
            }
            set {
                this.msgResultOperField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void registarSerieCompletedEventHandler(object sender, registarSerieCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class registarSerieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal registarSerieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public seriesResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((seriesResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void finalizarSerieCompletedEventHandler(object sender, finalizarSerieCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class finalizarSerieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal finalizarSerieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public seriesResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((seriesResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void consultarSeriesCompletedEventHandler(object sender, consultarSeriesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class consultarSeriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal consultarSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public consultSeriesResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((consultSeriesResp)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void anularSerieCompletedEventHandler(object sender, anularSerieCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class anularSerieCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal anularSerieCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public seriesResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((seriesResp)(this.results[0]));
            }
        }
    }
}
