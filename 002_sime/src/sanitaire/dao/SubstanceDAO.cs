/*
 * Substance queries: the by-reference-product lookup passes through aldarenDao, while isCritique
 * queries the sanitaire MySQL connection directly.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using sime.sanitaire.business;
using sime.commun.helper;

namespace sime.sanitaire.dao
{
    class SubstanceDAO : SuperSanitaireDao
    {
        public List<Substance> getSubstanceByProdRef(ProduitRef pr)
        {
            return aldarenDao.getSubstanceByProdRef(pr);
        }

        public bool isCritique(string nomSubstance)
        {
            bool critique = false;
            MySqlConnection connection = null;
            try
            {
                connection = ConnexionHelper.getSanitaireConnexion();
                connection.Open();

                // POSITION returns 0 when SUBC_NOM does not occur inside the given name, so a row
                // comes back for each critical name contained in nomSubstance. A listed name
                // inside a longer product label therefore still counts.
                string sql = "select SUBC_NOM from CS_SUBS_CRITIQUE where POSITION(SUBC_NOM in @nomSubstance) > 0";
                MySqlCommand command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@nomSubstance", nomSubstance ?? string.Empty);
                MySqlDataReader reader = command.ExecuteReader();
                critique = reader.HasRows;
            }
            catch (Exception ex)
            {
                // Rethrown as a plain Exception carrying only the message; the finally block still
                // closes the connection.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
            return critique;
        }
    }
}
