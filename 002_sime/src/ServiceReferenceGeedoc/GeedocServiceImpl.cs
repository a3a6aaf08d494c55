namespace sime.ServiceReferenceGeedoc {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws/", ConfigurationName="ServiceReferenceGeedoc.GeedocServiceImpl")]
    public interface GeedocServiceImpl {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getVersionRequest", ReplyAction="http://ws/GeedocServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        sime.ServiceReferenceGeedoc.getVersionResponse getVersion(sime.ServiceReferenceGeedoc.getVersionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getAnimauxByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getAnimauxByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGeedoc.getAnimauxByElevageResponse getAnimauxByElevage(sime.ServiceReferenceGeedoc.getAnimauxByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getAnimauxAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getAnimauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGeedoc.getAnimauxAtDateByElevageResponse getAnimauxAtDateByElevage(sime.ServiceReferenceGeedoc.getAnimauxAtDateByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getProtocolesAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getProtocolesAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listeDefExp")]
        sime.ServiceReferenceGeedoc.getProtocolesAtDateByElevageResponse getProtocolesAtDateByElevage(sime.ServiceReferenceGeedoc.getProtocolesAtDateByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getLotsExperimentauxAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getLotsExperimentauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lotexpe")]
        sime.ServiceReferenceGeedoc.getLotsExperimentauxAtDateByElevageResponse getLotsExperimentauxAtDateByElevage(sime.ServiceReferenceGeedoc.getLotsExperimentauxAtDateByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getCampagneNaisAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getCampagneNaisAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="campagnes")]
        sime.ServiceReferenceGeedoc.getCampagneNaisAtDateByElevageResponse getCampagneNaisAtDateByElevage(sime.ServiceReferenceGeedoc.getCampagneNaisAtDateByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getCampagneReproAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getCampagneReproAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="campagnes")]
        sime.ServiceReferenceGeedoc.getCampagneReproAtDateByElevageResponse getCampagneReproAtDateByElevage(sime.ServiceReferenceGeedoc.getCampagneReproAtDateByElevageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/GeedocServiceImpl/getLotsPhysiquesAtDateByElevageRequest", ReplyAction="http://ws/GeedocServiceImpl/getLotsPhysiquesAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lotsphysiques")]
        sime.ServiceReferenceGeedoc.getLotsPhysiquesAtDateByElevageResponse getLotsPhysiquesAtDateByElevage(sime.ServiceReferenceGeedoc.getLotsPhysiquesAtDateByElevageRequest request);
    }
}
