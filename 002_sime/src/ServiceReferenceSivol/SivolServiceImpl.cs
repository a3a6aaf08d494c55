namespace sime.ServiceReferenceSivol {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws/", ConfigurationName="ServiceReferenceSivol.SivolServiceImpl")]
    public interface SivolServiceImpl {
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getVersionResponse de l'espace de noms http://ws/ ne peut pas être marqué comme nullable
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/SivolServiceImpl/getVersionRequest", ReplyAction="http://ws/SivolServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        getVersionResponse getVersion(getVersionRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getAnimauxByElevageResponse de l'espace de noms http://ws/ ne peut pas être marqué comme nullable
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/SivolServiceImpl/getAnimauxByElevageRequest", ReplyAction="http://ws/SivolServiceImpl/getAnimauxByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxByElevageResponse getAnimauxByElevage(getAnimauxByElevageRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getAnimauxAtDateByElevageResponse de l'espace de noms http://ws/ ne peut pas être marqué comme nullable
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/SivolServiceImpl/getAnimauxAtDateByElevageRequest", ReplyAction="http://ws/SivolServiceImpl/getAnimauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxAtDateByElevageResponse getAnimauxAtDateByElevage(getAnimauxAtDateByElevageRequest request);
    }
}
