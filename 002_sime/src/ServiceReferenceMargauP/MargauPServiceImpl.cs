namespace sime.ServiceReferenceMargauP {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws/", ConfigurationName="ServiceReferenceMargauP.MargauPServiceImpl")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface MargauPServiceImpl {
        
        // CODEGEN: Generating message contract since the wrapper name (getVersionRequest) of message getVersionRequest does not match the default value (getVersion)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getVersionRequest", ReplyAction="http://ws/MargauPServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        getVersionResponse getVersion(getVersionRequest request);
        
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
        
        // CODEGEN: Generating message contract since the wrapper name (getLastPeseesByAnimalAtDateRequest) of message getLastPeseesByAnimalAtDateRequest does not match the default value (getLastPeseesByAnimalAtDate)
        [System.ServiceModel.OperationContractAttribute(Action="http://ws/MargauPServiceImpl/getLastPeseesByAnimalAtDateRequest", ReplyAction="http://ws/MargauPServiceImpl/getLastPeseesByAnimalAtDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lastPesee")]
        getLastPeseesByAnimalAtDateResponse getLastPeseesByAnimalAtDate(getLastPeseesByAnimalAtDateRequest request);
    }
}
