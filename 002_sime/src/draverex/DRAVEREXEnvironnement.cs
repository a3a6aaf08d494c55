/*
 * Holds a SoftwareEnvironment value and maps it to a French display label.
 */
namespace draverex {
    public class DRAVEREXEnvironnement {
        private SoftwareEnvironment environnement;

        #region public methods

        public SoftwareEnvironment SoftwareEnvironment {
            get {
                return environnement;
            }
            set {
                environnement = value;
            }
        }

        /// <summary>
        /// Any value outside the five cases gives an empty string, for instance an integer cast to
        /// the enum. An unset field holds the enum's zero value, so its label depends on which
        /// member, if any, is zero.
        /// </summary>
        public string Label {
            get {
                string label = "";
                switch (environnement) {
                    case SoftwareEnvironment.LOCAL:
                        label = "Local";
                        break;
                    case SoftwareEnvironment.DEV:
                        label = "Développement";
                        break;
                    case SoftwareEnvironment.TEST:
                        label = "Intégration";
                        break;
                    case SoftwareEnvironment.STAGE:
                        label = "Recette";
                        break;
                    case SoftwareEnvironment.PROD:
                        label = "Production";
                        break;
                }
                return label;
            }
        }

        #endregion
    }
}
