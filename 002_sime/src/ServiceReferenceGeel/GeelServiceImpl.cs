namespace sime.ServiceReferenceGeel {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.geelws.ga.talbezo.fr/", ConfigurationName="ServiceReferenceGeel.GeelServiceImpl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface GeelServiceImpl {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getVersionRequest", ReplyAction="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        sime.ServiceReferenceGeel.getVersionResponse getVersion(sime.ServiceReferenceGeel.getVersionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getAnimauxByElevageRequest", ReplyAction="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getAnimauxByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGeel.getAnimauxByElevageResponse getAnimauxByElevage(sime.ServiceReferenceGeel.getAnimauxByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getAnimauxByElevageAtDateRequest", ReplyAction="http://ws.geelws.ga.talbezo.fr/GeelServiceImpl/getAnimauxByElevageAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGeel.getAnimauxByElevageAtDateResponse getAnimauxByElevageAtDate(sime.ServiceReferenceGeel.getAnimauxByElevageAtDateRequest request);
    }
}
