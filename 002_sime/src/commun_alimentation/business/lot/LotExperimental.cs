/*
 * Models a lot of animals tied to one protocol and one experiment on a site, identified by the
 * string site code;protocol code;experiment code. The detailed constructor builds that Id and a
 * "protocol - experiment" label. The Id-only constructor recovers the two codes by parsing the Id.
 * The Correspondre overrides rebuild the same Id from Geedoc, bovine or pig animal fields to test
 * membership.
 */
using System;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    public class LotExperimental : AbstractLotAnimaux
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.LOT_EXPERIMENTAL;

        // le code protocole
        public string CodeProtocole { get; private set; }
        
        // le libellé du protocole
        public string LibelleProtocole { get; private set; }

        // le code de l'expérimentation
        public string CodeExperimentation { get; private set; }

        // le libellé de l'expérimentation
        public string LibelleExperimentation { get; private set; }
        
        public LotExperimental(Site_Alimentation site, string codeProtocole, string libelleProtocole, string codeExperimentation, string libelleExperimentation)
            : base(site, TYPE, GetId(site, codeProtocole, codeExperimentation), GetLibelle(libelleProtocole, libelleExperimentation)) {
            CodeProtocole = codeProtocole;
            LibelleProtocole = libelleProtocole;
            CodeExperimentation = codeExperimentation;
            LibelleExperimentation = libelleExperimentation;
        }

        /// <summary>
        /// Labels cannot be recovered from an Id, so both label properties stay null here. The
        /// codes become empty strings when the Id does not split into three parts.
        /// </summary>
        public LotExperimental(Site_Alimentation site, String id)
            : base(site, TYPE, id) {
            String codeSite, codeProtocole, codeExperimentation;
            ParseId(id, out codeSite, out codeProtocole, out codeExperimentation);
            CodeProtocole = codeProtocole;
            CodeExperimentation = codeExperimentation;
        }

        public override bool Correspondre(AnimalGeedoc animal) {
            // For Geedoc animals, the experiment name fills the protocol position and the
            // experiment lot fills the experiment position.
            return Id.Equals(GetId(animal.Site, animal.NomExpe, animal.LotExpe));
        }

        public override bool Correspondre(AnimalBovin animal) {
            return Id.Equals(GetId(animal.Site, animal.Protocole, animal.LotExpe));
        }

        public override bool Correspondre(AnimalPorcin animal) {
            return Id.Equals(GetId(animal.Site, animal.CodeProtocole, animal.CodeExpe));
        }

        /// <summary>
        /// Site code S, protocol P1 and experiment E2 give "S;P1;E2". The site must not be null,
        /// since its Code is read.
        /// </summary>
        private static String GetId(Site_Alimentation site, String codeProtocole, String codeExperimentation) {
            return site.Code + ';' + codeProtocole + ';' + codeExperimentation;
        }

        /// <summary>
        /// All outputs start empty and are set only when the Id splits into exactly three parts, so
        /// "S;P1", or a code containing ';', leaves all three empty.
        /// </summary>
        private static void ParseId(String id, out String codeSite, out String codeProtocole, out String codeExperimentation) {
            codeSite = "";
            codeProtocole = "";
            codeExperimentation = "";

            if (!string.IsNullOrWhiteSpace(id)) {
                // id = <codeSite> ; <codeProtocole> ; <codeExpe>
                String[] identifiants = id.Split(';');
                if (identifiants.Length == 3) {
                    codeSite = identifiants[0];
                    codeProtocole = identifiants[1];
                    codeExperimentation = identifiants[2];
                }
            }
        }

        private static String GetLibelle(string libelleProtocole, string libelleExperimentation) {
            // A null label concatenates as empty text, so null and "Essai" give " - Essai".
            return libelleProtocole + " - " + libelleExperimentation;
        }

        public override String ToString() {
            return CodeProtocole + " - " + CodeExperimentation;
        }
    }
}
