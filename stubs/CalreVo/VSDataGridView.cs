// Stand-in for the maker's control library (CalreVo.Controls): a DataGridView whose columns are
// added by name and bound to the data column of the same name. Properties whose effect no job
// needs are plain properties.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public enum eTextBoxColumnType
    {
        AnyOther
    }

    public enum eDataGridViewTypeSaisie
    {
        NotReadOnly
    }

    public class VSDataGridViewRow : DataGridViewRow
    {
        public bool Copied { get; set; }
    }

    public class VSDataGridViewRowHeaderCell : DataGridViewRowHeaderCell
    {
    }

    public class VSDataGridViewItemDataSource
    {
        public object Valeur { get; }

        public string Texte { get; }

        public VSDataGridViewItemDataSource(object p_objValeur, string p_strTexte)
        {
            Valeur = p_objValeur;
            Texte = p_strTexte;
        }
    }

    public class VSDataGridView : DataGridView
    {
        public VSDataGridView()
        {
            AutoGenerateColumns = false;
        }

        public DataGridViewColumn AddColumn(string p_strNom, string p_strEntete, eTextBoxColumnType p_eType,
                                            eDataGridViewTypeSaisie p_eSaisie, int p_intLargeur, bool p_blnFige,
                                            object p_objListe)
        {
            var l_objColonne = new DataGridViewTextBoxColumn { Name = p_strNom, HeaderText = p_strEntete, DataPropertyName = p_strNom, Frozen = p_blnFige };
            if (p_intLargeur > 0) l_objColonne.Width = p_intLargeur;
            Columns.Add(l_objColonne);
            return l_objColonne;
        }

        public object Datasource
        {
            get { return DataSource; }
            set { DataSource = value; }
        }

        /// <summary>
        /// Le nom de la table liée la lie de nouveau, avec les colonnes ajoutées depuis.
        /// </summary>
        public new string DataMember
        {
            get { return base.DataMember; }
            set
            {
                var l_dtTable = DataSource as DataTable;
                if (l_dtTable != null && l_dtTable.TableName == value)
                {
                    DataSource = null;
                    DataSource = l_dtTable;
                }
                else
                {
                    base.DataMember = value;
                }
            }
        }

        /// <summary>
        /// This hides DataGridView's own property. A value set here is only stored and scrolls
        /// nothing, and reading it does not return the grid's first visible row, unlike
        /// DataGridView's property, which scrolls the grid.
        /// </summary>
        public new int FirstDisplayedScrollingRowIndex { get; set; }

        public bool ActivateColumnSelectionOnClick { get; set; }
        public bool ActivateEnhancedCopyMode { get; set; }
        public bool ActiveDropBefore { get; set; }
        public bool AllowGridManageCopyPasteCut { get; set; }
        public bool AllowGridManageHeaderRightClick { get; set; }
        public bool AllowUserToChangeEditionMode { get; set; }
        public bool AutomaticSelectionOnRightClick { get; set; }
        public bool BreakSumPrinted { get; set; }
        public Control DataGridViewSumBar { get; set; }
        public bool DisplayCopyOriginCell { get; set; }
        public Color DropAfterLineColor { get; set; }
        public Color DropBeforeLineColor { get; set; }
        public bool Export_Sum_Values { get; set; }
        public Control FilterBar { get; set; }
        public Color FrozenSeparationLineColor { get; set; }
        public short FrozenSeparationLineWidth { get; set; }
        public string PermanentFilter { get; set; }
        public bool PrintRowHeaders { get; set; }
        public bool ReportSumPrinted { get; set; }
        public short SeuilBasculeBeforeAfter { get; set; }
        public bool ShowFrozenSeparationLine { get; set; }
        public string SortString { get; set; }
        public Font TitleFont { get; set; }
    }
}
