namespace CysaDex.srModelo22 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Design;
    using Microsoft.Web.Services3.Messaging;
    using System.Xml.Schema;
    using System.Web.Services.Description;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SubmeterDeclaracaoIRCPortBinding", Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2" +
        "020")]
    public class SubmeterDeclaracaoIRCServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback submeterDeclaracaoOperationCompleted;
        
        private System.Threading.SendOrPostCallback validarDeclaracaoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SubmeterDeclaracaoIRCServiceWse() {
            this.Url = global::CysaDex.Properties.Settings.Default.CysaDex_srModelo22_SubmeterDeclaracaoIRCService;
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
        
        public event submeterDeclaracaoCompletedEventHandler submeterDeclaracaoCompleted;
        
        public event validarDeclaracaoCompletedEventHandler validarDeclaracaoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:submeterDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submeterDeclaracaoIRCResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2" +
            "020")]
        public submeterDeclaracaoIRCResponse submeterDeclaracao([System.Xml.Serialization.XmlElementAttribute(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2" +
            "020")] submeterDeclaracaoIRCRequest submeterDeclaracaoIRCRequest) {
            object[] results = this.Invoke("submeterDeclaracao", new object[] {
                        submeterDeclaracaoIRCRequest});
            return ((submeterDeclaracaoIRCResponse)(results[0]));
        }
        
        public void submeterDeclaracaoAsync(submeterDeclaracaoIRCRequest submeterDeclaracaoIRCRequest) {
            this.submeterDeclaracaoAsync(submeterDeclaracaoIRCRequest, null);
        }
        
        public void submeterDeclaracaoAsync(submeterDeclaracaoIRCRequest submeterDeclaracaoIRCRequest, object userState) {
            if ((this.submeterDeclaracaoOperationCompleted == null)) {
                this.submeterDeclaracaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmeterDeclaracaoOperationCompleted);
            }
            this.InvokeAsync("submeterDeclaracao", new object[] {
                        submeterDeclaracaoIRCRequest}, this.submeterDeclaracaoOperationCompleted, userState);
        }
        
        private void OnsubmeterDeclaracaoOperationCompleted(object arg) {
            if ((this.submeterDeclaracaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submeterDeclaracaoCompleted(this, new submeterDeclaracaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("tns:validarDeclaracao", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("validarDeclaracaoIRCResponse", Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2" +
            "020")]
        public validarDeclaracaoIRCResponse validarDeclaracao([System.Xml.Serialization.XmlElementAttribute(Namespace="https://servicos.portaldasfinancas.gov.pt/dm22ircws/SubmeterDeclaracaoIRCService/2" +
            "020")] validarDeclaracaoIRCRequest validarDeclaracaoIRCRequest) {
            object[] results = this.Invoke("validarDeclaracao", new object[] {
                        validarDeclaracaoIRCRequest});
            return ((validarDeclaracaoIRCResponse)(results[0]));
        }
        
        public void validarDeclaracaoAsync(validarDeclaracaoIRCRequest validarDeclaracaoIRCRequest) {
            this.validarDeclaracaoAsync(validarDeclaracaoIRCRequest, null);
        }
        
        public void validarDeclaracaoAsync(validarDeclaracaoIRCRequest validarDeclaracaoIRCRequest, object userState) {
            if ((this.validarDeclaracaoOperationCompleted == null)) {
                this.validarDeclaracaoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidarDeclaracaoOperationCompleted);
            }
            this.InvokeAsync("validarDeclaracao", new object[] {
                        validarDeclaracaoIRCRequest}, this.validarDeclaracaoOperationCompleted, userState);
        }
        
        private void OnvalidarDeclaracaoOperationCompleted(object arg) {
            if ((this.validarDeclaracaoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.validarDeclaracaoCompleted(this, new validarDeclaracaoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
