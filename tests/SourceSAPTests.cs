/*
 * Drives claSource_SAP the way its host does: it applies a serialised configuration, then calls
 * Charger_Source, Configuration_Valide or Tester_Connexion. f_Configuration builds a
 * five-parameter fixture. f_Serialiser and f_Lire convert it to and from XML, and the screen tests
 * reuse both. f_Source applies that XML to a fresh source. The tests cover both return modes
 * (table and structure), trace mode, refusal of an invalid configuration, and a failed load that
 * keeps the previous DataSet. They check results through SourceBrut, LastError, the Erreur event
 * and the environment's journal.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AppConnect.Sources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuanoTra.Tests
{
    /// <summary>
    /// La source SAP menée comme l'hôte la mène : configuration appliquée, puis chargement.
    /// </summary>
    public class SourceSAPTests
    {
        /// <summary>
        /// Fixture with one parameter for each TypeCode exercised here: String, Int32, Decimal,
        /// Double and DateTime. JOUR uses the relative form NOW-2, two days before today.
        /// </summary>
        internal static Configuration_SAP f_Configuration()
        {
            var l_objConfig = new Configuration_SAP { Nom = "ECHO", User = "DEMO", Client = "100", Hote = "localhost", Fonction = "Z_ECHO", Table = "ECHO_TABLE" };
            l_objConfig.Items.Add(new SAP_Parameters("TEXTE", TypeCode.String, "bonjour"));
            l_objConfig.Items.Add(new SAP_Parameters("NOMBRE", TypeCode.Int32, "42"));
            l_objConfig.Items.Add(new SAP_Parameters("MONTANT", TypeCode.Decimal, "12.5"));
            l_objConfig.Items.Add(new SAP_Parameters("TAUX", TypeCode.Double, "0.25"));
            l_objConfig.Items.Add(new SAP_Parameters("JOUR", TypeCode.DateTime, "NOW-2"));
            return l_objConfig;
        }

        /// <summary>
        /// Produces the XML string that the source and the form take as their configuration; f_Lire
        /// below is its inverse.
        /// </summary>
        internal static string f_Serialiser(Configuration_SAP p_objConfig)
        {
            var l_objEcrivain = new StringWriter();
            new XmlSerializer(typeof(Configuration_SAP)).Serialize(l_objEcrivain, p_objConfig);
            return l_objEcrivain.ToString();
        }

        internal static Configuration_SAP f_Lire(string p_strConf)
        {
            return (Configuration_SAP)new XmlSerializer(typeof(Configuration_SAP)).Deserialize(new StringReader(p_strConf));
        }

        /// <summary>
        /// Label and environment are set before the configuration is applied; the label Echo
        /// becomes the name of the result table.
        /// </summary>
        private static claSource_SAP f_Source(Configuration_SAP p_objConfig)
        {
            var l_objSource = new claSource_SAP { Libelle = "Echo", Environnement = new claEnvironnement() };
            l_objSource.Appliquer_Configuration(f_Serialiser(p_objConfig));
            return l_objSource;
        }

        [Fact]
        public void Configuration_AppliqueeEstRelue()
        {
            // A source with no configuration applied reports this fixed text.
            Assert.Equal("<Non configurée>", new claSource_SAP().Configuration_ToString());

            claSource_SAP l_objSource = f_Source(f_Configuration());
            Configuration_SAP l_objLue = f_Lire(l_objSource.Configuration);

            Assert.Equal("ECHO sur l'hôte : localhost", l_objSource.Configuration_ToString());
            Assert.Equal(new[] { "ECHO", "DEMO", "100", "localhost", "Z_ECHO", "ECHO_TABLE" },
                         new[] { l_objLue.Nom, l_objLue.User, l_objLue.Client, l_objLue.Hote, l_objLue.Fonction, l_objLue.Table });
            // Parameters are compared in order through ToString, so the round trip must keep both
            // their values and their order.
            Assert.Equal(f_Configuration().Items.Select(p => p.ToString()), l_objLue.Items.Select(p => p.ToString()));
        }

        [Fact]
        public void Charger_TypeTable_UneLigneParParametre()
        {
            claSource_SAP l_objSource = f_Source(f_Configuration());

            Assert.True(l_objSource.Charger_Source());
            Assert.Equal("Source", l_objSource.SourceBrut.DataSetName);
            DataTable l_dtTable = l_objSource.SourceBrut.Tables["Echo"];
            // Table mode gives one row per parameter: the name, the type name shown in the row
            // (INT4, BCD, FLOAT, DATE, not the TypeCode) and the value as text, with dates as
            // yyyy-MM-dd. NOW-2 run today gives today minus two days.
            Assert.Equal(new[] { "TEXTE|STRING|bonjour", "NOMBRE|INT4|42", "MONTANT|BCD|12.5", "TAUX|FLOAT|0.25", "JOUR|DATE|" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") },
                         l_dtTable.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            // A load without trace writes nothing to the journal.
            Assert.Empty(l_objSource.Environnement.Application.Journal);
        }

        [Fact]
        public void Charger_TypeStructure_ModeTrace()
        {
            Configuration_SAP l_objConfig = f_Configuration();
            // TypeRetour 1 selects structure mode, which gives a single row of typed values.
            // ModeTrace adds journal lines and a trace file.
            l_objConfig.TypeRetour = 1;
            l_objConfig.Table = "ECHO";
            l_objConfig.ModeTrace = true;
            claSource_SAP l_objSource = f_Source(l_objConfig);
            // RFC_TRACE_DIR must be set, because Path.Combine throws on null. The file is deleted
            // first so the read below sees only this call.
            string l_strTrace = Path.Combine(Environment.GetEnvironmentVariable("RFC_TRACE_DIR"), "rfc_trace.log");
            File.Delete(l_strTrace);

            Assert.True(l_objSource.Charger_Source());
            DataRow l_drLigne = l_objSource.SourceBrut.Tables["Echo"].Rows.Cast<DataRow>().Single();
            // Values keep their .NET types (int, decimal, double), while the date comes back as
            // yyyyMMdd text.
            Assert.Equal(new object[] { "bonjour", 42, 12.5m, 0.25d, DateTime.Today.AddDays(-2).ToString("yyyyMMdd") }, l_drLigne.ItemArray);
            // Trace mode writes one journal line per parameter.
            Assert.Equal(5, l_objSource.Environnement.Application.Journal.Count(l => l.Contains("ajout paramètre")));
            Assert.StartsWith("Z_ECHO TEXTE=bonjour", File.ReadAllText(l_strTrace));
        }

        [Fact]
        public void Charger_ConfigurationInvalide_RefuseeSansAppel()
        {
            Configuration_SAP l_objConfig = f_Configuration();
            // A whitespace-only host is enough to make the configuration invalid.
            l_objConfig.Hote = " ";
            claSource_SAP l_objSource = f_Source(l_objConfig);
            int l_intErreurs = 0;
            l_objSource.Erreur += (s, e) => l_intErreurs++;

            Assert.False(l_objSource.Configuration_Valide());
            Assert.False(l_objSource.Charger_Source());
            // The refusal raises Erreur once, sets LastError, writes two journal lines and leaves
            // SourceBrut null, so no DataSet was built.
            Assert.Equal(1, l_intErreurs);
            Assert.Equal("La configuration de la source n'est pas valide", l_objSource.LastError);
            Assert.Equal(2, l_objSource.Environnement.Application.Journal.Count);
            Assert.Null(l_objSource.SourceBrut);
        }

        [Fact]
        public void Charger_FonctionInconnue_GardeLeDataSetPrecedent()
        {
            claSource_SAP l_objSource = f_Source(f_Configuration());
            Assert.True(l_objSource.Charger_Source());
            DataSet l_dsPrecedent = l_objSource.SourceBrut;
            int l_intErreurs = 0;
            l_objSource.Erreur += (s, e) => l_intErreurs++;
            Configuration_SAP l_objConfig = f_Configuration();
            l_objConfig.Fonction = "Z_AUTRE";
            // The same source gets a new configuration in which only the function name changes, to
            // one the load then rejects.
            l_objSource.Appliquer_Configuration(f_Serialiser(l_objConfig));

            Assert.False(l_objSource.Charger_Source());
            Assert.Equal(1, l_intErreurs);
            Assert.Contains("Z_AUTRE", l_objSource.LastError);
            Assert.Contains(l_objSource.LastError, l_objSource.Environnement.Application.Journal);
            // The failed load keeps the exact DataSet instance from the earlier success instead of
            // clearing it.
            Assert.Same(l_dsPrecedent, l_objSource.SourceBrut);
        }

        [Fact]
        public void Tester_Connexion_SelonLaDestination()
        {
            // Tester_Connexion succeeds with the fixture and fails once User is emptied, and
            // LastError then names that field.
            Assert.True(f_Source(f_Configuration()).Tester_Connexion());

            Configuration_SAP l_objConfig = f_Configuration();
            l_objConfig.User = string.Empty;
            claSource_SAP l_objSource = f_Source(l_objConfig);
            Assert.False(l_objSource.Tester_Connexion());
            Assert.Contains("User", l_objSource.LastError);
        }

        [Fact]
        public void ConvertiValeur_NowPlusOuMoinsJoursEtTexte()
        {
            Assert.Equal("bonjour", SAP_Parameters.ConvertiValeur(TypeCode.String, "bonjour"));
            // ConvertiValeur accepts NOW with a signed day offset, in either case and with spaces,
            // so "now + 3" is today plus three days. Only the date part is compared.
            Assert.Equal(DateTime.Today.AddDays(3), ((DateTime)SAP_Parameters.ConvertiValeur(TypeCode.DateTime, "now + 3")).Date);
            Assert.Equal(DateTime.Today.AddDays(-2), ((DateTime)SAP_Parameters.ConvertiValeur(TypeCode.DateTime, "NOW-2")).Date);
        }
    }
}
