/*
 * Edits one SAP_Parameters value (its name, type and value) in a modal dialog. The constructor
 * fills the type list once with every TypeCode member, keyed by its integer value, so
 * Formulaire_Configurer can select the type by casting the enum. OK builds a new SAP_Parameters
 * from the three boxes, stores it in Param and closes with DialogResult.OK. Annuler closes with
 * DialogResult.Cancel and leaves Param as Formulaire_Configurer set it.
 */
using System;
using System.Windows.Forms;

namespace QuanoTra
{
    public partial class frm_EditerSAPParameter : Form
    {
        #region construction/destruction

        public frm_EditerSAPParameter()
        {
            //initialisation des composants
            InitializeComponent();
            f_InitComboType();
        }

        #endregion construction/destruction

        #region propriétés

        /// <summary>
        /// Paramètre édité, tel que saisi lors de la validation par OK.
        /// </summary>
        public SAP_Parameters Param { get; private set; }

        #endregion propriétés

        #region méthodes

        /// <summary>
        /// Affiche le paramètre donné.
        /// </summary>
        public void Formulaire_Configurer(SAP_Parameters p_Param)
        {
            Param = p_Param;
            txt_Nom.Text = p_Param.Nom;
            cbo_Type.SelectedKey = (int) p_Param.Type;
            txt_Valeur.Text = p_Param.Valeur;
        }

        private void f_InitComboType()
        {
            cbo_Type.ClearKeys();
            foreach (TypeCode l_eType in Enum.GetValues(typeof (TypeCode)))
            {
                cbo_Type.AddKey(l_eType.ToString(), (int) l_eType);
            }
        }

        #endregion méthodes

        #region Gestion des évènements

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The key goes through ToString and int.Parse and is cast back to TypeCode. For
            // example, the key 18 gives TypeCode.String.
            Param = new SAP_Parameters(txt_Nom.Text, (TypeCode) int.Parse(cbo_Type.SelectedKey.ToString()), txt_Valeur.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion Gestion des évènements
    }
}
