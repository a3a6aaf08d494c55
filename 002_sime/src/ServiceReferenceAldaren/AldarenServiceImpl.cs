namespace sime.ServiceReferenceAldaren {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.aldaren.ga.talbezo.fr/", ConfigurationName="ServiceReferenceAldaren.AldarenServiceImpl")]
    public interface AldarenServiceImpl {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getVersionRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="version")]
        sime.ServiceReferenceAldaren.getVersionResponse getVersion(sime.ServiceReferenceAldaren.getVersionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxV2ByElevageIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxV2ByElevageIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animauxV2")]
        sime.ServiceReferenceAldaren.getAnimauxV2ByElevageIdResponse getAnimauxV2ByElevageId(sime.ServiceReferenceAldaren.getAnimauxV2ByElevageIdRequest request);
    }
}
