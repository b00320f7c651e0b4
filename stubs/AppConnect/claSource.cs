// Stand-in for the AppConnect host program, which loads this plug-in and cannot be had here:
// only the members the plug-in uses, and the few calls a host makes to drive a source.
using System;
using System.Collections.Generic;
using System.Data;

namespace AppConnect.Sources
{
    /// <summary>
    /// Base de toute configuration de source.
    /// </summary>
    public class Configuration_Source_Base
    {
    }

    /// <summary>
    /// Application hôte : tient le journal.
    /// </summary>
    public class claApplication
    {
        public List<string> Journal { get; } = new List<string>();

        public void AjouterJournalApplication(string p_strMessage, bool p_blnAfficher)
        {
            Journal.Add(p_strMessage);
        }
    }

    /// <summary>
    /// Environnement remis par l'hôte à chaque source.
    /// </summary>
    public class claEnvironnement
    {
        public claApplication Application { get; } = new claApplication();
    }

    /// <summary>
    /// Source de données chargée par l'hôte.
    /// </summary>
    public abstract class claSource
    {
        protected bool _blnActive;
        protected Guid _Guid;
        protected string _strLastError;
        protected Configuration_Source_Base _claConfig;
        protected DataSet _dsSourceBrut;
        protected claEnvironnement _oEnvironnement;

        public string Configuration { get; set; }

        public string Libelle { get; set; }

        public event EventHandler Erreur;

        protected void OnError()
        {
            Erreur?.Invoke(this, EventArgs.Empty);
        }

        #region appels de l'hôte

        public claEnvironnement Environnement
        {
            get { return _oEnvironnement; }
            set { _oEnvironnement = value; }
        }

        public void Appliquer_Configuration(string p_strConf)
        {
            f_setConfiguration(p_strConf);
        }

        public bool Charger_Source()
        {
            return f_ChargerSourceBrut();
        }

        public DataSet SourceBrut
        {
            get { return _dsSourceBrut; }
        }

        public string LastError
        {
            get { return _strLastError; }
        }

        #endregion appels de l'hôte

        public abstract bool Ouvrir();
        public abstract string Configuration_ToString();
        public abstract bool Configuration_Valide();
        public abstract Form_Configuration_Source getFormulaire();
        public abstract string Source_ToString();
        protected abstract string f_getConfiguration();
        protected abstract void f_setConfiguration(string p_strConf);
        protected abstract bool f_ChargerSourceBrut();
    }
}
