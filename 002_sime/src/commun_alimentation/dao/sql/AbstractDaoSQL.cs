using System;
using System.Data;

namespace sime.commun_alimentation.dao.sql
{
    /// <summary>
    /// Classe abstraite permettant d'exécuter des requêtes SQL.
    /// </summary>
    public abstract class AbstractDaoSQL
    {
        /// <summary>
        /// Connexion à la base de données.
        /// </summary>
        private IDbConnection connection;

        /// <summary>
        /// Le constructeur de la classe.
        /// </summary>
        /// <param name="connection">La connexion courante.</param>
        public AbstractDaoSQL(IDbConnection connection)
        {
            // The connection is not opened here. Each operation opens it when needed.
            this.connection = connection;
        }

        /// <summary>
        /// Ouvre la connexion si nécessaire.
        /// </summary>
        public void OpenConnection()
        {
            // This skips Open when the connection is already open, because opening an open
            // connection throws.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
        }

        /// <summary>
        /// Ferme la connexion courante.
        /// </summary>
        public void CloseConnection()
        {
            // Any state other than Closed is closed, including Broken.
            if (connection.State != ConnectionState.Closed)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Teste la connexion à la base de données.
        /// </summary>
        public void TestConnexion()
        {
            // Opening then closing checks reachability and leaves the connection closed on
            // success.
            try
            {
                OpenConnection();
                CloseConnection();
            }
            catch (Exception)
            {
                // Any failure, whatever its cause, surfaces as this one generic message, and the
                // original exception is not attached.
                throw new Exception("Erreur d'accès à la base de données." + Environment.NewLine + "Veuillez contacter un administrateur.");
            }
        }

        /// <summary>
        /// Renvoi le résultat de la requête.
        /// </summary>
        /// <param name="sql">La requête.</param>
        /// <returns>Le résultat de la requête.</returns>
        public IDataReader ExecuteQuery(string sql)
        {
            // The connection stays open after this returns, because the reader needs it. The
            // caller must dispose of the reader and close the connection.
            OpenConnection();
            IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // The command is not disposed here.
            return command.ExecuteReader();
        }

        /// <summary>
        /// Effectue une modification dans la base de données avec la requête spécifiée.
        /// </summary>
        /// <param name="sql">La requête de mis à jour.</param>        
        /// <param name="maintenirConnexion">Indique si la connexion avec la base de données doit rester ouverte suite à l'exécution de la commande.</param>
        public void ExecuteUpdate(string sql, bool maintenirConnexion = false)
        {
            // The connection is closed even when the command fails, unless maintenirConnexion is
            // set.
            try
            {
                OpenConnection();
                IDbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            finally
            {
                // Keeping the connection open lets several updates in a row reuse it. The last
                // caller then has to close it.
                if (!maintenirConnexion)
                {
                    CloseConnection();
                }
            }
        }
    }
}
