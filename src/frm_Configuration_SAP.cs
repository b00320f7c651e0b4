/*
 * Edits the settings of an SAP connector and stores them as an XML string in the inherited
 * Configuration property. Charger deserializes that string into a Configuration_SAP object and
 * copies its fields and parameter list onto the controls and a DataTable bound to the grid. The OK
 * button copies the controls back into the same object, serializes it, and closes the dialog. The
 * object and the DataTable are shared state: every mapping method reads or writes them, so Charger
 * must run before the user can press OK. Configurer must run before the table is shown, because it
 * creates the grid columns the table's columns bind to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using CalreVo.Controls;

namespace QuanoTra
{
    public partial class frm_Configuration_SAP : AppConnect.Sources.Form_Configuration_Source
    {
        /// <summary>
        /// Current configuration; null until Charger receives a non-blank string, in which case
        /// f_Positionne_Donnees_Formulaire creates an empty one.
        /// </summary>
        private Configuration_SAP _claConfig;
        /// <summary>
        /// Working copy of the parameter list, named "Source" to match the grid's DataMember, with
        /// one row per SAP_Parameters item.
        /// </summary>
        private DataTable _dtItems;

        #region construction/destruction

        public frm_Configuration_SAP()
        {
            //initialisation des composants
            InitializeComponent();
            _dtItems = new DataTable("Source");

            //initialisation des élément de treatement de données
            f_InitDataTable();
            f_InitComboTypeRetour();
        }

        #endregion construction/destruction

        #region méthodes

        /// <summary>
        /// Only sets up the grid's columns; loading the data is left to Charger.
        /// </summary>
        public override void Configurer()
        {
            f_Configurer_Grille();
        }

        /// <summary>
        /// The order matters: f_Positionne_Donnees_Formulaire reads the _claConfig that
        /// f_setConfiguration has just filled.
        /// </summary>
        public override void Charger(string p_strConfiguration)
        {
            // traiter la chaine de paramétrage et positionner les paramètres
            f_setConfiguration(p_strConfiguration);
            // mettre en place les paramètres sur l interface graphique
            f_Positionne_Donnees_Formulaire();
        }

        private void f_InitComboTypeRetour()
        {
            // The keys 0 and 1 are the integer values stored in TypeRetour, so "Structure"
            // round-trips as 1.
            cbo_TypeRetour.ClearKeys();
            cbo_TypeRetour.AddKey("Table", 0);
            cbo_TypeRetour.AddKey("Structure", 1);
        }

        private void f_Configurer_Grille()
        {
            var lstTypeCode = new List<VSDataGridViewItemDataSource>();
            foreach (var Item in Enum.GetValues(typeof(TypeCode)))
            {
                lstTypeCode.Add(new VSDataGridViewItemDataSource(Item,Item.ToString()));
            }

            // Each column name matches a DataTable column from f_InitDataTable, so binding fills
            // them by name; TypeCode stays hidden and Type shows its readable name.
            grd_Parametres.AddColumn("Nom", "Nom", eTextBoxColumnType.AnyOther,
                                     eDataGridViewTypeSaisie.NotReadOnly, 100, false,
                                     null).Visible = true;
            grd_Parametres.AddColumn("TypeCode", "TypeCode", eTextBoxColumnType.AnyOther,
                                     eDataGridViewTypeSaisie.NotReadOnly, 0, false,
                                     null).Visible = false;
            grd_Parametres.AddColumn("Type", "Type", eTextBoxColumnType.AnyOther,
                                     eDataGridViewTypeSaisie.NotReadOnly, 75, false,
                                     null).Visible = true;
            grd_Parametres.AddColumn("Valeur", "Valeur", eTextBoxColumnType.AnyOther,
                                     eDataGridViewTypeSaisie.NotReadOnly, 100, false,
                                     null).Visible = true;

            // Binds to the table named "Source" inside whatever the grid's data source is.
            grd_Parametres.DataMember = "Source";
        }

        /// <summary>
        /// initialiser la table pour l'affichage
        /// </summary>
        private void f_InitDataTable()
        {
            _dtItems = new DataTable("Source");
            _dtItems.Columns.Add("Nom", typeof (string));
            // Holds the TypeCode as an int, while Type holds its name for display; the two are
            // always written together.
            _dtItems.Columns.Add("TypeCode", typeof (int));
            _dtItems.Columns.Add("Type", typeof (string));
            _dtItems.Columns.Add("Valeur", typeof (string));
        }

        /// <summary>
        /// charger les informations sur la table
        /// </summary>
        private void f_ChargerDatable()
        {
            // Rebuilds the table from scratch, so calling this again does not create duplicate
            // rows.
            _dtItems.Rows.Clear();
            foreach (var claParam in _claConfig.Items)
            {
                var drNewRow = _dtItems.NewRow();
                drNewRow["Nom"] = claParam.Nom;
                // For example, TypeCode.String is stored as 18 here and as "String" in the next
                // column.
                drNewRow["TypeCode"] = (int)claParam.Type;
                drNewRow["Type"] = claParam.Type.ToString();
                drNewRow["Valeur"] = claParam.Valeur;
                _dtItems.Rows.Add(drNewRow);
            }  
        }

        private void f_DechargerDatable()
        {
            // Replaces the configuration's list with the grid contents, so edits, additions and
            // removals all take effect in one step.
            _claConfig.Items.Clear();
            // Rows are added without AcceptChanges, so Delete removes them from Rows outright and
            // this loop sees only the rows that remain.
            foreach (DataRow Row in _dtItems.Rows)
            {
                var cla_Item = new SAP_Parameters();
                cla_Item.Nom = Row["Nom"].ToString();
                cla_Item.Type = (TypeCode) Row["TypeCode"];
                cla_Item.Valeur = Row["Valeur"].ToString();
                _claConfig.Items.Add(cla_Item);
            }
        }

        /// <summary>
        /// positionner les données en fonction de l'objet de configuration chargé
        /// </summary>
        private void f_Positionne_Donnees_Formulaire()
        {
            // A loaded configuration fills the controls from its fields, and a missing one gets a
            // fresh object with preset defaults.
            if (_claConfig != null)
            {
                txt_Nom.Text = _claConfig.Nom;
                txt_Client.Text = _claConfig.Client;
                txt_Fonction.Text = _claConfig.Fonction;
                txt_Hote.Text = _claConfig.Hote;
                txt_Language.Text = _claConfig.Langue;
                txt_Password.Text = _claConfig.Password;
                txt_SysID.Text = _claConfig.ID_systeme;
                txt_SysNumero.Text = _claConfig.Numero_System;
                txt_Table.Text = _claConfig.Table;
                txt_Utilisateur.Text = _claConfig.User;
                // TypeRetour 1 becomes the key "1", which selects "Structure".
                cbo_TypeRetour.SelectedKey = _claConfig.TypeRetour.ToString();
                chkModeTrace.Checked = _claConfig.ModeTrace;
                // The table is bound before it is filled, so the rows that f_ChargerDatable adds
                // appear through the binding's change notifications.
                grd_Parametres.Datasource = _dtItems;

                //chargement du tableau des valeurs
                f_ChargerDatable();
            }
            else
            {
                _claConfig = new Configuration_SAP();
                txt_Nom.Text = string.Empty;
                txt_Client.Text = "100";
                txt_Fonction.Text = string.Empty;
                txt_Hote.Text = string.Empty;
                txt_Language.Text = "FR";
                txt_Password.Text = string.Empty;
                txt_SysID.Text = "01";
                txt_SysNumero.Text = "01";
                txt_Table.Text = string.Empty;
                txt_Utilisateur.Text = string.Empty;
                cbo_TypeRetour.SelectedKey = "0";
                chkModeTrace.Checked = false;
                grd_Parametres.DataSource = _dtItems;
                //chargement du tableau des valeurs
                f_ChargerDatable();
            }
        }

        private void f_Positionne_Donnees_Config()
        {
            _claConfig.Nom = txt_Nom.Text;
            _claConfig.Client = txt_Client.Text;
            _claConfig.Fonction = txt_Fonction.Text;
            _claConfig.Hote = txt_Hote.Text;
            _claConfig.Langue = txt_Language.Text;
            // The password goes through setPassword rather than the property that
            // f_Positionne_Donnees_Formulaire reads.
            _claConfig.setPassword(txt_Password.Text);
            _claConfig.ID_systeme = txt_SysID.Text;
            _claConfig.Numero_System = txt_SysNumero.Text;
            _claConfig.Table = txt_Table.Text;
            _claConfig.User = txt_Utilisateur.Text;
            // This throws if no key is selected, and the exception leaves the dialog open with the
            // settings only partly copied.
            _claConfig.TypeRetour = int.Parse(cbo_TypeRetour.SelectedKey.ToString());
            _claConfig.ModeTrace = chkModeTrace.Checked;
            f_DechargerDatable();
        }

        #region Chargement/Positionnement d'un objet de configuration

        /// <summary>
        /// Returns an empty string when no configuration object exists.
        /// </summary>
        protected string f_getConfiguration()
        {
            if (_claConfig != null)
            {
                //sérialisation de la chaine de connexion
                var serializer = new XmlSerializer(typeof (Configuration_SAP));
                var writer = new StringWriter();
                serializer.Serialize(writer, _claConfig);
                return writer.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A blank or whitespace string clears Configuration but leaves _claConfig unchanged; if
        /// the XML does not match Configuration_SAP, Deserialize throws before Configuration is
        /// set.
        /// </summary>
        protected void f_setConfiguration(string p_strConf)
        {
            if (!string.IsNullOrWhiteSpace(p_strConf))
            {
                //dé sérialisation de la chaine de connexion
                var serializer = new XmlSerializer(typeof (Configuration_SAP));
                var reader = new StringReader(p_strConf);
                _claConfig = (Configuration_SAP) serializer.Deserialize(reader);
                //positionner les données aussi dans la propriété
                Configuration = p_strConf;
            }
            else
            {
                Configuration = string.Empty;
            }
        }

        #endregion Chargement/Positionnement d'un objet de configuration

        #endregion méthodes

        #region Gestion des évènements

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the controls into _claConfig first, so the serialized string reflects the
                // latest edits.
                f_Positionne_Donnees_Config();
               
                //si on est là alors pas d'erreur lors du test
                Configuration = f_getConfiguration();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void grd_Parametres_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one cell is selected and the minus button follows
            // that selection.
            btn_Moins.Enabled = grd_Parametres.SelectedCells.Count > 0;
        }

        private void btn_Plus_Click(object sender, EventArgs e)
        {
            // The new parameter defaults to an empty String-typed entry until the editor changes
            // it.
            var newRow = _dtItems.NewRow();
            newRow["Nom"] = string.Empty;
            newRow["TypeCode"] = TypeCode.String;
            newRow["Type"] = TypeCode.String.ToString();
            newRow["Valeur"] = string.Empty;
            _dtItems.Rows.Add(newRow);
            // Opens the editor on the grid's last row, which is where the new row appears while
            // the view is unsorted.
            f_Editer_Ligne(grd_Parametres.Rows.Count - 1);
        }

        private void btn_Moins_Click(object sender, EventArgs e)
        {
            var intRow = 0;
            if (grd_Parametres.SelectedCells.Count == 0) return;
            // Uses the row of the single selected cell and deletes the underlying DataRow rather
            // than the grid row, so the table and the grid stay in step.
            intRow = grd_Parametres.SelectedCells[0].RowIndex;
            ((DataRowView) grd_Parametres.Rows[intRow].DataBoundItem).Row.Delete();
        }

        private void grd_Parametres_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, and that case is ignored.
            if (e.RowIndex < 0) return;
            f_Editer_Ligne(e.RowIndex);
        }

        private SAP_Parameters f_DataRowToSAPParametre(DataRow p_dtRow)
        {
            // TypeCode goes from the stored int through its string form before the cast, for
            // example "18" becomes TypeCode.String.
            return new SAP_Parameters
                {
                    Nom = p_dtRow["Nom"].ToString(),
                    Type = (TypeCode) int.Parse(p_dtRow["TypeCode"].ToString()),
                    Valeur = p_dtRow["Valeur"].ToString()
                };
        }

        /// <summary>
        /// Copie le paramètre dans la ligne.
        /// </summary>
        private void f_SAPParametreToDataRow(DataRow p_dtRow, SAP_Parameters p_Param)
        {
            p_dtRow["Nom"] = p_Param.Nom;
            p_dtRow["TypeCode"] = (int) p_Param.Type;
            p_dtRow["Type"] = p_Param.Type.ToString();
            p_dtRow["Valeur"] = p_Param.Valeur;
        }

        private void f_Editer_Ligne(int p_intRow)
        {
            // Goes from the grid row to its DataRow, so edits are written to the table, which the
            // binding then shows.
            var dtRow = ((DataRowView) grd_Parametres.Rows[p_intRow].DataBoundItem).Row;
            var frmParam = new frm_EditerSAPParameter();
            // The editor receives a new SAP_Parameters built from the row, so Cancel leaves the
            // row untouched.
            frmParam.Formulaire_Configurer(f_DataRowToSAPParametre(dtRow));
            //ouvrir le formulaire d'édition pour une ligne
            if (frmParam.ShowDialog(this) == DialogResult.OK)
            {
                dtRow["Nom"] = frmParam.Param.Nom;
                dtRow["TypeCode"] = (int) frmParam.Param.Type;
                dtRow["Type"] = frmParam.Param.Type.ToString();
                dtRow["Valeur"] = frmParam.Param.Valeur;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frmParam.Dispose();
        }

        #endregion Gestion des évènements
    }
}
