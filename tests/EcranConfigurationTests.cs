/*
 * Drives the SAP configuration form through its own buttons, as a user would, and checks the
 * configuration string it returns. f_Ouvrir loads a serialised configuration, calls Configurer and
 * shows the form, in that order. The tests then set controls by name and click buttons. The
 * parameter editor opened by btn_Plus is answered by a callback, which f_RepondreEditeur must arm
 * before that click. Results are checked by deserialising the form's Configuration property.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using Xunit;

namespace QuanoTra.Tests
{
    /// <summary>
    /// L'écran de configuration mené par ses propres boutons ; l'éditeur de paramètre est
    /// répondu dès qu'il s'ouvre.
    /// </summary>
    public class EcranConfigurationTests
    {
        private static frm_Configuration_SAP f_Ouvrir(Configuration_SAP p_objConfig)
        {
            var l_frmConfig = new frm_Configuration_SAP();
            l_frmConfig.Charger(SourceSAPTests.f_Serialiser(p_objConfig));
            l_frmConfig.Configurer();
            l_frmConfig.Show();
            return l_frmConfig;
        }

        private static void f_Cliquer(Form p_frm, string p_strBouton)
        {
            ((Button)p_frm.Controls[p_strBouton]).PerformClick();
        }

        /// <summary>
        /// Starts a 50 ms WinForms timer that keeps ticking until a visible frm_EditerSAPParameter
        /// is among the open forms, then hands that editor to the callback. The timer must be armed
        /// before the click that opens the editor.
        /// </summary>
        private static void f_RepondreEditeur(Action<frm_EditerSAPParameter> p_actReponse)
        {
            var l_tmrAttente = new Timer { Interval = 50 };
            l_tmrAttente.Tick += (s, e) =>
            {
                // Only a visible editor counts, so a form that is not yet shown is skipped and the
                // timer tries again on the next tick.
                frm_EditerSAPParameter l_frmEditeur = Application.OpenForms.OfType<frm_EditerSAPParameter>().FirstOrDefault(f => f.Visible);
                if (l_frmEditeur == null) return;
                // The timer is disposed before answering so that a later tick cannot answer the
                // editor a second time.
                l_tmrAttente.Dispose();
                p_actReponse(l_frmEditeur);
            };
            l_tmrAttente.Start();
        }

        [Fact]
        public void Ecran_ModifieLesChampsEtLesParametres_PuisOK()
        {
            frm_Configuration_SAP l_frmConfig = f_Ouvrir(SourceSAPTests.f_Configuration());
            ((VSTextBox)l_frmConfig.Controls["txt_Nom"]).Text = "AUTRE";
            ((VSTextBox)l_frmConfig.Controls["txt_Password"]).Text = "secret";
            ((VSComboBox)l_frmConfig.Controls["cbo_TypeRetour"]).SelectedKey = "1";
            var l_grdParametres = (VSDataGridView)l_frmConfig.Controls["grd_Parametres"];
            Assert.Equal(new[] { "Nom", "Type", "Valeur" }, l_grdParametres.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));

            // The current cell is placed on the second row (index 1), so btn_Moins removes NOMBRE
            // from the five fixture parameters, as the expected list below shows.
            l_grdParametres.CurrentCell = l_grdParametres.Rows[1].Cells["Nom"];
            f_Cliquer(l_frmConfig, "btn_Moins");
            object l_objTypePropose = null;
            f_RepondreEditeur(f =>
            {
                // Records the type the editor proposes for a new parameter before it is
                // overwritten; the test expects String.
                l_objTypePropose = ((VSComboBox)f.Controls["cbo_Type"]).SelectedKey;
                ((VSTextBox)f.Controls["txt_Nom"]).Text = "RANG";
                ((VSComboBox)f.Controls["cbo_Type"]).SelectedKey = (int)TypeCode.Int64;
                ((VSTextBox)f.Controls["txt_Valeur"]).Text = "7";
                f_Cliquer(f, "btn_OK");
            });
            // Opens the editor, which the callback armed above fills and confirms, so RANG is
            // added at the end.
            f_Cliquer(l_frmConfig, "btn_Plus");
            f_Cliquer(l_frmConfig, "btn_OK");

            Assert.Equal((int)TypeCode.String, l_objTypePropose);
            Assert.Equal(DialogResult.OK, l_frmConfig.DialogResult);
            Configuration_SAP l_objLue = SourceSAPTests.f_Lire(l_frmConfig.Configuration);
            Assert.Equal("AUTRE", l_objLue.Nom);
            Assert.Equal(1, l_objLue.TypeRetour);
            // Order is kept: the four remaining fixture parameters, then the new one.
            Assert.Equal(new[] { "TEXTE String bonjour", "MONTANT Decimal 12.5", "TAUX Double 0.25", "JOUR DateTime NOW-2", "RANG Int64 7" },
                         l_objLue.Items.Select(p => p.Nom + " " + p.Type + " " + p.Valeur));
            Assert.Equal("secret", l_objLue.Password);
            // The form's serialised output holds the password only in encrypted form.
            Assert.DoesNotContain("secret", l_frmConfig.Configuration);
        }

        [Fact]
        public void Ecran_AnnulerDansLEditeurPuisDansLEcran_NEcritRien()
        {
            frm_Configuration_SAP l_frmConfig = f_Ouvrir(SourceSAPTests.f_Configuration());
            // Snapshot taken before any edit, so the string after Cancel can be compared with it.
            string l_strConfiguration = l_frmConfig.Configuration;
            var l_grdParametres = (VSDataGridView)l_frmConfig.Controls["grd_Parametres"];
            f_RepondreEditeur(f =>
            {
                ((VSTextBox)f.Controls["txt_Nom"]).Text = "RANG";
                f_Cliquer(f, "btn_Annuler");
            });
            f_Cliquer(l_frmConfig, "btn_Plus");

            // Cancelling the editor still leaves a sixth row (index 5) in the grid, but with an
            // empty name, because the RANG typed in the editor is dropped. The form's Cancel then
            // leaves the configuration string unchanged.
            Assert.Equal(string.Empty, l_grdParametres.Rows[5].Cells["Nom"].Value);
            f_Cliquer(l_frmConfig, "btn_Annuler");
            Assert.Equal(DialogResult.Cancel, l_frmConfig.DialogResult);
            Assert.Equal(l_strConfiguration, l_frmConfig.Configuration);
        }
    }
}
