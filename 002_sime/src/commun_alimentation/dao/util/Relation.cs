/*
 * Describes one association to load with a query: its name, optional filter conditions, an
 * optional sort and nested associations loaded beneath it. Every constructor chains to the first
 * one, so SousRelations is an empty array when no nested relation is given. Conditions and Tri
 * stay null unless they are passed.
 */
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.util
{
    public class Relation
    {
        public string Nom { get; set; }

        public ICondition[] Conditions { get; set; }

        public Tri Tri { get; set; }

        public Relation[] SousRelations { get; set; }

        public Relation(string nom, params Relation[] sousRelations)
        {
            this.Nom = nom;
            this.SousRelations = sousRelations;
        }

        public Relation(string nom, ICondition[] conditions)
            : this(nom, new Relation[0])
        {
            this.Conditions = conditions;
        }
        public Relation(string nom, ICondition[] conditions, params Relation[] sousRelations)
            : this(nom, sousRelations)
        {
            this.Conditions = conditions;
        }

        public Relation(string nom, Tri tri, params Relation[] sousRelations) : this(nom, sousRelations)
        {
            this.Tri = tri;
        }
        /// <summary>
        /// Unlike the other constructors, sousRelations is not params here, so the caller must pass
        /// an array.
        /// </summary>
        public Relation(string nom, ICondition[] conditions, Tri tri, Relation[] sousRelations) : this(nom, tri, sousRelations)
        {
            this.Conditions = conditions;
        }
    }
}
