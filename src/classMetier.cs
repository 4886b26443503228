/*
 * Opens and closes the database through PasserelleMySql, then builds SQL text for groups,
 * families, medicine search, practitioners and observations. Reads go to executionRequete and come
 * back as DataTables, while the insert goes to executionMaj. Text values pass through
 * Echappement.sql before being placed inside quotes.
 */
using System;
using System.Data;
using DAL;

namespace Métiers
{
    public class Connection
    {
        public static string chaineConnexion = $"SERVER=localhost; DATABASE=catalogue; UID=root; PASSWORD=;";
        /// <summary>
        /// Any failure is printed to the console and rethrown with its original stack trace.
        /// </summary>
        public static void ouvertureBd()
        {
            try
            {
                PasserelleMySql.ouvertureConnexion(chaineConnexion);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
        }

        public static void fermetureBd()
        {
            PasserelleMySql.fermetureConnexion();
        }
    }

    internal static class Echappement
    {
        public static string sql(string valeur)
        {
            if (valeur == null)
            {
                return null;
            }
            // Backslashes are doubled, then single quotes, so O'Brien becomes O''Brien and stays
            // one quoted literal; null passes through unchanged.
            return valeur.Replace("\\", "\\\\").Replace("'", "''");
        }
    }

    public class Accueil
    {
        public static DataTable listeGroupe()
        {
            string requete = $@"SELECT DISTINCT fGroupe FROM famille ORDER BY fGroupe ASC;";
            return PasserelleMySql.executionRequete(requete);
        }

        public static DataTable listeFamille(string groupe)
        {

            string requete = $@"SELECT fLibelle FROM famille WHERE fGroupe = '{Echappement.sql(groupe)}' ORDER BY fLibelle ASC";
            return PasserelleMySql.executionRequete(requete);
        }


        public static DataTable barreRecherche(string nom)
        {
            // The % wildcards around the text make "dol" match any name containing it.
            string requete = $@"SELECT mNomCommercial AS Nom FROM medicament where mNomCommercial LIKE '%{Echappement.sql(nom)}%'ORDER BY mNomCommercial ASC;";
            return PasserelleMySql.executionRequete(requete);
        }

    }

    public class Observation
    {
        
        public static DataTable praticiens()
        {
            string requete = $@"SELECT CONCAT(pNom,' ',pPrenom) FROM praticien ORDER BY pNom ASC;";
            return PasserelleMySql.executionRequete(requete);
        }
        
        public static DataTable pNumPraticiens(string pNomPrenom)
        {
            // Compares against the same "Nom Prenom" text, with one space, that praticiens
            // returns.
            string requete = $@"SELECT pNum FROM praticien WHERE CONCAT(pNom,' ',pPrenom) = '{Echappement.sql(pNomPrenom)}' ORDER BY pNom ASC;";
            return PasserelleMySql.executionRequete(requete);
        }

        
        public static void nouvelleObservation(int oNum, int pNum, string oRemarque, string mDepotLegal)
        {
            // Date only, from the local clock.
            string formatDt = DateTime.Now.ToString("yyyy-MM-dd");
            string requeteOb = $@"INSERT INTO observation (oNum,pNum, mDepotLegal, oRemarque, oDate) VALUES ('{oNum}','{pNum}','{Echappement.sql(mDepotLegal)}','{Echappement.sql(oRemarque)}','{formatDt}')";
            PasserelleMySql.executionMaj(requeteOb);
        }

        public static DataTable oNum()
        {
            // IFNULL turns an empty table's NULL maximum into 0, giving 1; a maximum of 7 gives 8.
            string requete = $@"SELECT IFNULL(MAX(oNum), 0) + 1 AS oNum FROM observation;";
            return PasserelleMySql.executionRequete(requete);
        }
    }
}
