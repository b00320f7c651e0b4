namespace QuanoTra
{
    using CalreVo.Controls;

    partial class frm_EditerSAPParameter
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VSTextBox txt_Nom;
        private VSComboBox cbo_Type;
        private VSTextBox txt_Valeur;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Annuler;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_Nom = new CalreVo.Controls.VSTextBox();
            this.cbo_Type = new CalreVo.Controls.VSComboBox();
            this.txt_Valeur = new CalreVo.Controls.VSTextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt_Nom
            // 
            this.txt_Nom.BoxWidth = 200;
            this.txt_Nom.LabelText = "Nom";
            this.txt_Nom.Location = new System.Drawing.Point(12, 12);
            this.txt_Nom.Name = "txt_Nom";
            this.txt_Nom.Size = new System.Drawing.Size(390, 20);
            this.txt_Nom.TabIndex = 0;
            // 
            // cbo_Type
            // 
            this.cbo_Type.BoxWidth = 200;
            this.cbo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Type.LabelText = "Type";
            this.cbo_Type.Location = new System.Drawing.Point(12, 38);
            this.cbo_Type.Name = "cbo_Type";
            this.cbo_Type.Size = new System.Drawing.Size(390, 22);
            this.cbo_Type.TabIndex = 1;
            // 
            // txt_Valeur
            // 
            this.txt_Valeur.BoxWidth = 200;
            this.txt_Valeur.LabelText = "Valeur";
            this.txt_Valeur.Location = new System.Drawing.Point(12, 66);
            this.txt_Valeur.Name = "txt_Valeur";
            this.txt_Valeur.Size = new System.Drawing.Size(390, 20);
            this.txt_Valeur.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(246, 98);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(327, 98);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 4;
            this.btn_Annuler.Text = "Annuler";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
            // 
            // frm_EditerSAPParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 133);
            this.Controls.Add(this.btn_Annuler);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Valeur);
            this.Controls.Add(this.cbo_Type);
            this.Controls.Add(this.txt_Nom);
            this.Name = "frm_EditerSAPParameter";
            this.Text = "Paramètre SAP";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
