using System;
using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Localisation d'un élevage bovin (MARGAUB) : un lot de logement, éventuellement dans un
    /// bâtiment ; les animaux y sont rattachés par leur code de localisation.
    /// </summary>
    public class LotLocalisation : AbstractLotAnimaux
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.LOCALISATION;

        // le code du bâtiment (facultatif)
        public string CodeBatiment { get; private set; }

        // le libellé du bâtiment
        public string LibelleBatiment { get; private set; }

        // le code de la localisation
        public string CodeLocalisation { get; private set; }

        // le libellé de la localisation
        public string LibelleLocalisation { get; private set; }

        /// <summary>
        /// Constructeur à partir des données du service web ; le libellé joint ceux du bâtiment et de
        /// la localisation.
        /// </summary>
        /// <param name="site">Site du lot</param>
        /// <param name="codeBatiment">Code du bâtiment (peut être vide)</param>
        /// <param name="libelleBatiment">Libellé du bâtiment</param>
        /// <param name="codeLocalisation">Code de la localisation</param>
        /// <param name="libelleLocalisation">Libellé de la localisation</param>
        public LotLocalisation(Site_Alimentation site, string codeBatiment, string libelleBatiment, string codeLocalisation, string libelleLocalisation)
            : base(site, TYPE, GetId(site, codeBatiment, codeLocalisation), Joindre(libelleBatiment, libelleLocalisation)) {
            CodeBatiment = codeBatiment;
            LibelleBatiment = libelleBatiment;
            CodeLocalisation = codeLocalisation;
            LibelleLocalisation = libelleLocalisation;
        }

        /// <summary>
        /// Constructeur à partir d'un identifiant enregistré ("codeSite;codeBatiment;codeLocalisation") ;
        /// les libellés ne font pas partie de l'identifiant et restent nuls.
        /// </summary>
        public LotLocalisation(Site_Alimentation site, String id)
            : base(site, TYPE, id) {
            if (!string.IsNullOrWhiteSpace(id)) {
                // id = <codeSite> ; <codeBatiment> ; <codeLocalisation>
                String[] identifiants = id.Split(SEPARATEUR_ID);
                if (identifiants.Length == 3) {
                    CodeBatiment = identifiants[1];
                    CodeLocalisation = identifiants[2];
                }
            }
        }

        /// <summary>
        /// Un bovin appartient au lot si, sur le même site, son code de localisation est celui du lot
        /// (l'animal ne porte pas de code de bâtiment).
        /// </summary>
        public override bool Correspondre(AnimalBovin animal) {
            return Id.Equals(GetId(animal.Site, CodeBatiment, animal.Localisation));
        }

        private static String GetId(Site_Alimentation site, String codeBatiment, String codeLocalisation) {
            return site.Code + SEPARATEUR_ID + codeBatiment + SEPARATEUR_ID + codeLocalisation;
        }

        private static String Joindre(String bati, String localisation) {
            return string.IsNullOrWhiteSpace(bati) ? localisation : bati + " - " + localisation;
        }

        public override String ToString() {
            return Joindre(CodeBatiment, CodeLocalisation);
        }
    }
}
