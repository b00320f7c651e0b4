// Stand-in for SAP's .NET connector, which cannot be had here, and for an SAP system: a destination
// of a stand-in system reached without network, which serves the function module Z_ECHO
// (see RfcFunction.cs). Written from the plug-in's calls only.
using System;
using System.Collections.Generic;

namespace SAP.Middleware.Connector
{
    public class RfcConfigParameters : Dictionary<string, string>
    {
        public const string Name = "Name";
        public const string Language = "Language";
        public const string User = "User";
        public const string Password = "Password";
        public const string Client = "Client";
        public const string AppServerHost = "AppServerHost";
        public const string SystemNumber = "SystemNumber";
        public const string SystemID = "SystemID";
        public const string Trace = "Trace";
    }

    public static class RfcDestinationManager
    {
        /// <summary>
        /// Refuses a destination lacking what is needed to reach the system.
        /// </summary>
        public static RfcDestination GetDestination(RfcConfigParameters p_objParametres)
        {
            foreach (string l_strNom in new[] { RfcConfigParameters.AppServerHost, RfcConfigParameters.SystemNumber, RfcConfigParameters.Client, RfcConfigParameters.User })
            {
                string l_strValeur;
                if (!p_objParametres.TryGetValue(l_strNom, out l_strValeur) || string.IsNullOrWhiteSpace(l_strValeur))
                {
                    throw new ArgumentException("Destination parameter " + l_strNom + " is missing");
                }
            }
            return new RfcDestination(p_objParametres);
        }
    }

    public class RfcDestination
    {
        internal RfcConfigParameters Parametres { get; }

        public RfcRepository Repository { get; }

        internal RfcDestination(RfcConfigParameters p_objParametres)
        {
            Parametres = p_objParametres;
            Repository = new RfcRepository();
        }

        /// <summary>
        /// The stand-in system is reached without network: a destination that was accepted answers.
        /// </summary>
        public void Ping()
        {
        }
    }

    public class RfcRepository
    {
        public IRfcFunction CreateFunction(string p_strNom)
        {
            if (p_strNom != RfcFunction.ECHO_FONCTION)
            {
                throw new InvalidOperationException("Function module " + p_strNom + " does not exist");
            }
            return new RfcFunction(p_strNom);
        }
    }
}
