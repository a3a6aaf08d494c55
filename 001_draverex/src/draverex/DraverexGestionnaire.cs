/*
 * Keeps a shared list of modules and returns an open one whose Name equals the requested type's
 * name. If none is open, it creates one, adds it to the list, loads it and returns it. Removing
 * goes by name and ignores whether the module is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace draverex
{
    public class DraverexGestionnaire
    {
        public static List<DRAVEREXTvlv> MODULES = new List<DRAVEREXTvlv>();

        public static DRAVEREXTvlv GET_MODULE(Type type)
        {
            var l = MODULES.Where(m => m.Name.Equals(type.Name) && m.Ouvert);
            if (l.Count() == 0)
            {
                dynamic d = Activator.CreateInstance(type);
                // The module is registered before load runs.
                MODULES.Add(d);
                ((DRAVEREXTvlv)d).load();
                return d;
            }
            return l.First();
        }

        public static void REMOVE_MODULE(string name)
        {
            // Only the first module with this name is removed.
            var l = MODULES.Where(m => m.Name.Equals(name));
            if (l.Count() == 0)
            {
                return ;
            }
            dynamic d = l.First();
            MODULES.Remove(d);
        }
    }
}
