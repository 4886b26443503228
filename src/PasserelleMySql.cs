/*
 * Keeps one shared MySQL connection in a static field and runs SQL text through it.
 * ouvertureConnexion must run first, or the other methods use a null field. Queries come back as
 * filled DataTables, updates run without returning rows, and fermetureConnexion closes the
 * connection.
 */
using System.Data;
using MySqlConnector;

namespace DAL
{
    public class PasserelleMySql
    {
        private static MySqlConnection connexion;

        public static void ouvertureConnexion(string chaineConnexion)
        {
            connexion = new MySqlConnection(chaineConnexion);
            connexion.Open();
        }

        public static void fermetureConnexion()
        {
            connexion.Close();
        }

        public static DataTable executionRequete(string requete)
        {
            DataTable table = new DataTable();
            new MySqlDataAdapter(requete, connexion).Fill(table);
            return table;
        }

        public static void executionMaj(string requete)
        {
            new MySqlCommand(requete, connexion).ExecuteNonQuery();
        }
    }
}
