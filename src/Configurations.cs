/*
 * Holds the settings for one SAP RFC source: connection fields, the function and table to call,
 * and a list of named parameters, with the password stored only in encrypted form. setPassword
 * encrypts a plain password into Encrypted_Password, and the Password getter decrypts it again on
 * every read with the same fixed key and vector, so only the encrypted text has to persist.
 * SAP_Parameters carries one parameter as name, TypeCode and raw string. Its static helpers
 * translate between RfcDataType and TypeCode and turn the raw string into the value to pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using SAP.Middleware.Connector;
using CalreVo.Kernel;

using AppConnect.Sources;


namespace QuanoTra
{
    /// <summary>
    /// Serialized through XmlSerializer, so only the public read/write properties persist; the
    /// private plain-password field does not.
    /// </summary>
    public class Configuration_SAP : Configuration_Source_Base
    {
        /// <summary>
        /// Encryption and decryption both build ClaCryptographie from this key and vector, so
        /// changing either makes every stored Encrypted_Password unreadable.
        /// </summary>
        private const string CRY_KEY = @"REPLACE_WITH_24CHAR_KEY!";
        private const string CRY_VEC = "IV_PLACE";

        /// <summary>
        /// Plain password kept only between setPassword and its encryption; it is never read back,
        /// so Password always comes from Encrypted_Password.
        /// </summary>
        string _strPassword;

        public string Nom { get; set; }

        public string Langue { get; set; }

        /// <summary>
        /// Utilisateur
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Mot de passe en clair
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            // Decrypts on every access; returns an empty string when decryption reports failure.
            get { return f_Decrypter_PassWord(); }
        }

        /// <summary>
        /// Client ID
        /// </summary>
        public string Client { get; set; }

        /// <summary>
        /// Adresse IP du serveur hôte
        /// </summary>
        public string Hote { get; set; }

        /// <summary>
        /// Numero de systeme
        /// </summary>
        public string Numero_System { get; set; }

        /// <summary>
        /// ID du system
        /// </summary>
        public string ID_systeme { get; set; }

        /// <summary>
        /// Fonction à appeler
        /// </summary>
        public string Fonction { get; set; }

        /// <summary>
        /// Table à appeler
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// Mot de passe stocké de façon cryptée
        /// </summary>
        public string Encrypted_Password { get; set; }

        /// <summary>
        /// Requete à appeler ou à executer
        /// </summary>
        public string Requete { get; set; }

        /// <summary>
        /// Type de réultat demandé lors d'un appel à une fonction ou table
        /// </summary>
        public int TypeRetour { get; set; }

        /// <summary>
        /// Indique si la trace doit être activée ou non
        /// </summary>
        public bool ModeTrace { get; set; }

        /// <summary>
        /// Named parameters for the call, each holding its type and raw text value.
        /// </summary>
        public List<SAP_Parameters> Items { get; set; }

        /// <summary>
        /// The parameterless constructor is required by XmlSerializer; it leaves Items as an empty
        /// list rather than null, and presets Langue to "FR" and Numero_System and ID_systeme to
        /// "01".
        /// </summary>
        public Configuration_SAP()
        {
            Nom = string.Empty;
            Fonction = string.Empty;
            Table = string.Empty;
            Langue = "FR";
            User = string.Empty;
            _strPassword = string.Empty;
            Encrypted_Password = string.Empty;
            Client = string.Empty;
            Hote = string.Empty;
            Numero_System = "01";
            ID_systeme = "01";
            TypeRetour = 0;
            ModeTrace = false;
            Items = new List<SAP_Parameters>();
        }

        /// <summary>
        /// Vérifie que le nécessaire est défini
        /// </summary>
        /// <returns></returns>
        public bool EstValide()
        {
            // Both Fonction and Table must be filled in; the password, Langue, ID_systeme and
            // Requete are not checked.
            return !string.IsNullOrWhiteSpace(Hote) && !string.IsNullOrWhiteSpace(Client) && !string.IsNullOrWhiteSpace(User)
                && !string.IsNullOrWhiteSpace(Numero_System) && !string.IsNullOrWhiteSpace(Fonction) && !string.IsNullOrWhiteSpace(Table);
        }

        /// <summary>
        /// Runs a decryption and discards the result, so any exception from ClaCryptographie is
        /// raised here rather than on a later Password read.
        /// </summary>
        public void Activer()
        {
            f_Decrypter_PassWord();
        }

        /// <summary>
        /// Crypte et encrypte le mot de passe
        /// </summary>
        private void f_Encrypter_Password()
        {
            try
            {

                // Any exception from ClaCryptographie passes through to the caller of setPassword
                // unchanged.
                ClaCryptographie l_objCrypto = new ClaCryptographie(Configuration_SAP.CRY_KEY, Configuration_SAP.CRY_VEC);

                if (l_objCrypto.EncrypteChaine(_strPassword) == true)
                {
                    // Assigned only when EncrypteChaine reports success; otherwise the previous
                    // encrypted value stays in place.
                    this.Encrypted_Password = l_objCrypto.ChaineEncryptee;
                }

            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Stores the plain text and immediately replaces Encrypted_Password, which is the value
        /// that is persisted.
        /// </summary>
        public void setPassword(string p_strPassWord)
        {
             _strPassword = p_strPassWord;
            f_Encrypter_Password();
        }

        /// <summary>
        /// Décrypte un mot de passe
        /// </summary>
        /// <returns></returns>
        private string f_Decrypter_PassWord()
        {
            ClaCryptographie l_objCrypto = new ClaCryptographie(CRY_KEY, CRY_VEC);

            // An encrypted value that does not decrypt with the current key gives a failed result
            // here rather than an exception.
            if (l_objCrypto.DecrypteChaine(Encrypted_Password) == true)
            {
                return l_objCrypto.ChaineDecryptee;
            }

            return string.Empty;
        }
    }

    public class SAP_Parameters
    {
        public string Nom { get; set; }

        public TypeCode Type { get; set; }

        public string Valeur { get; set; }

        /// <summary>
        /// Needed so XmlSerializer can rebuild the Items list.
        /// </summary>
        public SAP_Parameters()
        {

        }

        public SAP_Parameters(string p_Nom, TypeCode p_Type, string p_Valeur):this()
        {
            Nom = p_Nom;
            Type = p_Type;
            Valeur = p_Valeur;
        }

        /// <summary>
        /// Convertit un type SAP en type code
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static TypeCode ConvertTypeSAPToTypeCode(RfcDataType type)
        {
            // Each SAP integer size maps one .NET width up: INT1 to Int16, INT2 to Int32, INT4 to
            // Int64; NUM maps to Byte.
            switch (type)
            {
                case RfcDataType.DATE:
                    return TypeCode.DateTime;
                case RfcDataType.CHAR:
                    return TypeCode.Char;
                case RfcDataType.STRING:
                    return TypeCode.String;
                case RfcDataType.BCD:
                    return TypeCode.Decimal;
                case RfcDataType.INT1:
                    return TypeCode.Int16;
                case RfcDataType.INT2:
                    return TypeCode.Int32;
                case RfcDataType.INT4:
                    return TypeCode.Int64;
                // DECF16 and FLOAT both give Double, and Double maps back only to FLOAT, so a
                // DECF16 parameter returns as FLOAT after a round trip.
                case RfcDataType.DECF16:
                    return TypeCode.Double;
                case RfcDataType.FLOAT:
                    return TypeCode.Double;
                case RfcDataType.NUM:
                    return TypeCode.Byte;
                // Any SAP type not listed is treated as text.
                default:
                    return TypeCode.String;
            }
        }

        /// <summary>
        /// Convertit un typecode en typeSAP
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static RfcDataType ConvertTypeCodeToTypeSAP(TypeCode type)
        {
            // Inverse of ConvertTypeSAPToTypeCode; unlisted TypeCodes such as Boolean or Single
            // become STRING.
            switch (type)
            {
                case TypeCode.DateTime:
                    return RfcDataType.DATE;
                case TypeCode.Char:
                    return RfcDataType.CHAR;
                case TypeCode.String:
                    return RfcDataType.STRING;
                case TypeCode.Decimal:
                    return RfcDataType.BCD;
                case TypeCode.Int16:
                    return RfcDataType.INT1;
                case TypeCode.Int32:
                    return RfcDataType.INT2;
                case TypeCode.Int64:
                    return RfcDataType.INT4;
                case TypeCode.Double:
                    return RfcDataType.FLOAT;
                case TypeCode.Byte:
                    return RfcDataType.NUM;
                default:
                    return RfcDataType.STRING;
            }
        }

        /// <summary>
        /// Convertit une valeur
        /// </summary>
        /// <param name="type"></param>
        /// <param name="p_strValeur"></param>
        /// <returns></returns>
        public static object ConvertiValeur(TypeCode type, string p_strValeur)
        {
            // Starts from the raw string, so every type but DateTime-with-NOW and the default case
            // returns the text unchanged.
            object l_objValeur = p_strValeur;
            switch (type)
            {
                case TypeCode.DateTime:
                    // A DateTime value is transformed only when it contains "NOW" in any case;
                    // other date text is returned as the unparsed string. A null value throws
                    // here.
                    if (p_strValeur.ToUpper().Contains("NOW"))
                    {
                        DateTime date_temp = DateTime.Now;
                        int nbJours = 0;
                        p_strValeur = p_strValeur.ToUpper().Replace("NOW", "");
                        p_strValeur = p_strValeur.Trim();
                        // The offset is a count of days from the current local time. For "now +
                        // 3", removing NOW and trimming leaves "+ 3", then "3", giving
                        // DateTime.Now plus 3 days.
                        if (p_strValeur.Contains("+"))
                        {
                            p_strValeur = p_strValeur.Replace("+", "");
                            p_strValeur = p_strValeur.Trim();
                            // A non-integer offset such as "NOW+x" is ignored and the result is
                            // DateTime.Now.
                            if (int.TryParse(p_strValeur, out nbJours))
                            {
                                date_temp = date_temp.AddDays(nbJours);
                            }
                        }
                        else if (p_strValeur.Contains("-"))
                        {
                            // For "NOW - 2" this leaves "2", which is then subtracted, giving two
                            // days before now.
                            p_strValeur = p_strValeur.Replace("-", "");
                            p_strValeur = p_strValeur.Trim();
                            if (int.TryParse(p_strValeur, out nbJours))
                            {
                                date_temp = date_temp.AddDays(-nbJours);
                            }
                        }
                        l_objValeur = date_temp;
                    }
                    break;
                case TypeCode.Boolean:
                    break;
                case TypeCode.Char:
                    break;
                case TypeCode.SByte:
                    break;
                case TypeCode.Byte:
                    break;
                case TypeCode.Int16:
                    break;
                case TypeCode.UInt16:
                    break;
                case TypeCode.Int32:
                    break;
                case TypeCode.UInt32:
                    break;
                case TypeCode.Int64:
                    break;
                case TypeCode.UInt64:
                    break;
                case TypeCode.Single:
                    break;
                case TypeCode.Double:
                    break;
                case TypeCode.Decimal:
                    break;
                case TypeCode.String:
                    break;
                // TypeCodes with no case (Empty, Object, DBNull) yield an empty string instead of
                // the input.
                default:
                    l_objValeur = string.Empty;
                    break;
            }
            return l_objValeur;
        }

        public override string ToString()
        {
            // Example: Nom "BUKRS", Type String, Valeur "1000" gives "Nom : BUKRS | Type : String
            // | Valeur : 1000".
            return "Nom : " + Nom + " | Type : " + Type.ToString() + " | Valeur : " + Valeur;
        }
    }

}
