/*
 * Reads a user's personalisation record through aldarenDao and finds one list setting inside its
 * XML. Both getPersoListe overloads deserialise the record's Xml bytes into a Personnalisation and
 * pick the first module whose Nom equals nomModule. They then pick the first list in that module
 * whose Item equals itemListe and whose IdPere equals idPere. Each overload returns null at any
 * step that finds nothing.
 */
using System.IO;
using System.Xml.Serialization;
using sime.commun.business;
using sime.sanitaire.business;
using sime.sanitaire.business.perso;

namespace sime.sanitaire.dao
{
    public class PersoDAO : SuperSanitaireDao
    {
        public Perso getPersoByUser(Utilisateur user)
        {
            return aldarenDao.getPersoByUser(user);
        }

        /// <summary>
        /// Returns null when the user has no Perso record.
        /// </summary>
        public PersoListe getPersoListe(Utilisateur user, string nomModule, string itemListe, int idPere)
        {
            PersoListe persoListe = null;
            Perso perso = getPersoByUser(user);
            if(perso != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Personnalisation));
                MemoryStream memoryStream = new MemoryStream(perso.Xml);
                Personnalisation pers = (Personnalisation)serializer.Deserialize(memoryStream);
                if(pers != null)
                {
                    PersoModule persoModule = pers.Modules.Find(m => m.Nom.Equals(nomModule));
                    if(persoModule != null)
                    {
                        persoListe = persoModule.Listes.Find(l => l.Item.Equals(itemListe) && l.IdPere.Equals(idPere));
                    }
                }
            }
            return persoListe;
        }

        /// <summary>
        /// Variant for an already loaded Perso, which must not be null. It also returns the
        /// deserialised document and the matched module through out parameters; persoModule is null
        /// when no module matches.
        /// </summary>
        public PersoListe getPersoListe(Perso perso, string nomModule, string itemListe, int idPere, out Personnalisation persoXml, out PersoModule persoModule)
        {
            PersoListe persoListe = null;
            XmlSerializer serializer = new XmlSerializer(typeof(Personnalisation));
            MemoryStream memoryStream = new MemoryStream(perso.Xml);
            persoXml = (Personnalisation)serializer.Deserialize(memoryStream);
            persoModule = null;
            if (persoXml != null)
            {
                persoModule = persoXml.Modules.Find(m => m.Nom.Equals(nomModule));
                if (persoModule != null)
                {
                    persoListe = persoModule.Listes.Find(l => l.Item.Equals(itemListe) && l.IdPere.Equals(idPere));
                }
            }
            return persoListe;
        }
    }
}
