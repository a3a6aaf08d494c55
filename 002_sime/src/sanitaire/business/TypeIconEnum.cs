namespace sime.sanitaire.business
{
    /// <summary>
    /// Index des icônes de la liste d'images des vues sanitaires (imageListDraverex), celle que
    /// lisent les noeuds (Icon donne ImageIndex) et les listes (ImageAspectName "Icon").
    /// Les valeurs 0 à 84 suivent l'ordre des clés de cette liste tel qu'il est écrit dans
    /// sanitaire/form/AnimauxForm.Designer.cs (les icônes d'animaux d'Animal.getNumeroIcone y
    /// tombent : 52 = vacheF). Les quatre dernières (inconnu, pharmacie, personne_seringue_rouge,
    /// mammite) n'y figurent pas : elles viennent à la suite, et la liste d'images des vues doit
    /// les contenir à ces index.
    /// </summary>
    public enum TypeIconEnum
    {
        folder = 0, // folder.ico
        unite_talbezo = 1, // UniteTalbezo.ico
        site = 2, // Site.ico
        animal = 3, // animal.ico
        animal_f = 4, // animalF.ico
        animal_na = 5, // animalNA.ico
        calendar = 6, // calendar.ico
        event_trait = 7, // eventTrait.ico
        event_prelev = 8, // eventPrelev.ico
        valide = 9, // valide.ico
        medicament = 10, // medicament.ico
        medicament_repet = 11, // medicamentRepet.ico
        trait_lot = 12, // traitLot.ico
        trait_repet_lot = 13, // traitRepetLot.ico
        calendar_lot = 14, // calendarLot.ico
        event_trait_lot = 15, // eventTraitLot.ico
        event_prelev_lot = 16, // eventPrelevLot.ico
        event_trait_sp = 17, // eventTraitSP.ico
        event_trait_lot_sp = 18, // eventTraitLotSP.ico
        animal_na_m = 19, // animalNA_M.ico
        animal_m_m = 20, // animalM_M.ico
        animal_f_m = 21, // animalF_M.ico
        cochon_f = 22, // cochonF.ico
        cochon_f_m = 23, // cochonF_M.ico
        cochon_m = 24, // cochonM.ico
        cochon_m_m = 25, // cochonM_M.ico
        cochon_na = 26, // cochonNA.ico
        cochon_na_m = 27, // cochonNA_M.ico
        lapin_f = 28, // lapinF.ico
        lapin_f_m = 29, // lapinF_M.ico
        lapin_m = 30, // lapinM.ico
        lapin_m_m = 31, // lapinM_M.ico
        lapin_na = 32, // lapinNA.ico
        lapin_na_m = 33, // lapinNA_M.ico
        mouton_f = 34, // moutonF.ico
        mouton_f_m = 35, // moutonF_M.ico
        mouton_m = 36, // moutonM.ico
        mouton_m_m = 37, // moutonM_M.ico
        mouton_na = 38, // moutonNA.ico
        mouton_na_m = 39, // moutonNA_M.ico
        poisson_f = 40, // poissonF.ico
        poisson_f_m = 41, // poissonF_M.ico
        poisson_m = 42, // poissonM.ico
        poisson_m_m = 43, // poissonM_M.ico
        poisson_na = 44, // poissonNA.ico
        poisson_na_m = 45, // poissonNA_M.ico
        poule_f = 46, // pouleF.ico
        poule_f_m = 47, // pouleF_M.ico
        poule_m = 48, // pouleM.ico
        poule_m_m = 49, // pouleM_M.ico
        poule_na = 50, // pouleNA.ico
        poule_na_m = 51, // pouleNA_M.ico
        vache_f = 52, // vacheF.ico
        vache_f_m = 53, // vacheF_M.ico
        vache_m = 54, // vacheM.ico
        vache_m_m = 55, // vacheM_M.ico
        vache_na = 56, // vacheNA.ico
        vache_na_m = 57, // vacheNA_M.ico
        cheval_f = 58, // chevalF.ico
        cheval_f_m = 59, // chevalF_M.ico
        cheval_m = 60, // chevalM.ico
        cheval_m_m = 61, // chevalM_M.ico
        cheval_na = 62, // chevalNA.ico
        cheval_na_m = 63, // chevalNA_M.ico
        transgene = 64, // transgene.ico
        analyse = 65, // analyse.ico
        positif = 66, // positif.ico
        negatif = 67, // negatif.ico
        canard_f = 68, // canardF.ico
        canard_f_m = 69, // canardF_M.ico
        canard_m = 70, // canardM.ico
        canard_m_m = 71, // canardM_M.ico
        bon_livraison = 72, // BonLivraison.ico
        analyse_rap = 73, // analyse_rap.ico
        doute = 74, // doute.ico
        delete = 75, // delete.ico
        valide_modif = 76, // valideModif.ico
        chevreuil_f = 77, // chevreuilF.ico
        chevreuil_f_m = 78, // chevreuilF_M.ico
        chevreuil_m = 79, // chevreuilM.ico
        chevreuil_m_m = 80, // chevreuilM_M.ico
        chevreuil_na = 81, // chevreuilNA.ico
        chevreuil_na_m = 82, // chevreuilNA_M.ico
        year = 83, // year.ico
        intervention_chirurgicale = 84, // interventionChirurgicale.ico

        // Icônes utilisées par Mammite, Perso et Pharmacie, absentes de la liste ci-dessus.
        inconnu = 85,
        pharmacie = 86,
        personne_seringue_rouge = 87,
        mammite = 88
    }
}
