/*
 * Keeps one static list of DRAVEREXTvlv modules and hands them out by type. GetModule returns the
 * first registered module of exactly that type whose Ouvert flag is set. Otherwise it builds a new
 * instance with the type's parameterless constructor, adds it to the list, and calls Initialiser
 * before returning it. RemoveModule takes out the first module of that type, whether open or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    public class DraverexGestionnaire {
        private static List<DRAVEREXTvlv> modules = new List<DRAVEREXTvlv>();

        #region methode

        public static DRAVEREXTvlv GetModule(Type type) {
            IEnumerable<DRAVEREXTvlv> modules_ = from m in DraverexGestionnaire.modules where (m.GetType().Equals(type) && m.Ouvert) select m;
            if (modules_.Any()) {
                DRAVEREXTvlv mod = modules_.First();
                return mod;
            } else {
                DRAVEREXTvlv mod = (DRAVEREXTvlv)Activator.CreateInstance(type);
                modules.Add(mod);
                mod.Initialiser();
                return mod;
            }
        }

        /// <summary>
        /// Permet de supprimer le module du tableau de la gestion des modules.
        /// </summary>
        /// <param name="type"></param>
        public static void RemoveModule(Type type) {
            IEnumerable<DRAVEREXTvlv> modules_ = from m in DraverexGestionnaire.modules where (m.GetType().Equals(type)) select m;
            if (modules_.Any()) {
                DRAVEREXTvlv mod = modules_.First();
                modules.Remove(mod);
            }
        }

        #endregion
    }
}
