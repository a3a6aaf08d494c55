namespace sime.ServiceReferencePoisson {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.sipws.example/", ConfigurationName="ServiceReferencePoisson.SipServiceImpl")]
    public interface SipServiceImpl {
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getVersionResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getVersionRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getVersionResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        getVersionResponse getVersion(getVersionRequest request);

        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getAnimauxByUniteResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getAnimauxByUniteRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getAnimauxByUniteResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxByUniteResponse getAnimauxByUnite(getAnimauxByUniteRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getAnimauxByUniteByDateResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getAnimauxByUniteByDateRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getAnimauxByUniteByDateResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxByUniteByDateResponse getAnimauxByUniteByDate(getAnimauxByUniteByDateRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getLotsByDateAtElevageResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getLotsByDateAtElevageRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getLotsByDateAtElevageResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lots")]
        getLotsByDateAtElevageResponse getLotsByDateAtElevage(getLotsByDateAtElevageRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getTestsByDateAtElevageResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getTestsByDateAtElevageRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getTestsByDateAtElevageResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="tests")]
        getTestsByDateAtElevageResponse getTestsByDateAtElevage(getTestsByDateAtElevageRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getExpesByDateAtElevageResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getExpesByDateAtElevageRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getExpesByDateAtElevageResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="expes")]
        getExpesByDateAtElevageResponse getExpesByDateAtElevage(getExpesByDateAtElevageRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getZonesAtElevageResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getZonesAtElevageRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getZonesAtElevageResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="zones")]
        getZonesAtElevageResponse getZonesAtElevage(getZonesAtElevageRequest request);
        
        // CODEGEN: Génération d'un contrat de message, car le nom d'élément getBassinsAtElevageResponse de l'espace de noms du service ne peut pas être marqué comme nullable
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.sipws.example/SipServiceImpl/getBassinsAtElevageRequest", ReplyAction="http://ws.sipws.example/SipServiceImpl/getBassinsAtElevageResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="zones")]
        getBassinsAtElevageResponse getBassinsAtElevage(getBassinsAtElevageRequest request);
    }
}
