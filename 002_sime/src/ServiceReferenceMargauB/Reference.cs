#pragma warning disable 1591

namespace sime.ServiceReferenceMargauB {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws/", ConfigurationName="ServiceReferenceMargauB.MargauBServiceImpl")]
    public interface MargauBServiceImpl {
        
        // CODEGEN: Generating message contract since the wrapper name (getVersionRequest) of message getVersionRequest does not match the default value (getVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getVersionRequest", ReplyAction="http://ws/MargauBServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        getVersionResponse getVersion(getVersionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAnimauxByElevageRequest) of message getAnimauxByElevageRequest does not match the default value (getAnimauxByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getAnimauxByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getAnimauxByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxByElevageResponse getAnimauxByElevage(getAnimauxByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAnimauxAtDateByElevageRequest) of message getAnimauxAtDateByElevageRequest does not match the default value (getAnimauxAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getAnimauxAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getAnimauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxAtDateByElevageResponse getAnimauxAtDateByElevage(getAnimauxAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getBatimentsAtDateByElevageRequest) of message getBatimentsAtDateByElevageRequest does not match the default value (getBatimentsAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getBatimentsAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getBatimentsAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="batiments")]
        getBatimentsAtDateByElevageResponse getBatimentsAtDateByElevage(getBatimentsAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLocalisationsAtDateByElevageRequest) of message getLocalisationsAtDateByElevageRequest does not match the default value (getLocalisationsAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getLocalisationsAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getLocalisationsAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="localisations")]
        getLocalisationsAtDateByElevageResponse getLocalisationsAtDateByElevage(getLocalisationsAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProtocolesAtDateByElevageRequest) of message getProtocolesAtDateByElevageRequest does not match the default value (getProtocolesAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getProtocolesAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getProtocolesAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="protocoles")]
        getProtocolesAtDateByElevageResponse getProtocolesAtDateByElevage(getProtocolesAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLotsExperimentauxAtDateByElevageRequest) of message getLotsExperimentauxAtDateByElevageRequest does not match the default value (getLotsExperimentauxAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getLotsExperimentauxAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getLotsExperimentauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lotsExperimentaux")]
        getLotsExperimentauxAtDateByElevageResponse getLotsExperimentauxAtDateByElevage(getLotsExperimentauxAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLotsVirtuelsAtDateByElevageRequest) of message getLotsVirtuelsAtDateByElevageRequest does not match the default value (getLotsVirtuelsAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getLotsVirtuelsAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getLotsVirtuelsAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lotsVirtuels")]
        getLotsVirtuelsAtDateByElevageResponse getLotsVirtuelsAtDateByElevage(getLotsVirtuelsAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getCampagnesReproAtDateByElevageRequest) of message getCampagnesReproAtDateByElevageRequest does not match the default value (getCampagnesReproAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getCampagnesReproAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getCampagnesReproAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="campagnesRepro")]
        getCampagnesReproAtDateByElevageResponse getCampagnesReproAtDateByElevage(getCampagnesReproAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getCampagnesNaisAtDateByElevageRequest) of message getCampagnesNaisAtDateByElevageRequest does not match the default value (getCampagnesNaisAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauBServiceImpl/getCampagnesNaisAtDateByElevageRequest", ReplyAction="http://ws/MargauBServiceImpl/getCampagnesNaisAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="campagnesNais")]
        getCampagnesNaisAtDateByElevageResponse getCampagnesNaisAtDateByElevage(getCampagnesNaisAtDateByElevageRequest request);
    }
}

namespace sime.ServiceReferenceMargauP {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws/", ConfigurationName="ServiceReferenceMargauP.MargauPServiceImpl")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface MargauPServiceImpl {
        
