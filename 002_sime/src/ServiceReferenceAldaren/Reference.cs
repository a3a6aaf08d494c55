namespace sime.ServiceReferenceAldaren {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersion", WrapperNamespace="http://ws.aldaren.example/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class getVersionRequest {
        
        public getVersionRequest() {
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersionResponse", WrapperNamespace="http://ws.aldaren.example/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class getVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.aldaren.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string version;
        
        public getVersionResponse() {
        }
        
        public getVersionResponse(string version) {
            this.version = version;
        }
    }
}
