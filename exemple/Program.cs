/*
 * Prints each group with its families indented beneath, then the "Nom" of each search match for
 * the first argument, then each practitioner, all between opening and closing the database.
 */
using System;
using System.Data;
using Métiers;

class Program
{
    static void Main(string[] args)
    {
        Connection.ouvertureBd();
        foreach (DataRow groupe in Accueil.listeGroupe().Rows)
        {
            Console.WriteLine(groupe[0]);
            foreach (DataRow famille in Accueil.listeFamille(groupe[0].ToString()).Rows)
            {
                Console.WriteLine("    " + famille[0]);
            }
        }
        // Requires a command-line argument; with none, args[0] throws IndexOutOfRangeException.
        foreach (DataRow medicament in Accueil.barreRecherche(args[0]).Rows)
        {
            Console.WriteLine(medicament["Nom"]);
        }
        foreach (DataRow praticien in Observation.praticiens().Rows)
        {
            Console.WriteLine(praticien[0]);
        }
        Connection.fermetureBd();
    }
}
