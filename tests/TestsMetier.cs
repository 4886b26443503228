/*
 * Checks the business queries against a database whose rows the expected values assume. xUnit
 * builds a new instance for each test, so each test opens the connection in the constructor and
 * closes it in Dispose.
 */
using System;
using System.Data;
using System.Linq;
using DAL;
using Métiers;
using Xunit;

public class TestsMetier : IDisposable
{
    public TestsMetier()
    {
        Connection.ouvertureBd();
    }

    public void Dispose()
    {
        Connection.fermetureBd();
    }

    private static string[] colonne(DataTable table)
    {
        // Turns a table into the string form of its first column, row by row, so results compare
        // as arrays.
        return table.Rows.Cast<DataRow>().Select(ligne => ligne[0].ToString()).ToArray();
    }

    [Fact]
    public void listeGroupe()
    {
        Assert.Equal(new[] { "Douleur", "Infection" }, colonne(Accueil.listeGroupe()));
    }

    [Fact]
    public void listeFamille()
    {
        Assert.Equal(new[] { "Antalgique", "Anti-inflammatoire" }, colonne(Accueil.listeFamille("Douleur")));
    }

    [Fact]
    public void barreRecherche()
    {
        DataTable medicaments = Accueil.barreRecherche("ri");
        Assert.Equal("Nom", medicaments.Columns[0].ColumnName);
        Assert.Equal(new[] { "DOLORIL", "TRIMYCINE" }, colonne(medicaments));
        // A term holding a quote and a backslash must return no rows rather than throw.
        Assert.Empty(colonne(Accueil.barreRecherche("l'a\\")));
    }

    [Fact]
    public void praticiens()
    {
        Assert.Equal("Durand Marie", colonne(Observation.praticiens())[0]);
        Assert.Equal(new[] { "1" }, colonne(Observation.pNumPraticiens("Durand Marie")));
    }

    [Fact]
    public void nouvelleObservation()
    {
        // Emptying the table gives oNum a known start: 1 when the table is empty, 2 after one
        // insert.
        PasserelleMySql.executionMaj("DELETE FROM observation");
        Assert.Equal(new[] { "1" }, colonne(Observation.oNum()));
        Observation.nouvelleObservation(1, 2, "pas d'effet", "AMOX45");
        DataRow ligne = PasserelleMySql.executionRequete("SELECT pNum, mDepotLegal, oRemarque, oDate FROM observation").Rows[0];
        Assert.Equal(new object[] { 2, "AMOX45", "pas d'effet", DateTime.Today }, ligne.ItemArray);
        Assert.Equal(new[] { "2" }, colonne(Observation.oNum()));
    }

    [Fact]
    public void ouvertureBdInconnue()
    {
        string chaine = Connection.chaineConnexion;
        // Pointing the string at another database name must make opening fail; the original is put
        // back for later tests.
        Connection.chaineConnexion = chaine.Replace("catalogue", "inconnue");
        Assert.ThrowsAny<Exception>(() => Connection.ouvertureBd());
        Connection.chaineConnexion = chaine;
    }
}
