/*
 * Reads TypeNumero records, either all of them or only those matching conditions, with the
 * filtered read sorted by name.
 */
using System.Collections.Generic;
using sime.alimentation.business.numerotation;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.numerotation
{
    public sealed class TypeNumeroDAO : ParentDAO<TypeNumero>, ITypeNumeroDAO
    {

        #region Properties

        /// <summary>
        /// A new sort on the name field is built on each read.
        /// </summary>
        private Tri TriNom
        {
            get { return new Tri(TypeNumero.CHAMP_NOM); }
        }
        #endregion

        #region Methods

        public IList<TypeNumero> GetTypesNumeros()
        {
            // Unlike the overload below, this one passes no sort.
            return CommunDAO.GetAll<TypeNumero>(null);
        }

        public IList<TypeNumero> GetTypesNumeros(params ICondition[] conditions)
        {
            IList<Tri> tris = new List<Tri> { TriNom };
            return CommunDAO.GetObjects<TypeNumero>(conditions, tris);
        }
        #endregion

    }
}
