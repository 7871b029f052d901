namespace CysaDex.srComunicacaoSeriesSeriesAuFt {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://at.gov.pt/")]
    public class serieAutofaturacaoResp {
        
        private infoSerieAutofaturacao infoSerieAutofaturacaoField;
        
        private infoResultOper infoResultOperField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoSerieAutofaturacao infoSerieAutofaturacao
        {
            get {
                return this.infoSerieAutofaturacaoField;
            }
            set {
                this.infoSerieAutofaturacaoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public infoResultOper infoResultOper
        {
            get {
                return this.infoResultOperField;
            }
            set {
                this.infoResultOperField = value;
            }
        }
    }
}
