// Stand-in for SAP's .NET connector and an SAP system: the function module Z_ECHO, whose structure
// ECHO holds one field per parameter set and whose table ECHO_TABLE one row per parameter set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SAP.Middleware.Connector
{
    /// <summary>
    /// This enum holds only ten of the connector's data types. The connector also has others, such
    /// as TIME, BYTE and XSTRING.
    /// </summary>
    public enum RfcDataType
    {
        CHAR,
        DATE,
        BCD,
        INT1,
        INT2,
        INT4,
        FLOAT,
        DECF16,
        NUM,
        STRING
    }

    public interface IRfcFunction
    {
        void SetValue(string p_strNom, object p_objValeur);
        void Invoke(RfcDestination p_objDestination);
        IRfcTable GetTable(string p_strNom);
        IRfcStructure GetStructure(string p_strNom);
    }

    public interface IRfcField
    {
        RfcElementMetadata Metadata { get; }
        string GetString();
        decimal GetDecimal();
        int GetInt();
        double GetDouble();
    }

    public interface IRfcStructure : IEnumerable<IRfcField>
    {
        string GetString(string p_strNom);
        decimal GetDecimal(string p_strNom);
        int GetInt(string p_strNom);
        double GetDouble(string p_strNom);
    }

    public interface IRfcTable : IEnumerable<IRfcStructure>
    {
        int ElementCount { get; }
        RfcElementMetadata GetElementMetadata(int p_intIndex);
    }

    public class RfcElementMetadata
    {
        public string Name { get; }

        public RfcDataType DataType { get; }

        internal RfcElementMetadata(string p_strNom, RfcDataType p_eType)
        {
            Name = p_strNom;
            DataType = p_eType;
        }
    }

    internal class RfcField : IRfcField
    {
        private readonly object _objValeur;

        public RfcElementMetadata Metadata { get; }

        public RfcField(string p_strNom, RfcDataType p_eType, object p_objValeur)
        {
            Metadata = new RfcElementMetadata(p_strNom, p_eType);
            _objValeur = p_objValeur;
        }

        public string GetString()
        {
            return Metadata.DataType == RfcDataType.DATE
                ? ((DateTime)_objValeur).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : Convert.ToString(_objValeur, CultureInfo.InvariantCulture);
        }

        public decimal GetDecimal() { return Convert.ToDecimal(_objValeur, CultureInfo.InvariantCulture); }

        public int GetInt() { return Convert.ToInt32(_objValeur, CultureInfo.InvariantCulture); }

        public double GetDouble() { return Convert.ToDouble(_objValeur, CultureInfo.InvariantCulture); }
    }

    internal class RfcStructure : IRfcStructure
    {
        private readonly List<IRfcField> _lstChamps;

        public RfcStructure(IEnumerable<IRfcField> p_lstChamps)
        {
            _lstChamps = p_lstChamps.ToList();
        }

        private IRfcField f_Champ(string p_strNom)
        {
            IRfcField l_objChamp = _lstChamps.FirstOrDefault(c => c.Metadata.Name == p_strNom);
            if (l_objChamp == null) throw new ArgumentException("Field " + p_strNom + " does not exist");
            return l_objChamp;
        }

        public string GetString(string p_strNom) { return f_Champ(p_strNom).GetString(); }
        public decimal GetDecimal(string p_strNom) { return f_Champ(p_strNom).GetDecimal(); }
        public int GetInt(string p_strNom) { return f_Champ(p_strNom).GetInt(); }
        public double GetDouble(string p_strNom) { return f_Champ(p_strNom).GetDouble(); }
        public IEnumerator<IRfcField> GetEnumerator() { return _lstChamps.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal class RfcTable : IRfcTable
    {
        private readonly List<RfcElementMetadata> _lstMetadonnees;
        private readonly List<IRfcStructure> _lstLignes;

        public RfcTable(List<RfcElementMetadata> p_lstMetadonnees, List<IRfcStructure> p_lstLignes)
        {
            _lstMetadonnees = p_lstMetadonnees;
            _lstLignes = p_lstLignes;
        }

        public int ElementCount { get { return _lstMetadonnees.Count; } }
        public RfcElementMetadata GetElementMetadata(int p_intIndex) { return _lstMetadonnees[p_intIndex]; }
        public IEnumerator<IRfcStructure> GetEnumerator() { return _lstLignes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal class RfcFunction : IRfcFunction
    {
        public const string ECHO_FONCTION = "Z_ECHO";

        private readonly string _strNom;
        private readonly List<RfcField> _lstValeurs = new List<RfcField>();
        private readonly Dictionary<string, object> _dicResultats = new Dictionary<string, object>();

        public RfcFunction(string p_strNom)
        {
            _strNom = p_strNom;
        }

        /// <summary>
        /// Accepts any parameter name and takes the type from the .NET value through f_TypeDe. In
        /// the connector, by contrast, the function module's metadata fixes the parameters and
        /// their types.
        /// </summary>
        public void SetValue(string p_strNom, object p_objValeur)
        {
            _lstValeurs.RemoveAll(c => c.Metadata.Name == p_strNom);
            _lstValeurs.Add(new RfcField(p_strNom, f_TypeDe(p_objValeur), p_objValeur));
        }

        private static RfcDataType f_TypeDe(object p_objValeur)
        {
            switch (p_objValeur)
            {
                case DateTime _: return RfcDataType.DATE;
                case decimal _: return RfcDataType.BCD;
                case short _: return RfcDataType.INT2;
                case int _:
                case long _: return RfcDataType.INT4;
                case double _:
                case float _: return RfcDataType.FLOAT;
                case char _: return RfcDataType.CHAR;
                case byte _: return RfcDataType.NUM;
                default: return RfcDataType.STRING;
            }
        }

        /// <summary>
        /// Nothing is sent to a system. The values set so far are echoed into ECHO and ECHO_TABLE,
        /// unlike the connector, which calls the function module on the system the destination
        /// reaches.
        /// </summary>
        public void Invoke(RfcDestination p_objDestination)
        {
            _dicResultats["ECHO"] = new RfcStructure(_lstValeurs);
            _dicResultats["ECHO_TABLE"] = new RfcTable(
                new List<RfcElementMetadata> { new RfcElementMetadata("NAME", RfcDataType.CHAR), new RfcElementMetadata("TYPE", RfcDataType.CHAR), new RfcElementMetadata("VALUE", RfcDataType.STRING) },
                _lstValeurs.Select(c => (IRfcStructure)new RfcStructure(new IRfcField[] {
                    new RfcField("NAME", RfcDataType.CHAR, c.Metadata.Name),
                    new RfcField("TYPE", RfcDataType.CHAR, c.Metadata.DataType.ToString()),
                    new RfcField("VALUE", RfcDataType.STRING, c.GetString()) })).ToList());

            if (p_objDestination.Parametres.ContainsKey(RfcConfigParameters.Trace))
            {
                string l_strFichier = Path.Combine(Environment.GetEnvironmentVariable("RFC_TRACE_DIR") ?? string.Empty, "rfc_trace.log");
                File.AppendAllText(l_strFichier, _strNom + string.Concat(_lstValeurs.Select(c => " " + c.Metadata.Name + "=" + c.GetString())) + Environment.NewLine);
            }
        }

        /// <summary>
        /// Results exist only after Invoke, so GetTable or GetStructure called before it throws
        /// here. The connector instead provides a function's tables and structures as soon as the
        /// function is created.
        /// </summary>
        private T f_Resultat<T>(string p_strNom) where T : class
        {
            object l_objResultat;
            _dicResultats.TryGetValue(p_strNom, out l_objResultat);
            if (!(l_objResultat is T)) throw new ArgumentException("Parameter " + p_strNom + " of " + _strNom + " does not exist");
            return (T)l_objResultat;
        }

        public IRfcTable GetTable(string p_strNom) { return f_Resultat<IRfcTable>(p_strNom); }

        public IRfcStructure GetStructure(string p_strNom) { return f_Resultat<IRfcStructure>(p_strNom); }
    }
}