        // CODEGEN: Generating message contract since the wrapper name (getVersionRequest) of message getVersionRequest does not match the default value (getVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getVersionRequest", ReplyAction="http://ws/MargauPServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        getVersionResponse getVersion(getVersionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getElevagesRequest) of message getElevagesRequest does not match the default value (getElevages)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getElevagesRequest", ReplyAction="http://ws/MargauPServiceImpl/getElevagesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="elevages")]
        getElevagesResponse getElevages(getElevagesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAnimauxByElevageRequest) of message getAnimauxByElevageRequest does not match the default value (getAnimauxByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getAnimauxByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getAnimauxByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxByElevageResponse getAnimauxByElevage(getAnimauxByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getAnimauxAtDateByElevageRequest) of message getAnimauxAtDateByElevageRequest does not match the default value (getAnimauxAtDateByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getAnimauxAtDateByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getAnimauxAtDateByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        getAnimauxAtDateByElevageResponse getAnimauxAtDateByElevage(getAnimauxAtDateByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getBandesByElevageRequest) of message getBandesByElevageRequest does not match the default value (getBandesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getBandesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getBandesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="bandes")]
        getBandesByElevageResponse getBandesByElevage(getBandesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getBatimentsByElevageRequest) of message getBatimentsByElevageRequest does not match the default value (getBatimentsByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getBatimentsByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getBatimentsByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="batiments")]
        getBatimentsByElevageResponse getBatimentsByElevage(getBatimentsByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getDestinationsSortieByElevageRequest) of message getDestinationsSortieByElevageRequest does not match the default value (getDestinationsSortieByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getDestinationsSortieByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getDestinationsSortieByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="destinationsSortie")]
        getDestinationsSortieByElevageResponse getDestinationsSortieByElevage(getDestinationsSortieByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLotsExperimentauxByElevageProtocoleRequest) of message getLotsExperimentauxByElevageProtocoleRequest does not match the default value (getLotsExperimentauxByElevageProtocole)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getLotsExperimentauxByElevageProtocoleRequest", ReplyAction="http://ws/MargauPServiceImpl/getLotsExperimentauxByElevageProtocoleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lotsExperimentaux")]
        getLotsExperimentauxByElevageProtocoleResponse getLotsExperimentauxByElevageProtocole(getLotsExperimentauxByElevageProtocoleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getProtocolesByElevageRequest) of message getProtocolesByElevageRequest does not match the default value (getProtocolesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getProtocolesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getProtocolesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="protocoles")]
        getProtocolesByElevageResponse getProtocolesByElevage(getProtocolesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getReformesByElevageRequest) of message getReformesByElevageRequest does not match the default value (getReformesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getReformesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getReformesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="reformes")]
        getReformesByElevageResponse getReformesByElevage(getReformesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getResumeVieByElevageAnimalRequest) of message getResumeVieByElevageAnimalRequest does not match the default value (getResumeVieByElevageAnimal)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getResumeVieByElevageAnimalRequest", ReplyAction="http://ws/MargauPServiceImpl/getResumeVieByElevageAnimalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="resumeVie")]
        getResumeVieByElevageAnimalResponse getResumeVieByElevageAnimal(getResumeVieByElevageAnimalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getSortiesCroisByElevageRequest) of message getSortiesCroisByElevageRequest does not match the default value (getSortiesCroisByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getSortiesCroisByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getSortiesCroisByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="sortiesCrois")]
        getSortiesCroisByElevageResponse getSortiesCroisByElevage(getSortiesCroisByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getStadesByElevageRequest) of message getStadesByElevageRequest does not match the default value (getStadesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getStadesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getStadesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="stades")]
        getStadesByElevageResponse getStadesByElevage(getStadesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getTechniciensByElevageRequest) of message getTechniciensByElevageRequest does not match the default value (getTechniciensByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getTechniciensByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getTechniciensByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="techniciens")]
        getTechniciensByElevageResponse getTechniciensByElevage(getTechniciensByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getTypesGenetiquesByElevageRequest) of message getTypesGenetiquesByElevageRequest does not match the default value (getTypesGenetiquesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getTypesGenetiquesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getTypesGenetiquesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="typesGenetiques")]
        getTypesGenetiquesByElevageResponse getTypesGenetiquesByElevage(getTypesGenetiquesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getTransgenesByElevageRequest) of message getTransgenesByElevageRequest does not match the default value (getTransgenesByElevage)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getTransgenesByElevageRequest", ReplyAction="http://ws/MargauPServiceImpl/getTransgenesByElevageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transgenes")]
        getTransgenesByElevageResponse getTransgenesByElevage(getTransgenesByElevageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getTypesAccouplRequest) of message getTypesAccouplRequest does not match the default value (getTypesAccoupl)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getTypesAccouplRequest", ReplyAction="http://ws/MargauPServiceImpl/getTypesAccouplResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="typesAccoupl")]
        getTypesAccouplResponse getTypesAccoupl(getTypesAccouplRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (getLastPeseesByAnimalAtDateRequest) of message getLastPeseesByAnimalAtDateRequest does not match the default value (getLastPeseesByAnimalAtDate)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getLastPeseesByAnimalAtDateRequest", ReplyAction="http://ws/MargauPServiceImpl/getLastPeseesByAnimalAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lastPesee")]
        getLastPeseesByAnimalAtDateResponse getLastPeseesByAnimalAtDate(getLastPeseesByAnimalAtDateRequest request);
    }
}
