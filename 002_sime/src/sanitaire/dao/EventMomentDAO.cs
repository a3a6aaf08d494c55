/*
 * Maps the moment codes MATIN, MIDI and SOIR to their labels through the parallel CODES and
 * LIBELLES arrays, paired by index. getListe builds a new EventMoment per pair, in array order.
 * getEventMomentByCode returns a new EventMoment for an exact, case-sensitive match, or null when
 * none matches.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class EventMomentDAO
    {
        public static string[] CODES = { "MATIN", "MIDI", "SOIR" };
        public static string[] LIBELLES = { "Matin", "Midi", "Soir" };

        public static System.Collections.Generic.List<EventMoment> getListe()
        {
            System.Collections.Generic.List<EventMoment> liste = new System.Collections.Generic.List<EventMoment>();
            for (int i = 0; i < CODES.Length; i++)
            {
                EventMoment eventMoment = new EventMoment();
                eventMoment.Code = CODES[i];
                eventMoment.Libelle = LIBELLES[i];
                liste.Add(eventMoment);
            }
            return liste;
        }

        public static EventMoment getEventMomentByCode(string code)
        {
            EventMoment eventMoment = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                // Unlike CiviliteDAO, a null code throws here at Equals.
                if (code.Equals(CODES[i]))
                {
                    eventMoment = new EventMoment();
                    eventMoment.Code = CODES[i];
                    eventMoment.Libelle = LIBELLES[i];
                    break;
                }
            }
            return eventMoment;
        }

    }
}
