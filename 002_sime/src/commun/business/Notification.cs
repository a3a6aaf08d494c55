/*
 * Carries a message of a given level together with its title, text, extra info, action and the
 * DRAVEREXBusiness object it concerns. CompareTo orders by level so the highest come first,
 * breaking ties by message text. Vide and Icon are read-only properties for the list view: an
 * empty string and the level reused as the icon value.
 */
using System;
using draverex;

namespace sime.commun.business
{
    public class Notification : IComparable
    {
        /// <summary>
        /// These are public static fields rather than constants, so they can be reassigned at run
        /// time. CompareTo uses the stored niveau number, not these fields.
        /// </summary>
        public static int INFORMATION = 0;
        public static int IMPORTANT = 1;
        public static int TRES_IMPORTANT = 2;
        public static int URGENT = 3;

        private int niveau;
        private String titre;
        private String message;
        private String infos;
        private String action;
        private DRAVEREXBusiness objetConcerne;


        public int Niveau
        {
            get { return niveau; }
            set { niveau = value; }
        }
        public String Titre
        {
            get { return titre; }
            set { titre = value; }
        }
        public String Message
        {
            get { return message; }
            set { message = value; }
        }
        public String Infos
        {
            get { return infos; }
            set { infos = value; }
        }
        public String Action
        {
            get { return action; }
            set { action = value; }
        }
        public DRAVEREXBusiness ObjetConcerne
        {
            get { return objetConcerne; }
            set { objetConcerne = value; }
        }
        public Notification() { }
        /// <summary>
        /// Leaves Infos null; the other overload sets it from information.
        /// </summary>
        public Notification(int niveau, String titre, String message, String action, DRAVEREXBusiness oc)
        {
            this.niveau = niveau;
            this.titre = titre;
            this.message = message;
            this.action = action;
            this.objetConcerne = oc;
        }
        public Notification(int niveau, String titre, String message, String information, String action, DRAVEREXBusiness oc)
        {
            this.niveau = niveau;
            this.titre = titre;
            this.message = message;
            this.infos = information;
            this.action = action;
            this.objetConcerne = oc;
        }

        public int CompareTo(Object obj)
        {
            // The cast throws InvalidCastException for a non-Notification, and a null argument
            // throws NullReferenceException on the next line.
            Notification notif = (Notification)obj;
            // The operands are swapped to sort in descending order. With this at 3 and notif at 1,
            // 1.CompareTo(3) is -1, so this one comes first.
            if (notif.Niveau.CompareTo(niveau) == 0)
            {
                // Culture-sensitive string comparison in ascending order; a null message on this
                // side throws.
                return message.CompareTo(notif.message);
            }
            return notif.Niveau.CompareTo(niveau); //Pour avoir les plus urgents en premier
        }

        //FOR OBJECTLISTVIEW
        public String Vide
        {
            get { return ""; }
        }
        public int Icon
        {
            get { return niveau; }
        }
    }
}
