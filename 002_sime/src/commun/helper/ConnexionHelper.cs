/*
 * Builds a MySQL connection for the environment the program runs in. The environment comes from
 * the object registered as "env" in SpringHelper and selects host, port and password from a fixed
 * table, while database and login are constant.
 */
using System;
using System.Collections.Generic;
using MySqlConnection = MySql.Data.MySqlClient.MySqlConnection;
using draverex;

namespace sime.commun.helper
{
    class ConnexionHelper
    {
        /// <summary>
        /// Each array is ordered host, port, password, and the indexes 0, 1 and 2 in
        /// getSanitaireConnexion rely on that order.
        /// </summary>
        private static Dictionary<SoftwareEnvironment, String[]> SERVER_PORT_PWD = new Dictionary<SoftwareEnvironment, String[]>{
            {SoftwareEnvironment.LOCAL, new string[]{"localhost", "", "<DB_PASSWORD_LOCAL>"}},

            {SoftwareEnvironment.INTE, new string[]{"db-inte.example", "3306", "<DB_PASSWORD_INTE>"}},
            {SoftwareEnvironment.MKP_QUALIF, new string[]{"db.example", "3314", "<DB_PASSWORD_QUALIF>"}},
            {SoftwareEnvironment.MKP_PROD, new string[]{"db.example", "3313", "<DB_PASSWORD_PROD>"}},
        };


        public static MySqlConnection getSanitaireConnexion()
        {

            // The cast assumes the registered object is a DRAVEREXEnvironnement. An environment
            // with no entry in the table makes the dictionary lookups below throw
            // KeyNotFoundException.
            DRAVEREXEnvironnement env = (DRAVEREXEnvironnement)SpringHelper.GetObject("env");
            //le logiciel est lancé dans un environnement particulier
            SoftwareEnvironment current_environment = env.SoftwareEnvironment;
            //On recupère le host et le mot de passe correspondant à l'environnement
            String host = ConnexionHelper.SERVER_PORT_PWD[current_environment][0];
            String port = ConnexionHelper.SERVER_PORT_PWD[current_environment][1];
            String database = "aldaren";
            String login = "aldaren";
            String mdp = ConnexionHelper.SERVER_PORT_PWD[current_environment][2];
            String connectionstring = String.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4}", host, port, database, login, mdp);
            // The connection is returned unopened, so opening and disposing it falls to the
            // caller.
            return new MySqlConnection(connectionstring);
        }

        
    }
}
