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
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getPersonnesRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getPersonnesResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="personne")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sime.ServiceReferenceAldaren.getPersonnesResponse getPersonnes(sime.ServiceReferenceAldaren.getPersonnesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getElevageByIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getElevageByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="elevage")]
        sime.ServiceReferenceAldaren.getElevageByIdResponse getElevageById(sime.ServiceReferenceAldaren.getElevageByIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxV2ByElevageIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxV2ByElevageIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animauxV2")]
        sime.ServiceReferenceAldaren.getAnimauxV2ByElevageIdResponse getAnimauxV2ByElevageId(sime.ServiceReferenceAldaren.getAnimauxV2ByElevageIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getLotsByElevageIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getLotsByElevageIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lots")]
        sime.ServiceReferenceAldaren.getLotsByElevageIdResponse getLotsByElevageId(sime.ServiceReferenceAldaren.getLotsByElevageIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxByLotIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimauxByLotIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animaux")]
        sime.ServiceReferenceAldaren.getAnimauxByLotIdResponse getAnimauxByLotId(sime.ServiceReferenceAldaren.getAnimauxByLotIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimalByIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimalByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animal")]
        sime.ServiceReferenceAldaren.getAnimalByIdResponse getAnimalById(sime.ServiceReferenceAldaren.getAnimalByIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getLotByIdRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getLotByIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lot")]
        sime.ServiceReferenceAldaren.getLotByIdResponse getLotById(sime.ServiceReferenceAldaren.getLotByIdRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getProduitRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getProduitResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="produit")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sime.ServiceReferenceAldaren.getProduitResponse getProduit(sime.ServiceReferenceAldaren.getProduitRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimalRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getAnimalResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="animal")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sime.ServiceReferenceAldaren.getAnimalResponse getAnimal(sime.ServiceReferenceAldaren.getAnimalRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getProduitsParNomRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getProduitsParNomResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="produits")]
        sime.ServiceReferenceAldaren.getProduitsParNomResponse getProduitsParNom(sime.ServiceReferenceAldaren.getProduitsParNomRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getElevagesRequest", ReplyAction="http://ws.aldaren.ga.talbezo.fr/AldarenServiceImpl/getElevagesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="elevages")]
        sime.ServiceReferenceAldaren.getElevagesResponse getElevages(sime.ServiceReferenceAldaren.getElevagesRequest request);
    }
}
