namespace sime.ServiceReferenceGeedoc {
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAnimauxByElevageResponse", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getAnimauxByElevageResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("animaux", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public animal[] animaux;
        
        public getAnimauxByElevageResponse() {
        }
        
        public getAnimauxByElevageResponse(animal[] animaux) {
            this.animaux = animaux;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAnimauxAtDateByElevage", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getAnimauxAtDateByElevageRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public string elvProd;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=1)]
        public string prod;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=2)]
        public string espece;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=3)]
        public System.DateTime datePresence;
        
        public getAnimauxAtDateByElevageRequest() {
        }
        
        public getAnimauxAtDateByElevageRequest(string elvProd, string prod, string espece, System.DateTime datePresence) {
            this.elvProd = elvProd;
            this.prod = prod;
            this.espece = espece;
            this.datePresence = datePresence;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getAnimauxAtDateByElevageResponse", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getAnimauxAtDateByElevageResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("animaux", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public animal[] animaux;
        
        public getAnimauxAtDateByElevageResponse() {
        }
        
        public getAnimauxAtDateByElevageResponse(animal[] animaux) {
            this.animaux = animaux;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getProtocolesAtDateByElevage", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getProtocolesAtDateByElevageRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public string elvProd;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=1)]
        public string prod;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=2)]
        public string espece;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=3)]
        public System.DateTime datePresence;
        
        public getProtocolesAtDateByElevageRequest() {
        }
        
        public getProtocolesAtDateByElevageRequest(string elvProd, string prod, string espece, System.DateTime datePresence) {
            this.elvProd = elvProd;
            this.prod = prod;
            this.espece = espece;
            this.datePresence = datePresence;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getProtocolesAtDateByElevageResponse", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getProtocolesAtDateByElevageResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("listeDefExp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public definitionExpe[] listeDefExp;
        
        public getProtocolesAtDateByElevageResponse() {
        }
        
        public getProtocolesAtDateByElevageResponse(definitionExpe[] listeDefExp) {
            this.listeDefExp = listeDefExp;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="getLotsExperimentauxAtDateByElevageResponse", WrapperNamespace="http://ws/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getLotsExperimentauxAtDateByElevageResponse {
        
        [System.Xml.Serialization.XmlElementAttribute("lotexpe", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws/", Order=0)]
        public lotExpe[] lotexpe;
        
        public getLotsExperimentauxAtDateByElevageResponse() {
        }
        
        public getLotsExperimentauxAtDateByElevageResponse(lotExpe[] lotexpe) {
            this.lotexpe = lotexpe;
        }
    }
}
