/*
 * Drives a claSource_SAP from the command line the way a host would: the first argument picks
 * configuring or loading, and the second names a file that holds the source's configuration text.
 * Main builds the source with a label taken from the file name and a fresh claEnvironnement,
 * applies the file's text if the file exists, then hands the source to f_Configurer or f_Charger.
 * Configuring shows the source's own screen and writes its Configuration back to the file only
 * when the dialog ends with OK. Loading prints the source's descriptions and checks, then the
 * first table of the loaded DataSet, then the journal the environment collected. The exit code is
 * 0 on success, 1 when the dialog is cancelled or the load fails, and 2 on bad usage.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppConnect.Sources;

namespace QuanoTra.Exemple
{
    /// <summary>
    /// Joue le rôle de l'hôte : « configurer FICHIER » ouvre l'écran de configuration,
    /// « charger FICHIER » charge la source configurée et affiche la table obtenue.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] p_tabArguments)
        {
            if (p_tabArguments.Length != 2 || (p_tabArguments[0] != "configurer" && p_tabArguments[0] != "charger"))
            {
                Console.Error.WriteLine("usage : configurer|charger FICHIER");
                return 2;
            }
            string l_strFichier = p_tabArguments[1];
            var l_objSource = new claSource_SAP { Libelle = Path.GetFileNameWithoutExtension(l_strFichier), Environnement = new claEnvironnement() };
            // When the file does not exist yet, no configuration is applied, so "configurer" can
            // create the file from scratch.
            if (File.Exists(l_strFichier))
            {
                l_objSource.Appliquer_Configuration(File.ReadAllText(l_strFichier));
            }
            return p_tabArguments[0] == "configurer" ? f_Configurer(l_objSource, l_strFichier) : f_Charger(l_objSource);
        }

        private static int f_Configurer(claSource_SAP p_objSource, string p_strFichier)
        {
            using (Form_Configuration_Source l_frmConfig = p_objSource.getFormulaire())
            {
                l_frmConfig.Configurer();
                if (l_frmConfig.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Annulé : " + p_strFichier + " reste inchangé");
                    return 1;
                }
                File.WriteAllText(p_strFichier, l_frmConfig.Configuration);
                Console.WriteLine("Configuration enregistrée dans " + p_strFichier);
                return 0;
            }
        }

        private static int f_Charger(claSource_SAP p_objSource)
        {
            Console.WriteLine(p_objSource.Source_ToString());
            Console.WriteLine(p_objSource.Configuration_ToString());
            Console.WriteLine("Configuration valide : " + p_objSource.Configuration_Valide());
            Console.WriteLine("Test de connexion : " + p_objSource.Tester_Connexion());
            // The handler is attached only after the validity check and the connection test, so
            // errors those calls raise through Erreur are not printed. LastError is read at the
            // moment the event fires.
            p_objSource.Erreur += (s, e) => Console.WriteLine("Erreur : " + p_objSource.LastError);
            bool l_blnCharge = p_objSource.Charger_Source();
            if (l_blnCharge)
            {
                DataTable l_dtTable = p_objSource.SourceBrut.Tables[0];
                Console.WriteLine(p_objSource.SourceBrut.DataSetName + "." + l_dtTable.TableName + " :");
                Console.WriteLine(string.Join(" | ", l_dtTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName + " (" + c.DataType.Name + ")")));
                foreach (DataRow l_drLigne in l_dtTable.Rows)
                {
                    Console.WriteLine(string.Join(" | ", l_drLigne.ItemArray));
                }
            }
            Console.WriteLine("Journal :");
            // The journal is printed whether or not the load succeeded, so a failed load still
            // shows what the source logged.
            foreach (string l_strLigne in p_objSource.Environnement.Application.Journal)
            {
                Console.WriteLine("  " + l_strLigne);
            }
            return l_blnCharge ? 0 : 1;
        }
    }
}
