/*
 * Reads data from an SAP system through the SAP .NET connector and exposes it as a DataSet for the
 * claSource framework. The connection and call settings live in a Configuration_SAP object, and an
 * XML copy is kept in Configuration by f_getConfiguration and f_setConfiguration.
 * f_ChargerSourceBrut builds an RFC destination from those settings, fills the function's
 * parameters and invokes it. It then turns the named returned table or structure into a DataTable
 * through ToDataTable and GetDataType. Failures go to the application journal and to _strLastError
 * before OnError is raised, and Tester_Connexion reuses the same destination builder to ping the
 * system.
 */
using AppConnect.Sources;
using SAP.Middleware.Connector;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;
using CalreVo.Kernel;
using Application = System.Windows.Forms.Application;

namespace QuanoTra
{
    public class claSource_SAP : claSource
    {

        /// <summary>
        /// Key and vector handed to ClaCryptographie by both password helpers; encryption and
        /// decryption only round-trip while they share this same pair.
        /// </summary>
        private const string CRY_KEY = "<CRYPTO_KEY_PLACEHOLDER>";
        private const string CRY_VEC = "<CRYPTO_IV_PLACEHOLDER>";

        private string _strNom;
        private string _strLangue;
        private string _strUser;
        [XmlIgnore]
        private SecureString _strPassword;
        private string _strClient;
        private string _strHote;
        private string _strNumero_System;
        private string _strID_systeme;
        private string _strNomFonction;
        private string _strTable;
        private string _strEncrypted_Password;
        private string _strRequete;

        /// <summary>
        /// Code de la dernière erreur enregistrée.
        /// </summary>
        protected string _strLastErrorCode;

        /// <summary>
        /// Typed view of the base-class _claConfig. The cast yields null when _claConfig is null
        /// and throws if it holds another configuration type, which is why Configuration_Valide
        /// tests for null before using it.
        /// </summary>
        public Configuration_SAP ConfigurationBase { get { return (Configuration_SAP)_claConfig; } }


        public claSource_SAP()
        {
            _blnActive = true;
            _Guid = new Guid("B7755CAB-C9F3-4756-999D-58033CA0E907");
            _strNom = String.Empty;
            _strLangue = String.Empty;
            _strUser = String.Empty;
            _strClient = String.Empty;
            _strNumero_System = String.Empty;
            _strID_systeme = String.Empty;
            _strNomFonction = String.Empty;
            // The password starts as an empty SecureString rather than null.
            _strPassword = new SecureString();
            _strEncrypted_Password = String.Empty;
            _strRequete = String.Empty;
            _strHote = String.Empty;
            _strTable = String.Empty;
            _strLastError = String.Empty;
            _strLastErrorCode = String.Empty;
            // Order matters here: _claConfig must exist before f_getConfiguration runs, so
            // Configuration starts as the XML of a default Configuration_SAP rather than an empty
            // string.
            _claConfig = new Configuration_SAP();
            this.Configuration = f_getConfiguration();
            // RFC_TRACE_DIR is a process-wide environment variable, so each new instance points it
            // again at the per-user Log folder that f_getLogPath creates. It is the directory the
            // connector uses for trace output when ModeTrace adds the trace parameter.
            Environment.SetEnvironmentVariable("RFC_TRACE_DIR", f_getLogPath());
        }

        ~claSource_SAP()
        {

        }

        public override bool Ouvrir()
        {
            return false;
        }


        /// <summary>
        /// Retourne une représentation du texte de la configuration de la source.
        /// </summary>
        /// <returns>Renvoie le nom de la connexion + l'hôte.</returns>
        public override string Configuration_ToString()
        {
            // Returns the placeholder text both for an invalid configuration and for a valid one
            // with a blank name. Otherwise Nom "PRD" and Hote "srv01" give "PRD sur l'hôte :
            // srv01".
            if (!Configuration_Valide() || String.IsNullOrWhiteSpace(ConfigurationBase.Nom))
            {
                return "<Non configurée>";
            }

            return ConfigurationBase.Nom + " sur l'hôte : " + ConfigurationBase.Hote;

        }

        /// <summary>
        /// Vérifie que la configuration de la source est valide.
        /// </summary>
        public override bool Configuration_Valide()
        {
            // The null test comes first because ConfigurationBase would then be null and calling
            // EstValide on it would throw.
            if (_claConfig == null)
            {
                return false;
            }

            return ConfigurationBase.EstValide();
        }

        /// <summary>
        /// Récupérer le formulaire de configuration associé au type de source.
        /// </summary>
        public override Form_Configuration_Source getFormulaire()
        {
            // A new form is created on each call and loaded with the serialized XML held in
            // Configuration, not with the _claConfig object itself.
            frm_Configuration_SAP frmConfig = new frm_Configuration_SAP();
            frmConfig.Charger(Configuration);
            return frmConfig;
        }

