/*
 * Base for the sorting keys of the distribution views. A key wraps one object, and two keys are
 * equal when their wrapped objects are equal, which lets a set hold at most one key per object.
 * Merge adds the key to a set of keys; subclasses can override it to combine nested keys.
 */
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.commun.helper;
using System;
using System.Collections.Generic;


namespace sime.alimentation.vues.distribution.tri
{
    public abstract class AbstractTri
    {
        protected object objet;

        public override bool Equals(object obj)
        {
            AbstractTri tri = obj as AbstractTri;
            // Returns false for null or for an object of another type; two keys wrapping null are
            // equal.
            return !ReferenceEquals(null, tri) && Object.Equals(objet, tri.objet);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Consistent with Equals: only the wrapped object's hash, or 0 for null, is mixed with
            // the fixed base.
            hash = (hash * 16777619) ^ (ReferenceEquals(null, objet) ? 0 : objet.GetHashCode());
            return hash;
        }

        public abstract string GetLabel();
        public abstract string GetIdentifiant();

        public virtual void Merge(ISet<AbstractTri> tris)
        {
            // A set ignores an equal key already present, so the first one added wins.
            tris.Add(this);
        }
    }
}
