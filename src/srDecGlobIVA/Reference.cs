/*
 * Carries the outcome of asynchronous web-service calls back to their completion handlers, one
 * event-args type per operation (submitting a declaration, checking submission state, fetching the
 * proof document and fetching payment data). Each type keeps the raw result array given at
 * construction and leaves error and cancellation to AsyncCompletedEventArgs. Its typed Result
 * property checks those first and then casts the first array element to the matching response
 * type.
 */
namespace CysaDex.srDecGlobIVA {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class submeterDeclaracaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw values returned by the call; only element 0 is ever read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation flag and caller state go to the base class, which is what lets
        /// RaiseExceptionIfNecessary act on them later.
        /// </summary>
        internal submeterDeclaracaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public submeterDMGIVAResponse Result {
            get {
                // Throws a TargetInvocationException wrapping the error if the call failed, or an
                // InvalidOperationException if it was cancelled, so a failed call's results are
                // never cast.
                this.RaiseExceptionIfNecessary();
                // A null element yields null, while an element of another type throws
                // InvalidCastException.
                return ((submeterDMGIVAResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class consultarEstadoSubmissaoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal consultarEstadoSubmissaoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public consultarEstadoSubmissaoDMGIVAResponse Result {
            get {
                // Same error-then-cancellation check as the other Result properties.
                this.RaiseExceptionIfNecessary();
                return ((consultarEstadoSubmissaoDMGIVAResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class obterComprovativoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal obterComprovativoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public obterComprovativoDMGIVAResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Relies on element 0 holding the proof-document response.
                return ((obterComprovativoDMGIVAResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class obterDadosPagamentoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal obterDadosPagamentoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public obterDadosPagamentoDMGIVAResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Relies on element 0 holding the payment-data response.
                return ((obterDadosPagamentoDMGIVAResponse)(this.results[0]));
            }
        }
    }
}