        /// <summary>
        /// Retourne une représentation du texte de la source.
        /// </summary>
        public override string Source_ToString()
        {
            return "Source de donnée SAP";
        }

        /// <summary>
        /// Renvoie la configuration de la source.
        /// </summary>
        protected override string f_getConfiguration()
        {
            // Serializes the whole Configuration_SAP to XML text; a null configuration yields an
            // empty string instead.
            if (_claConfig != null)
            {
                XmlSerializer oXmlSerialiser = new XmlSerializer(typeof(Configuration_SAP));
                StringWriter writer = new StringWriter();
                oXmlSerialiser.Serialize(writer, _claConfig);
                return writer.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Charger la configuration de la source.
        /// </summary>
        /// <param name="p_strConf">Configuration sérialisée en XML.</param>
        protected override void f_setConfiguration(string p_strConf)
        {
            // Deserialize throws on malformed or empty XML before either field changes. On
            // success, both the object and the raw string are replaced, so they stay in step.
            XmlSerializer oXmlSerialiser = new XmlSerializer(typeof(Configuration_SAP));
            StringReader sr = new StringReader(p_strConf);
            _claConfig = (Configuration_SAP)oXmlSerialiser.Deserialize(sr);
            this.Configuration = p_strConf;
        }

        /// <summary>
        /// Charger les données de la source en mémoire brute.
        /// </summary>
        protected override bool f_ChargerSourceBrut()
        {
            // An invalid configuration is reported without contacting SAP: two journal lines, the
            // message in _strLastError, then OnError, then false.
            if (!Configuration_Valide())
            {
                _oEnvironnement.Application.AjouterJournalApplication("Une erreur s'est produite lors du chargement de la source <" + Libelle + ">", false);
                _oEnvironnement.Application.AjouterJournalApplication("La configuration de la source <" + Libelle + "> n'est pas valide", false);

                _strLastError = "La configuration de la source n'est pas valide";
                OnError();
                return false;
            }
            try
            {
                // Destination creation, function lookup, parameter setting, the call and the
                // conversion share one try block, so a failure at any step is reported the same
                // way.
                RfcDestination rfcDest = f_getDestination();
                //creer la fonction avec le nom de fonction
                IRfcFunction oFunc = rfcDest.Repository.CreateFunction(ConfigurationBase.Fonction);
                //Parcours de la collection de paramètres pour créer les paramètres
                foreach (SAP_Parameters p in ConfigurationBase.Items)
                {
                    // Non-string parameters are first converted from their stored value by
                    // ConvertiValeur and then coerced to the declared TypeCode with
                    // Convert.ChangeType, which throws for values that cannot be converted. String
                    // parameters are passed as stored.
                    if (p.Type != TypeCode.String)
                    {
                        oFunc.SetValue(p.Nom, System.Convert.ChangeType(SAP_Parameters.ConvertiValeur(p.Type, p.Valeur), p.Type));
                    }
                    else
                    {
                        oFunc.SetValue(p.Nom, p.Valeur);
                    }
                    // In trace mode, each parameter is journaled after it has been set on the
                    // function.
                    if (ConfigurationBase.ModeTrace)
                    {
                        _oEnvironnement.Application.AjouterJournalApplication("Source SAP : <" + Libelle + "> - ajout paramètre : " + p.ToString(), false);
                    }                
                }
                // Invoke performs the remote call, and the outputs are read from oFunc afterwards.
                oFunc.Invoke(rfcDest);

                //Recuperer ce résultat sous forme de table ou de Stucture
                DataTable dtableResult = null;
                // TypeRetour 0 reads ConfigurationBase.Table as a table output. Any other value
                // reads it as a structure, which gives a one-row DataTable.
                if (ConfigurationBase.TypeRetour == 0)
                {
                    IRfcTable rfcTable = oFunc.GetTable(ConfigurationBase.Table);
                    dtableResult = ToDataTable(rfcTable, Libelle);
                }
                else
                {
                    IRfcStructure rfcStructure = oFunc.GetStructure(ConfigurationBase.Table);
                    dtableResult = ToDataTable(rfcStructure, Libelle);
                }

                // _dsSourceBrut is replaced only after the call and the conversion succeed, so on
                // failure the previously loaded DataSet is left in place.
                _dsSourceBrut = new DataSet("Source");
                _dsSourceBrut.Tables.Add(dtableResult);
            }
            catch (Exception ex)
            {
                // Same reporting as the invalid-configuration branch, except that the exception
                // message becomes the last error.
                _oEnvironnement.Application.AjouterJournalApplication("Une erreur s'est produite lors du chargement de la source <" + Libelle + ">", false);
                _oEnvironnement.Application.AjouterJournalApplication(ex.Message, false);

                _strLastError = ex.Message;
                OnError();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Construit la destination à partir de la configuration.
        /// </summary>
        private RfcDestination f_getDestination()
        {
            //Recuperer l'information de destination
            RfcConfigParameters parms = new RfcConfigParameters() {
                { RfcConfigParameters.Name, ConfigurationBase.Nom},
                { RfcConfigParameters.Language, ConfigurationBase.Langue},
                { RfcConfigParameters.User, ConfigurationBase.User},
                { RfcConfigParameters.Password, ConfigurationBase.Password},
                { RfcConfigParameters.Client, ConfigurationBase.Client},
                { RfcConfigParameters.AppServerHost, ConfigurationBase.Hote},
                { RfcConfigParameters.SystemNumber, ConfigurationBase.Numero_System},
                { RfcConfigParameters.SystemID, ConfigurationBase.ID_systeme}
            };
            // Every other setting is copied directly from the configuration. A fresh parameter set
            // is passed to GetDestination on each call, including calls from Tester_Connexion.
            if (ConfigurationBase.ModeTrace)
            {
                parms.Add(RfcConfigParameters.Trace, "3");
            }
            //Mise a jour de la destination
            return RfcDestinationManager.GetDestination(parms);
        }

        /// <summary>
        /// Converti une table SAP en table .NET
        /// </summary>
        private DataTable ToDataTable(IRfcTable sapTable, string name)
        {
            // Columns come from the table's element metadata, typed by GetDataType. The cell
            // switch below must use the getter that matches that type, for example a BCD element
            // goes into a decimal column through GetDecimal.
            var table = new DataTable(name);
            for (int i = 0; i < sapTable.ElementCount; i++)
            {
                var metadata = sapTable.GetElementMetadata(i);
                table.Columns.Add(metadata.Name, GetDataType(metadata.DataType));
            }

            // Each row is read as a structure; an empty SAP table yields a DataTable with columns
            // but no rows.
            foreach (IRfcStructure row in sapTable)
            {
                var dataRow = table.NewRow();
                for (int i = 0; i < sapTable.ElementCount; i++)
                { 
                    var metadata = sapTable.GetElementMetadata(i);
                    switch (metadata.DataType)
                    {
                        // DATE keeps characters 0-3, 5-6 and 8-9 of the string value, dropping
                        // those at positions 4 and 7, so 1234-56-78 becomes 12345678. The column
                        // is typed String to hold this text.
                        case RfcDataType.DATE:
                            //Format en date 
                            dataRow[metadata.Name] = row.GetString(metadata.Name).Substring(0, 4) + row.GetString(metadata.Name).Substring(5, 2) + row.GetString(metadata.Name).Substring(8, 2);
                            break;
                        case RfcDataType.BCD:
                            dataRow[metadata.Name] = row.GetDecimal(metadata.Name);
                            break;
                        case RfcDataType.CHAR:
                            dataRow[metadata.Name] = row.GetString(metadata.Name);
                            break;
                        case RfcDataType.STRING:
                            dataRow[metadata.Name] = row.GetString(metadata.Name);
                            break;
                        // INT2 and INT4 both land in int columns through GetInt.
                        case RfcDataType.INT2:
                            dataRow[metadata.Name] = row.GetInt(metadata.Name);
                            break;
                        case RfcDataType.INT4:
                            dataRow[metadata.Name] = row.GetInt(metadata.Name);
                            break;
                        case RfcDataType.FLOAT:
                            dataRow[metadata.Name] = row.GetDouble(metadata.Name);
                            break;
                        // Any other element type is read as text, matching the String column that
                        // GetDataType gives it.
                        default:
                            dataRow[metadata.Name] = row.GetString(metadata.Name);
                            break;
                    }

                }
                table.Rows.Add(dataRow);
            }
            return table;
        }

        /// <summary>
        /// Converti une struture SAP en table .NET
        /// </summary>
        private DataTable ToDataTable(IRfcStructure sapStruc, string name)
        {
            // Columns follow the structure's fields in order, and exactly one row is added,
            // holding the structure's values.
            var table = new DataTable(name);
            foreach (IRfcField field in sapStruc)
            {
                table.Columns.Add(field.Metadata.Name, GetDataType(field.Metadata.DataType));

            }

            var dataRow = table.NewRow();

            foreach (IRfcField field in sapStruc)
            {
                switch (field.Metadata.DataType)
                {
                    // Same DATE reshaping as the table version: separators at positions 4 and 7
                    // are dropped.
                    case RfcDataType.DATE:
                        // Format en date
                        dataRow[field.Metadata.Name] = field.GetString().Substring(0, 4) + field.GetString().Substring(5, 2) + field.GetString().Substring(8, 2);
                        break;
                    case RfcDataType.BCD:
                        dataRow[field.Metadata.Name] = field.GetDecimal();
                        break;
                    case RfcDataType.CHAR:
                        dataRow[field.Metadata.Name] = field.GetString();
                        break;
                    case RfcDataType.STRING:
                        dataRow[field.Metadata.Name] = field.GetString();
                        break;
                    case RfcDataType.INT2:
                        dataRow[field.Metadata.Name] = field.GetInt();
                        break;
                    case RfcDataType.INT4:
                        dataRow[field.Metadata.Name] = field.GetInt();
                        break;
                    case RfcDataType.FLOAT:
                        dataRow[field.Metadata.Name] = field.GetDouble();
                        break;    
                    default:
                        dataRow[field.Metadata.Name] = field.GetString();
                        break;

                }


            }
            table.Rows.Add(dataRow);
            return table;
        }


        private Type GetDataType(RfcDataType rfcDataType)
        {
            // Must stay aligned with both ToDataTable switches, since each column typed here is
            // filled by the getter chosen there. Adding a type means updating all three places.
            switch (rfcDataType)
            {
                case RfcDataType.DATE:
                    return typeof(String);
                case RfcDataType.CHAR:
                    return typeof(String);
                case RfcDataType.STRING:
                    return typeof(String);
                case RfcDataType.BCD:
                    return typeof(decimal);
                case RfcDataType.INT2:
                    return typeof(int);
                case RfcDataType.INT4:
                    return typeof(int);
                case RfcDataType.FLOAT:
                    return typeof(double);
                default:
                    return typeof(String);
            }
        }

        /// <summary>
        /// Permet de tester la connexion à la source.
        /// </summary>
        public virtual Boolean Tester_Connexion()
        {
            try
            {
                // Builds a fresh destination and pings it. Any exception is caught and its message
                // stored in _strLastError, but unlike f_ChargerSourceBrut, nothing is journaled
                // and OnError is not raised.
                f_getDestination().Ping();
                return true;
            }
            catch (Exception ex)
            {
                _strLastError = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Permet de créer le répertoire des jornaux des logs de SAP.
        /// </summary>
        private string f_getLogPath()
        {
            // The path is built as ApplicationData, then company name, then product name, then
            // Log. CreateDirectory also creates any missing parent folders.
            string directoryPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName);
            directoryPath = System.IO.Path.Combine(directoryPath, Application.ProductName);
            directoryPath = System.IO.Path.Combine(directoryPath, "Log");
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            return directoryPath;
        }

        /// <summary>
        /// Permet de crypter le mot de passe.
        /// </summary>
        private string f_Encrypte_Password(string p_strDecrypt)
        {
            string strRetVal = String.Empty;

            ClaCryptographie oClaCryp = new ClaCryptographie(CRY_KEY, CRY_VEC);

            // An empty string is returned when EncrypteChaine reports failure.
            if (oClaCryp.EncrypteChaine(p_strDecrypt))
            {
                strRetVal = oClaCryp.ChaineEncryptee;
            }

            return strRetVal;
        }

        /// <summary>
        /// Permet de décrypter le mot de passe.
        /// </summary>
        private string f_Decrypte_Password(string p_strEncypt)
        {
            string strRetVal = String.Empty;

            ClaCryptographie oClaCryp = new ClaCryptographie(CRY_KEY, CRY_VEC);

            // Mirror of f_Encrypte_Password with the same key and vector; an empty string is
            // returned when DecrypteChaine reports failure.
            if (oClaCryp.DecrypteChaine(p_strEncypt))
            {
                strRetVal = oClaCryp.ChaineDecryptee;
            }

            return strRetVal;
        }

        /// <summary>
        /// Permet de passer de SecureString à string
        /// </summary>
        private string Convert_SecureToString(SecureString p_strSecPwd)
        {
            // NetworkCredential is used only as a converter between string and SecureString; the
            // empty user name is never read.
            NetworkCredential nc = new NetworkCredential("", p_strSecPwd);
            return nc.Password;
        }

        /// <summary>
        /// Permet de convertir une string en secure string
        /// </summary>
        private SecureString Convert_StringToSecure(string p_strPwd)
        {
            // Reverse of Convert_SecureToString through the same NetworkCredential route,
            // returning its SecurePassword.
            NetworkCredential nc = new NetworkCredential("", p_strPwd);
            return nc.SecurePassword;
        }
    }
}
