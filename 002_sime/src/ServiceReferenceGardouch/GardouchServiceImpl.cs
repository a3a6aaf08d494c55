namespace sime.ServiceReferenceGardouch {
    using System;
    
    
    [System.ServiceModel.ServiceContract(Namespace="http://ws.gardouchws.zenveria.efpa.talbezo.fr/", ConfigurationName="ServiceReferenceGardouch.GardouchServiceImpl")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface GardouchServiceImpl {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getVersionRequest", ReplyAction="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getVersionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        sime.ServiceReferenceGardouch.getVersionResponse getVersion(sime.ServiceReferenceGardouch.getVersionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getAnimauxGardouchEnco" +
            "ursRequest", ReplyAction="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getAnimauxGardouchEncoursResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGardouch.getAnimauxGardouchEncoursResponse getAnimauxGardouchEncours(sime.ServiceReferenceGardouch.getAnimauxGardouchEncoursRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getAnimauxGardouchByDa" +
            "teRequest", ReplyAction="http://ws.gardouchws.zenveria.efpa.talbezo.fr/GardouchServiceImpl/getAnimauxGardouchByDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceGardouch.getAnimauxGardouchByDateResponse getAnimauxGardouchByDate(sime.ServiceReferenceGardouch.getAnimauxGardouchByDateRequest request);
    }
}
