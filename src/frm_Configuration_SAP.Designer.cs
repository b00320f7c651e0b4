namespace QuanoTra
{
    using CalreVo.Controls;

    partial class frm_Configuration_SAP
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VSTextBox txt_Nom;
        private VSTextBox txt_Language;
        private VSTextBox txt_Utilisateur;
        private VSTextBox txt_Password;
        private VSTextBox txt_Client;
        private VSTextBox txt_Hote;
        private VSTextBox txt_SysNumero;
        private VSTextBox txt_SysID;
        private System.Windows.Forms.Button btn_Annuler;
        private System.Windows.Forms.Button btn_OK;
        private VSTextBox txt_Fonction;
        private VSTextBox txt_Table;
        private VSCheckBox chkModeTrace;
        private VSDataGridView grd_Parametres;
        private System.Windows.Forms.Label lblTitreParametres;
        private System.Windows.Forms.Button btn_Plus;
        private System.Windows.Forms.Button btn_Moins;
        private VSComboBox cbo_TypeRetour;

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
            CalreVo.Controls.VSDataGridViewRow vsDataGridViewRow1 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell vsDataGridViewRowHeaderCell1 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txt_Nom = new CalreVo.Controls.VSTextBox();
            this.txt_Language = new CalreVo.Controls.VSTextBox();
            this.txt_Utilisateur = new CalreVo.Controls.VSTextBox();
            this.txt_Password = new CalreVo.Controls.VSTextBox();
            this.txt_Client = new CalreVo.Controls.VSTextBox();
            this.txt_Hote = new CalreVo.Controls.VSTextBox();
            this.txt_SysNumero = new CalreVo.Controls.VSTextBox();
            this.txt_SysID = new CalreVo.Controls.VSTextBox();
            this.btn_Annuler = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.txt_Fonction = new CalreVo.Controls.VSTextBox();
            this.txt_Table = new CalreVo.Controls.VSTextBox();
            this.chkModeTrace = new CalreVo.Controls.VSCheckBox();
            this.grd_Parametres = new CalreVo.Controls.VSDataGridView();
            this.lblTitreParametres = new System.Windows.Forms.Label();
            this.btn_Moins = new System.Windows.Forms.Button();
            this.btn_Plus = new System.Windows.Forms.Button();
            this.cbo_TypeRetour = new CalreVo.Controls.VSComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grd_Parametres)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Nom
            // 
            this.txt_Nom.Autoscaling = true;
            this.txt_Nom.BoxWidth = 200;
            this.txt_Nom.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Nom.LabelText = "Nom connexion";
            this.txt_Nom.Location = new System.Drawing.Point(12, 12);
            this.txt_Nom.Name = "txt_Nom";
            this.txt_Nom.ShowTooltipOnText = true;
            this.txt_Nom.Size = new System.Drawing.Size(390, 20);
            this.txt_Nom.TabIndex = 0;
            this.txt_Nom.ToolTipLButton = "";
            this.txt_Nom.ToolTipRButton = "";
            this.txt_Nom.ToolTipRButton2 = "";
            // 
            // txt_Language
            // 
            this.txt_Language.Autoscaling = true;
            this.txt_Language.BoxWidth = 200;
            this.txt_Language.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Language.LabelText = "Langue";
            this.txt_Language.Location = new System.Drawing.Point(12, 38);
            this.txt_Language.Name = "txt_Language";
            this.txt_Language.ShowTooltipOnText = true;
            this.txt_Language.Size = new System.Drawing.Size(390, 20);
            this.txt_Language.TabIndex = 1;
            this.txt_Language.ToolTipLButton = "";
            this.txt_Language.ToolTipRButton = "";
            this.txt_Language.ToolTipRButton2 = "";
            // 
            // txt_Utilisateur
            // 
            this.txt_Utilisateur.Autoscaling = true;
            this.txt_Utilisateur.BoxWidth = 200;
            this.txt_Utilisateur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Utilisateur.LabelText = "Utilisateur";
            this.txt_Utilisateur.Location = new System.Drawing.Point(12, 64);
            this.txt_Utilisateur.Name = "txt_Utilisateur";
            this.txt_Utilisateur.ShowTooltipOnText = true;
            this.txt_Utilisateur.Size = new System.Drawing.Size(390, 20);
            this.txt_Utilisateur.TabIndex = 2;
            this.txt_Utilisateur.ToolTipLButton = "";
            this.txt_Utilisateur.ToolTipRButton = "";
            this.txt_Utilisateur.ToolTipRButton2 = "";
            // 
            // txt_Password
            // 
            this.txt_Password.Autoscaling = true;
            this.txt_Password.BoxWidth = 200;
            this.txt_Password.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.LabelText = "Mot de passe";
            this.txt_Password.Location = new System.Drawing.Point(12, 90);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.ShowTooltipOnText = true;
            this.txt_Password.Size = new System.Drawing.Size(390, 20);
            this.txt_Password.TabIndex = 3;
            this.txt_Password.ToolTipLButton = "";
            this.txt_Password.ToolTipRButton = "";
            this.txt_Password.ToolTipRButton2 = "";
            // 
            // txt_Client
            // 
            this.txt_Client.Autoscaling = true;
            this.txt_Client.BoxWidth = 200;
            this.txt_Client.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Client.LabelText = "Version du client";
            this.txt_Client.Location = new System.Drawing.Point(12, 116);
            this.txt_Client.Name = "txt_Client";
            this.txt_Client.ShowTooltipOnText = true;
            this.txt_Client.Size = new System.Drawing.Size(390, 20);
            this.txt_Client.TabIndex = 5;
            this.txt_Client.ToolTipLButton = "";
            this.txt_Client.ToolTipRButton = "";
            this.txt_Client.ToolTipRButton2 = "";
            // 
            // txt_Hote
            // 
            this.txt_Hote.Autoscaling = true;
            this.txt_Hote.BoxWidth = 200;
            this.txt_Hote.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Hote.LabelText = "Nom de l\'hôte";
            this.txt_Hote.Location = new System.Drawing.Point(12, 142);
            this.txt_Hote.Name = "txt_Hote";
            this.txt_Hote.ShowTooltipOnText = true;
            this.txt_Hote.Size = new System.Drawing.Size(390, 20);
            this.txt_Hote.TabIndex = 6;
            this.txt_Hote.ToolTipLButton = "";
            this.txt_Hote.ToolTipRButton = "";
            this.txt_Hote.ToolTipRButton2 = "";
            // 
            // txt_SysNumero
            // 
            this.txt_SysNumero.Autoscaling = true;
            this.txt_SysNumero.BoxWidth = 200;
            this.txt_SysNumero.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SysNumero.LabelText = "Numéro système";
            this.txt_SysNumero.Location = new System.Drawing.Point(12, 168);
            this.txt_SysNumero.Name = "txt_SysNumero";
            this.txt_SysNumero.ShowTooltipOnText = true;
            this.txt_SysNumero.Size = new System.Drawing.Size(390, 20);
            this.txt_SysNumero.TabIndex = 7;
            this.txt_SysNumero.ToolTipLButton = "";
            this.txt_SysNumero.ToolTipRButton = "";
            this.txt_SysNumero.ToolTipRButton2 = "";
            // 
            // txt_SysID
            // 
            this.txt_SysID.Autoscaling = true;
            this.txt_SysID.BoxWidth = 200;
            this.txt_SysID.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SysID.LabelText = "ID système";
            this.txt_SysID.Location = new System.Drawing.Point(12, 194);
            this.txt_SysID.Name = "txt_SysID";
            this.txt_SysID.ShowTooltipOnText = true;
            this.txt_SysID.Size = new System.Drawing.Size(390, 20);
            this.txt_SysID.TabIndex = 8;
            this.txt_SysID.ToolTipLButton = "";
            this.txt_SysID.ToolTipRButton = "";
            this.txt_SysID.ToolTipRButton2 = "";
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Annuler.Location = new System.Drawing.Point(765, 258);
            this.btn_Annuler.Name = "btn_Annuler";
            this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
            this.btn_Annuler.TabIndex = 9;
            this.btn_Annuler.Text = "Annuler";
            this.btn_Annuler.UseVisualStyleBackColor = true;
            this.btn_Annuler.Click += new System.EventHandler(this.btn_Annuler_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(684, 258);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txt_Fonction
            // 
            this.txt_Fonction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Fonction.Autoscaling = true;
            this.txt_Fonction.BoxWidth = 200;
            this.txt_Fonction.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Fonction.LabelText = "Nom de la fonction";
            this.txt_Fonction.Location = new System.Drawing.Point(439, 12);
            this.txt_Fonction.Name = "txt_Fonction";
            this.txt_Fonction.ShowTooltipOnText = true;
            this.txt_Fonction.Size = new System.Drawing.Size(402, 20);
            this.txt_Fonction.TabIndex = 11;
            this.txt_Fonction.ToolTipLButton = "";
            this.txt_Fonction.ToolTipRButton = "";
            this.txt_Fonction.ToolTipRButton2 = "";
            // 
            // txt_Table
            // 
            this.txt_Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Table.Autoscaling = true;
            this.txt_Table.BoxWidth = 200;
            this.txt_Table.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Table.LabelText = "Nom de la table";
            this.txt_Table.Location = new System.Drawing.Point(439, 38);
            this.txt_Table.Name = "txt_Table";
            this.txt_Table.ShowTooltipOnText = true;
            this.txt_Table.Size = new System.Drawing.Size(402, 20);
            this.txt_Table.TabIndex = 12;
            this.txt_Table.ToolTipLButton = "";
            this.txt_Table.ToolTipRButton = "";
            this.txt_Table.ToolTipRButton2 = "";
            // 
            // chkModeTrace
            // 
            this.chkModeTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkModeTrace.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkModeTrace.Check_Position = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkModeTrace.ImageList = null;
            this.chkModeTrace.LabelAutoSize = false;
            this.chkModeTrace.LabelText = "Activer le mode trace";
            this.chkModeTrace.Location = new System.Drawing.Point(643, 220);
            this.chkModeTrace.Name = "chkModeTrace";
            this.chkModeTrace.Size = new System.Drawing.Size(197, 20);
            this.chkModeTrace.TabIndex = 14;
            // 
            // grd_Parametres
            // 
            this.grd_Parametres.ActivateColumnSelectionOnClick = false;
            this.grd_Parametres.ActivateEnhancedCopyMode = false;
            this.grd_Parametres.ActiveDropBefore = false;
            this.grd_Parametres.AllowGridManageCopyPasteCut = false;
            this.grd_Parametres.AllowGridManageHeaderRightClick = true;
            this.grd_Parametres.AllowUserToAddRows = false;
            this.grd_Parametres.AllowUserToChangeEditionMode = false;
            this.grd_Parametres.AllowUserToDeleteRows = false;
            this.grd_Parametres.AllowUserToResizeRows = false;
            this.grd_Parametres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grd_Parametres.AutomaticSelectionOnRightClick = true;
            this.grd_Parametres.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grd_Parametres.BreakSumPrinted = false;
            this.grd_Parametres.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grd_Parametres.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd_Parametres.DataGridViewSumBar = null;
            this.grd_Parametres.Datasource = null;
            this.grd_Parametres.DisplayCopyOriginCell = false;
            this.grd_Parametres.DropAfterLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.grd_Parametres.DropBeforeLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.grd_Parametres.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grd_Parametres.Export_Sum_Values = false;
            this.grd_Parametres.FilterBar = null;
            this.grd_Parametres.FirstDisplayedScrollingRowIndex = -1;
            this.grd_Parametres.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            this.grd_Parametres.FrozenSeparationLineWidth = ((short)(2));
            this.grd_Parametres.Location = new System.Drawing.Point(439, 116);
            this.grd_Parametres.MultiSelect = false;
            this.grd_Parametres.Name = "grd_Parametres";
            this.grd_Parametres.PermanentFilter = "";
            this.grd_Parametres.PrintRowHeaders = true;
            this.grd_Parametres.ReadOnly = true;
            this.grd_Parametres.ReportSumPrinted = false;
            vsDataGridViewRow1.Copied = false;
            vsDataGridViewRowHeaderCell1.ErrorText = "";
            vsDataGridViewRowHeaderCell1.Style = dataGridViewCellStyle1;
            vsDataGridViewRowHeaderCell1.Value = null;
            vsDataGridViewRowHeaderCell1.ValueType = typeof(object);
            vsDataGridViewRow1.HeaderCell = vsDataGridViewRowHeaderCell1;
            this.grd_Parametres.RowTemplate = vsDataGridViewRow1;
            this.grd_Parametres.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grd_Parametres.SeuilBasculeBeforeAfter = ((short)(50));
            this.grd_Parametres.ShowFrozenSeparationLine = true;
            this.grd_Parametres.Size = new System.Drawing.Size(401, 98);
            this.grd_Parametres.SortString = "";
            this.grd_Parametres.TabIndex = 15;
            this.grd_Parametres.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grd_Parametres.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_Parametres_CellDoubleClick);
            this.grd_Parametres.SelectionChanged += new System.EventHandler(this.grd_Parametres_SelectionChanged);
            // 
            // lblTitreParametres
            // 
            this.lblTitreParametres.AutoSize = true;
            this.lblTitreParametres.Location = new System.Drawing.Point(436, 97);
            this.lblTitreParametres.Name = "lblTitreParametres";
            this.lblTitreParametres.Size = new System.Drawing.Size(104, 13);
            this.lblTitreParametres.TabIndex = 16;
            this.lblTitreParametres.Text = "Liste des paramètres";
            // 
            // btn_Moins
            // 
            this.btn_Moins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Moins.Enabled = false;
            this.btn_Moins.Image = global::QuanoTra.Properties.Resources.data_supprimer16;
            this.btn_Moins.Location = new System.Drawing.Point(810, 92);
            this.btn_Moins.Name = "btn_Moins";
            this.btn_Moins.Size = new System.Drawing.Size(31, 23);
            this.btn_Moins.TabIndex = 18;
            this.btn_Moins.UseVisualStyleBackColor = true;
            this.btn_Moins.Click += new System.EventHandler(this.btn_Moins_Click);
            // 
            // btn_Plus
            // 
            this.btn_Plus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Plus.Image = global::QuanoTra.Properties.Resources.data_creer16;
            this.btn_Plus.Location = new System.Drawing.Point(773, 92);
            this.btn_Plus.Name = "btn_Plus";
            this.btn_Plus.Size = new System.Drawing.Size(31, 23);
            this.btn_Plus.TabIndex = 17;
            this.btn_Plus.UseVisualStyleBackColor = true;
            this.btn_Plus.Click += new System.EventHandler(this.btn_Plus_Click);
            // 
            // cbo_TypeRetour
            // 
            this.cbo_TypeRetour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbo_TypeRetour.BoxWidth = 200;
            this.cbo_TypeRetour.DropDownHeight = 106;
            this.cbo_TypeRetour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_TypeRetour.DropDownWidth = 200;
            this.cbo_TypeRetour.ImageList = null;
            this.cbo_TypeRetour.Item0ForeColor = System.Drawing.Color.Blue;
            this.cbo_TypeRetour.ItemImageMethodSelection = CalreVo.Controls.eItemImageMethodSelection.WithImageIndex;
            this.cbo_TypeRetour.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_TypeRetour.LabelText = "Type de retour";
            this.cbo_TypeRetour.Location = new System.Drawing.Point(439, 62);
            this.cbo_TypeRetour.Name = "cbo_TypeRetour";
            this.cbo_TypeRetour.Size = new System.Drawing.Size(401, 22);
            this.cbo_TypeRetour.TabIndex = 19;
            // 
            // frm_Configuration_SAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 293);
            this.Controls.Add(this.cbo_TypeRetour);
            this.Controls.Add(this.btn_Moins);
            this.Controls.Add(this.btn_Plus);
            this.Controls.Add(this.lblTitreParametres);
            this.Controls.Add(this.grd_Parametres);
            this.Controls.Add(this.chkModeTrace);
            this.Controls.Add(this.txt_Table);
            this.Controls.Add(this.txt_Fonction);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Annuler);
            this.Controls.Add(this.txt_SysID);
            this.Controls.Add(this.txt_SysNumero);
            this.Controls.Add(this.txt_Hote);
            this.Controls.Add(this.txt_Client);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.txt_Utilisateur);
            this.Controls.Add(this.txt_Language);
            this.Controls.Add(this.txt_Nom);
            this.Name = "frm_Configuration_SAP";
            this.Text = "Formulaire de configuration du connecteur SAP";
            ((System.ComponentModel.ISupportInitialize)(this.grd_Parametres)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
