/*
 * Maps the six event type codes to their labels through the parallel CODES and LIBELLES arrays,
 * paired by index, so both must keep the same order and length. getListe returns one new EventType
 * per pair, and getEventTypeByCode returns a new EventType for an exact match, or null.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class EventTypeDAO
    {
        /// <summary>
        /// TRAIT is the literal EvenementDAO.delete tests Type against, so renaming it here breaks
        /// that check.
        /// </summary>
        public static string[] CODES = { "OBS", "TRAIT", "TR_SP", "PRELEV", "AUTOPS", "VISITE" };
        public static string[] LIBELLES = { "Observation", "Traitement", "Traitement sans produit", "Prélèvement", "Autopsie", "Visite Vétérinaire" };

        public static System.Collections.Generic.List<EventType> getListe()
        {
            System.Collections.Generic.List<EventType> liste = new System.Collections.Generic.List<EventType>();
            for (int i = 0; i < CODES.Length; i++)
            {
                EventType eventType = new EventType();
                eventType.Code = CODES[i];
                eventType.Libelle = LIBELLES[i];
                liste.Add(eventType);
            }
            return liste;
        }

        public static EventType getEventTypeByCode(string code)
        {
            EventType eventType = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                // A null code throws at Equals.
                if (code.Equals(CODES[i]))
                {
                    eventType = new EventType();
                    eventType.Code = CODES[i];
                    eventType.Libelle = LIBELLES[i];
                    break;
                }
            }
            return eventType;
        }

    }
}
