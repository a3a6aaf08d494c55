using MySql.Data.MySqlClient;
using System;

namespace sime.commun_alimentation.dao.sql
{
    /// <summary>
    /// Gère la connexion à une base de données MySQL.
    /// </summary>
    public abstract class AbstractDaoMySQL : AbstractDaoSQL
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="database"></param>
        /// <param name="uid"></param>
        /// <param name="password"></param>
        public AbstractDaoMySQL(string server, string port, string database, string uid, string password) : base(new MySqlConnection(string.Format("SERVER={0};PORT={1};DATABASE={2};UID={3};PASSWORD={4};", server, port, database, uid, password)))
        {
        }

        /// <summary>
        /// Convertit une date en chaîne de caractères selon le format utilisé par MySQL : yyyy-MM-dd HH:mm:ss.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        protected string GetDateMySQL(DateTime date)
        {
            /* Cf. :
             * http://dev.mysql.com/doc/refman/5.6/en/datetime.html
             * http://dev.mysql.com/doc/refman/5.6/en/date-and-time-functions.html#function_date-format
             * http://msdn.microsoft.com/fr-fr/library/8kb3ddd4(v=vs.110).aspx#Standard
             * http://msdn.microsoft.com/fr-fr/library/8kb3ddd4(v=vs.110).aspx#CustomDateFormatStrings
             */
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
