using App.Resources;

namespace Brividor.DrugsAndRecipes
{
    partial class DrugsRecipeForm
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugsRecipeForm));
            this.lbl_PatientName = new System.Windows.Forms.Label();
            this.txt_PatientName = new System.Windows.Forms.TextBox();
            this.lstw_DrugList = new Brividor.DorriVio.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.dateTime_Create = new System.Windows.Forms.DateTimePicker();
            this.txt_PatientAddress = new System.Windows.Forms.TextBox();
            this.lbl_PatientAddress = new System.Windows.Forms.Label();
            this.lbl_Cf = new System.Windows.Forms.Label();
            this.lbl_Prov = new System.Windows.Forms.Label();
            this.lbl_Zona = new System.Windows.Forms.Label();
            this.lbl_Codice = new System.Windows.Forms.Label();
            this.txt_CodiceEsenzione = new System.Windows.Forms.TextBox();
            this.lbl_Esenzione = new System.Windows.Forms.Label();
            this.grp_Esenzione = new System.Windows.Forms.GroupBox();
            this.txt_Zecont = new System.Windows.Forms.TextBox();
            this.chk_Flags1 = new System.Windows.Forms.CheckBox();
            this.txt_EsenzioneDig2 = new System.Windows.Forms.TextBox();
            this.txt_EsenzioneDig3 = new System.Windows.Forms.TextBox();
            this.txt_CodiceEsenzione2 = new System.Windows.Forms.TextBox();
            this.txt_EsenzioneDig4 = new System.Windows.Forms.TextBox();
            this.txt_EsenzioneDig5 = new System.Windows.Forms.TextBox();
            this.grp_Gravidanza = new System.Windows.Forms.GroupBox();
            this.chk_Flags2 = new System.Windows.Forms.CheckBox();
            this.grp_Invalidità = new System.Windows.Forms.GroupBox();
            this.txt_NotaCUFDig3 = new System.Windows.Forms.TextBox();
            this.txt_NotaCUFDig2 = new System.Windows.Forms.TextBox();
            this.txt_NotaCUF = new System.Windows.Forms.TextBox();
            this.grp_AltroPatologia = new System.Windows.Forms.GroupBox();
            this.txt_AltroCodice8 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice7 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice6 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice5 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice4 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice3 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice2 = new System.Windows.Forms.TextBox();
            this.txt_AltroCodice = new System.Windows.Forms.TextBox();
            this.txt_ZonaDig5 = new System.Windows.Forms.TextBox();
            this.txt_ZonaDig4 = new System.Windows.Forms.TextBox();
            this.txt_ZonaDig3 = new System.Windows.Forms.TextBox();
            this.txt_ZonaDig2 = new System.Windows.Forms.TextBox();
            this.txt_CodeEsenzione2 = new System.Windows.Forms.TextBox();
            this.lbl_AltroCodice = new System.Windows.Forms.Label();
            this.lbl_SiglaZona = new System.Windows.Forms.Label();
            this.grp_Varie = new System.Windows.Forms.GroupBox();
            this.lbl_Barcode = new System.Windows.Forms.Label();
            this.txt_CFDig16 = new System.Windows.Forms.TextBox();
            this.txt_CFDig15 = new System.Windows.Forms.TextBox();
            this.txt_CFDig14 = new System.Windows.Forms.TextBox();
            this.txt_CFDig13 = new System.Windows.Forms.TextBox();
            this.txt_CFDig12 = new System.Windows.Forms.TextBox();
            this.txt_CFDig11 = new System.Windows.Forms.TextBox();
            this.txt_CFDig10 = new System.Windows.Forms.TextBox();
            this.txt_CFDig9 = new System.Windows.Forms.TextBox();
            this.txt_CFDig8 = new System.Windows.Forms.TextBox();
            this.txt_CFDig7 = new System.Windows.Forms.TextBox();
            this.txt_CFDig6 = new System.Windows.Forms.TextBox();
            this.txt_CFDig5 = new System.Windows.Forms.TextBox();
            this.txt_CFDig4 = new System.Windows.Forms.TextBox();
            this.txt_CFDig3 = new System.Windows.Forms.TextBox();
            this.txt_CFDig2 = new System.Windows.Forms.TextBox();
            this.txt_CFDig = new System.Windows.Forms.TextBox();
            this.lbl_CF = new System.Windows.Forms.Label();
            this.grp_Extra = new System.Windows.Forms.GroupBox();
            this.txt_NotaCUF2Dig3 = new System.Windows.Forms.TextBox();
            this.txt_NotaCUF2Dig2 = new System.Windows.Forms.TextBox();
            this.txt_NotaCUF2 = new System.Windows.Forms.TextBox();
            this.grp_RicettaHeader = new System.Windows.Forms.GroupBox();
            this.lbl_Other1 = new System.Windows.Forms.Label();
            this.lbl_Other2 = new System.Windows.Forms.Label();
            this.lbl_Other3 = new System.Windows.Forms.Label();
            this.lbl_Other4 = new System.Windows.Forms.Label();
            this.txt_Intestazione = new System.Windows.Forms.TextBox();
            this.chk_Flags8 = new System.Windows.Forms.CheckBox();
            this.chk_Flags7 = new System.Windows.Forms.CheckBox();
            this.chk_Flags6 = new System.Windows.Forms.CheckBox();
            this.chk_Flags5 = new System.Windows.Forms.CheckBox();
            this.chk_Flags4 = new System.Windows.Forms.CheckBox();
            this.chk_Flags3 = new System.Windows.Forms.CheckBox();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.grp_esenzione9 = new System.Windows.Forms.GroupBox();
            this.txt_AltroPatologia = new System.Windows.Forms.TextBox();
            this.txt_AltroCuf = new System.Windows.Forms.TextBox();
            this.txt_TipoRicetta = new System.Windows.Forms.TextBox();
            this.lbl_NumeroConfezioni = new System.Windows.Forms.Label();
            this.numUpDow_NConfezioni = new System.Windows.Forms.NumericUpDown();
            this.lbl_TipoRicetta = new System.Windows.Forms.Label();
            this.mustr_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstr_ModifyDrugsData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstr_Pest = new System.Windows.Forms.ToolStripMenuItem();
            this.tstr_Farma = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProviderList = new System.Windows.Forms.ErrorProvider(this.components);
            this.btn_AddTask = new System.Windows.Forms.Button();
            this.btn_SelectPatient = new System.Windows.Forms.Button();
            this.btn_NewLetter = new System.Windows.Forms.Button();
            this.btn_PatientsList = new System.Windows.Forms.Button();
            this.picbox_Logo = new System.Windows.Forms.PictureBox();
            this.btn_AddFromDB = new System.Windows.Forms.Button();
            this.btn_SaveToServer = new System.Windows.Forms.Button();
            this.btn_Inserisci = new System.Windows.Forms.Button();
            this.btn_Print = new System.Windows.Forms.Button();
            this.btn_RemoveSelItem = new System.Windows.Forms.Button();
            this.btn_CancelExit = new System.Windows.Forms.Button();
            this.lbl_BirthDate = new System.Windows.Forms.Label();
            this.grp_Esenzione.SuspendLayout();
            this.grp_Gravidanza.SuspendLayout();
            this.grp_Invalidità.SuspendLayout();
            this.grp_AltroPatologia.SuspendLayout();
            this.grp_Varie.SuspendLayout();
            this.grp_Extra.SuspendLayout();
            this.grp_RicettaHeader.SuspendLayout();
            this.grp_esenzione9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDow_NConfezioni)).BeginInit();
            this.mustr_Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_PatientName
            // 
            resources.ApplyResources(this.lbl_PatientName, StringDecoder.ReadPackedString(76));
            this.lbl_PatientName.Name = StringDecoder.ReadPackedString(76);
            // 
            // txt_PatientName
            // 
            resources.ApplyResources(this.txt_PatientName, StringDecoder.ReadPackedString(19112));
            this.txt_PatientName.Name = StringDecoder.ReadPackedString(19112);
            // 
            // lstw_DrugList
            // 
            this.lstw_DrugList.AllowColumnReorder = true;
            this.lstw_DrugList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstw_DrugList.DoubleClickActivation = false;
            this.lstw_DrugList.FullRowSelect = true;
            this.lstw_DrugList.GridLines = true;
            this.lstw_DrugList.HideSelection = false;
            resources.ApplyResources(this.lstw_DrugList, StringDecoder.ReadPackedString(19135));
            this.lstw_DrugList.Name = StringDecoder.ReadPackedString(19135);
            this.lstw_DrugList.UseCompatibleStateImageBehavior = false;
            this.lstw_DrugList.View = System.Windows.Forms.View.Details;
            this.lstw_DrugList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstw_DrugList_MouseClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, StringDecoder.ReadPackedString(1799));
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, StringDecoder.ReadPackedString(1826));
            // 
            // dateTime_Create
            // 
            resources.ApplyResources(this.dateTime_Create, StringDecoder.ReadPackedString(19166));
            this.dateTime_Create.Name = StringDecoder.ReadPackedString(19166);
            // 
            // txt_PatientAddress
            // 
            resources.ApplyResources(this.txt_PatientAddress, StringDecoder.ReadPackedString(19197));
            this.txt_PatientAddress.Name = StringDecoder.ReadPackedString(19197);
            // 
            // lbl_PatientAddress
            // 
            resources.ApplyResources(this.lbl_PatientAddress, StringDecoder.ReadPackedString(1191));
            this.lbl_PatientAddress.Name = StringDecoder.ReadPackedString(1191);
            // 
            // lbl_Cf
            // 
            resources.ApplyResources(this.lbl_Cf, StringDecoder.ReadPackedString(1221));
            this.lbl_Cf.Name = StringDecoder.ReadPackedString(1221);
            // 
            // lbl_Prov
            // 
            resources.ApplyResources(this.lbl_Prov, StringDecoder.ReadPackedString(1251));
            this.lbl_Prov.Name = StringDecoder.ReadPackedString(1251);
            // 
            // lbl_Zona
            // 
            resources.ApplyResources(this.lbl_Zona, StringDecoder.ReadPackedString(1281));
            this.lbl_Zona.Name = StringDecoder.ReadPackedString(1281);
            // 
            // lbl_Codice
            // 
            resources.ApplyResources(this.lbl_Codice, StringDecoder.ReadPackedString(1311));
            this.lbl_Codice.Name = StringDecoder.ReadPackedString(1311);
            // 
            // txt_CodiceEsenzione
            // 
            this.txt_CodiceEsenzione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txt_CodiceEsenzione, StringDecoder.ReadPackedString(1234));
            this.txt_CodiceEsenzione.Name = StringDecoder.ReadPackedString(1234);
            this.txt_CodiceEsenzione.TabStop = false;
            // 
            // lbl_Esenzione
            // 
            resources.ApplyResources(this.lbl_Esenzione, StringDecoder.ReadPackedString(1341));
            this.lbl_Esenzione.Name = StringDecoder.ReadPackedString(1341);
            // 
            // grp_Esenzione
            // 
            this.grp_Esenzione.Controls.Add(this.txt_Zecont);
            this.grp_Esenzione.Controls.Add(this.chk_Flags1);
            this.grp_Esenzione.Controls.Add(this.txt_EsenzioneDig2);
            this.grp_Esenzione.Controls.Add(this.lbl_Prov);
            this.grp_Esenzione.Controls.Add(this.lbl_Zona);
            this.grp_Esenzione.Controls.Add(this.txt_EsenzioneDig3);
            this.grp_Esenzione.Controls.Add(this.txt_CodiceEsenzione2);
            this.grp_Esenzione.Controls.Add(this.txt_EsenzioneDig4);
            this.grp_Esenzione.Controls.Add(this.txt_EsenzioneDig5);
            resources.ApplyResources(this.grp_Esenzione, StringDecoder.ReadPackedString(19230));
            this.grp_Esenzione.Name = StringDecoder.ReadPackedString(19230);
            this.grp_Esenzione.TabStop = false;
            // 
            // txt_Zecont
            // 
            this.txt_Zecont.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_Zecont, StringDecoder.ReadPackedString(19249));
            this.txt_Zecont.Name = StringDecoder.ReadPackedString(19249);
            this.txt_Zecont.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_Zecont.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_Zecont.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_Zecont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // chk_Flags1
            // 
            resources.ApplyResources(this.chk_Flags1, StringDecoder.ReadPackedString(19296));
            this.chk_Flags1.Image = ImageResources.circle5;
            this.chk_Flags1.Name = StringDecoder.ReadPackedString(19296);
            this.chk_Flags1.UseVisualStyleBackColor = false;
            this.chk_Flags1.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // txt_EsenzioneDig2
            // 
            this.txt_EsenzioneDig2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_EsenzioneDig2, StringDecoder.ReadPackedString(19331));
            this.txt_EsenzioneDig2.Name = StringDecoder.ReadPackedString(19331);
            this.txt_EsenzioneDig2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_EsenzioneDig2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_EsenzioneDig3
            // 
            this.txt_EsenzioneDig3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_EsenzioneDig3, StringDecoder.ReadPackedString(19378));
            this.txt_EsenzioneDig3.Name = StringDecoder.ReadPackedString(19378);
            this.txt_EsenzioneDig3.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig3.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_EsenzioneDig3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CodiceEsenzione2
            // 
            this.txt_CodiceEsenzione2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CodiceEsenzione2, StringDecoder.ReadPackedString(19425));
            this.txt_CodiceEsenzione2.Name = StringDecoder.ReadPackedString(19425);
            this.txt_CodiceEsenzione2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CodiceEsenzione2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_CodiceEsenzione2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CodiceEsenzione2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_EsenzioneDig4
            // 
            this.txt_EsenzioneDig4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_EsenzioneDig4, StringDecoder.ReadPackedString(19472));
            this.txt_EsenzioneDig4.Name = StringDecoder.ReadPackedString(19472);
            this.txt_EsenzioneDig4.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig4.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_EsenzioneDig4.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_EsenzioneDig5
            // 
            this.txt_EsenzioneDig5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_EsenzioneDig5, StringDecoder.ReadPackedString(19519));
            this.txt_EsenzioneDig5.Name = StringDecoder.ReadPackedString(19519);
            this.txt_EsenzioneDig5.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig5.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_EsenzioneDig5.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_EsenzioneDig5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // grp_Gravidanza
            // 
            this.grp_Gravidanza.Controls.Add(this.chk_Flags2);
            this.grp_Gravidanza.Controls.Add(this.txt_CodiceEsenzione);
            this.grp_Gravidanza.Controls.Add(this.lbl_Esenzione);
            this.grp_Gravidanza.Controls.Add(this.lbl_Codice);
            resources.ApplyResources(this.grp_Gravidanza, StringDecoder.ReadPackedString(19566));
            this.grp_Gravidanza.Name = StringDecoder.ReadPackedString(19566);
            this.grp_Gravidanza.TabStop = false;
            // 
            // chk_Flags2
            // 
            resources.ApplyResources(this.chk_Flags2, StringDecoder.ReadPackedString(19585));
            this.chk_Flags2.Name = StringDecoder.ReadPackedString(19585);
            this.chk_Flags2.UseVisualStyleBackColor = true;
            this.chk_Flags2.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // grp_Invalidità
            // 
            this.grp_Invalidità.Controls.Add(this.txt_NotaCUFDig3);
            this.grp_Invalidità.Controls.Add(this.txt_NotaCUFDig2);
            this.grp_Invalidità.Controls.Add(this.txt_NotaCUF);
            resources.ApplyResources(this.grp_Invalidità, StringDecoder.ReadPackedString(19616));
            this.grp_Invalidità.Name = StringDecoder.ReadPackedString(19616);
            this.grp_Invalidità.TabStop = false;
            // 
            // txt_NotaCUFDig3
            // 
            this.txt_NotaCUFDig3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUFDig3, StringDecoder.ReadPackedString(19635));
            this.txt_NotaCUFDig3.Name = StringDecoder.ReadPackedString(19635);
            this.txt_NotaCUFDig3.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUFDig3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUFDig3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_NotaCUFDig2
            // 
            this.txt_NotaCUFDig2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUFDig2, StringDecoder.ReadPackedString(19666));
            this.txt_NotaCUFDig2.Name = StringDecoder.ReadPackedString(19666);
            this.txt_NotaCUFDig2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUFDig2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUFDig2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_NotaCUF
            // 
            this.txt_NotaCUF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUF, StringDecoder.ReadPackedString(19697));
            this.txt_NotaCUF.Name = StringDecoder.ReadPackedString(19697);
            this.txt_NotaCUF.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUF.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // grp_AltroPatologia
            // 
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice8);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice7);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice6);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice5);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice4);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice3);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice2);
            this.grp_AltroPatologia.Controls.Add(this.txt_AltroCodice);
            this.grp_AltroPatologia.Controls.Add(this.txt_ZonaDig5);
            this.grp_AltroPatologia.Controls.Add(this.txt_ZonaDig4);
            this.grp_AltroPatologia.Controls.Add(this.txt_ZonaDig3);
            this.grp_AltroPatologia.Controls.Add(this.txt_ZonaDig2);
            this.grp_AltroPatologia.Controls.Add(this.txt_CodeEsenzione2);
            this.grp_AltroPatologia.Controls.Add(this.lbl_AltroCodice);
            this.grp_AltroPatologia.Controls.Add(this.lbl_SiglaZona);
            resources.ApplyResources(this.grp_AltroPatologia, StringDecoder.ReadPackedString(19728));
            this.grp_AltroPatologia.Name = StringDecoder.ReadPackedString(19728);
            this.grp_AltroPatologia.TabStop = false;
            // 
            // txt_AltroCodice8
            // 
            this.txt_AltroCodice8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice8, StringDecoder.ReadPackedString(19747));
            this.txt_AltroCodice8.Name = StringDecoder.ReadPackedString(19747);
            this.txt_AltroCodice8.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice8.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice8.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice7
            // 
            this.txt_AltroCodice7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice7, StringDecoder.ReadPackedString(19786));
            this.txt_AltroCodice7.Name = StringDecoder.ReadPackedString(19786);
            this.txt_AltroCodice7.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice7.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice7.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice6
            // 
            this.txt_AltroCodice6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice6, StringDecoder.ReadPackedString(19825));
            this.txt_AltroCodice6.Name = StringDecoder.ReadPackedString(19825);
            this.txt_AltroCodice6.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice6.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice6.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice5
            // 
            this.txt_AltroCodice5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice5, StringDecoder.ReadPackedString(19864));
            this.txt_AltroCodice5.Name = StringDecoder.ReadPackedString(19864);
            this.txt_AltroCodice5.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice5.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice5.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice4
            // 
            this.txt_AltroCodice4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice4, StringDecoder.ReadPackedString(19903));
            this.txt_AltroCodice4.Name = StringDecoder.ReadPackedString(19903);
            this.txt_AltroCodice4.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice4.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice4.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice3
            // 
            this.txt_AltroCodice3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice3, StringDecoder.ReadPackedString(19942));
            this.txt_AltroCodice3.Name = StringDecoder.ReadPackedString(19942);
            this.txt_AltroCodice3.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice3.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice2
            // 
            this.txt_AltroCodice2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice2, StringDecoder.ReadPackedString(19981));
            this.txt_AltroCodice2.Name = StringDecoder.ReadPackedString(19981);
            this.txt_AltroCodice2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_AltroCodice
            // 
            this.txt_AltroCodice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCodice, StringDecoder.ReadPackedString(20020));
            this.txt_AltroCodice.Name = StringDecoder.ReadPackedString(20020);
            this.txt_AltroCodice.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCodice.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCodice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_ZonaDig5
            // 
            this.txt_ZonaDig5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_ZonaDig5, StringDecoder.ReadPackedString(20059));
            this.txt_ZonaDig5.Name = StringDecoder.ReadPackedString(20059);
            this.txt_ZonaDig5.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig5.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_ZonaDig5.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_ZonaDig4
            // 
            this.txt_ZonaDig4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_ZonaDig4, StringDecoder.ReadPackedString(20088));
            this.txt_ZonaDig4.Name = StringDecoder.ReadPackedString(20088);
            this.txt_ZonaDig4.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig4.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_ZonaDig4.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_ZonaDig3
            // 
            this.txt_ZonaDig3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_ZonaDig3, StringDecoder.ReadPackedString(20117));
            this.txt_ZonaDig3.Name = StringDecoder.ReadPackedString(20117);
            this.txt_ZonaDig3.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig3.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_ZonaDig3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_ZonaDig2
            // 
            this.txt_ZonaDig2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_ZonaDig2, StringDecoder.ReadPackedString(20146));
            this.txt_ZonaDig2.Name = StringDecoder.ReadPackedString(20146);
            this.txt_ZonaDig2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_ZonaDig2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_ZonaDig2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CodeEsenzione2
            // 
            this.txt_CodeEsenzione2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CodeEsenzione2, StringDecoder.ReadPackedString(20173));
            this.txt_CodeEsenzione2.Name = StringDecoder.ReadPackedString(20173);
            this.txt_CodeEsenzione2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CodeEsenzione2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_CodeEsenzione2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CodeEsenzione2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // lbl_AltroCodice
            // 
            resources.ApplyResources(this.lbl_AltroCodice, StringDecoder.ReadPackedString(1618));
            this.lbl_AltroCodice.Name = StringDecoder.ReadPackedString(1618);
            // 
            // lbl_SiglaZona
            // 
            resources.ApplyResources(this.lbl_SiglaZona, StringDecoder.ReadPackedString(1401));
            this.lbl_SiglaZona.Name = StringDecoder.ReadPackedString(1401);
            // 
            // grp_Varie
            // 
            this.grp_Varie.Controls.Add(this.lbl_Barcode);
            this.grp_Varie.Controls.Add(this.txt_CFDig16);
            this.grp_Varie.Controls.Add(this.txt_CFDig15);
            this.grp_Varie.Controls.Add(this.txt_CFDig14);
            this.grp_Varie.Controls.Add(this.txt_CFDig13);
            this.grp_Varie.Controls.Add(this.txt_CFDig12);
            this.grp_Varie.Controls.Add(this.txt_CFDig11);
            this.grp_Varie.Controls.Add(this.txt_CFDig10);
            this.grp_Varie.Controls.Add(this.txt_CFDig9);
            this.grp_Varie.Controls.Add(this.txt_CFDig8);
            this.grp_Varie.Controls.Add(this.txt_CFDig7);
            this.grp_Varie.Controls.Add(this.txt_CFDig6);
            this.grp_Varie.Controls.Add(this.txt_CFDig5);
            this.grp_Varie.Controls.Add(this.txt_CFDig4);
            this.grp_Varie.Controls.Add(this.txt_CFDig3);
            this.grp_Varie.Controls.Add(this.txt_CFDig2);
            this.grp_Varie.Controls.Add(this.txt_CFDig);
            this.grp_Varie.Controls.Add(this.lbl_CF);
            resources.ApplyResources(this.grp_Varie, StringDecoder.ReadPackedString(20200));
            this.grp_Varie.Name = StringDecoder.ReadPackedString(20200);
            this.grp_Varie.TabStop = false;
            // 
            // lbl_Barcode
            // 
            this.lbl_Barcode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_Barcode, StringDecoder.ReadPackedString(20219));
            this.lbl_Barcode.Name = StringDecoder.ReadPackedString(20219);
            this.lbl_Barcode.Paint += new System.Windows.Forms.PaintEventHandler(this.lbl_Barcode_Paint);
            // 
            // txt_CFDig16
            // 
            this.txt_CFDig16.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig16, StringDecoder.ReadPackedString(20270));
            this.txt_CFDig16.Name = StringDecoder.ReadPackedString(20270);
            this.txt_CFDig16.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig16.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig16.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig15
            // 
            this.txt_CFDig15.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig15, StringDecoder.ReadPackedString(20303));
            this.txt_CFDig15.Name = StringDecoder.ReadPackedString(20303);
            this.txt_CFDig15.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig15.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig15.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig14
            // 
            this.txt_CFDig14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig14, StringDecoder.ReadPackedString(20336));
            this.txt_CFDig14.Name = StringDecoder.ReadPackedString(20336);
            this.txt_CFDig14.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig14.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig14.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig13
            // 
            this.txt_CFDig13.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig13, StringDecoder.ReadPackedString(20369));
            this.txt_CFDig13.Name = StringDecoder.ReadPackedString(20369);
            this.txt_CFDig13.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig13.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig13.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig12
            // 
            this.txt_CFDig12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig12, StringDecoder.ReadPackedString(20402));
            this.txt_CFDig12.Name = StringDecoder.ReadPackedString(20402);
            this.txt_CFDig12.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig12.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig12.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig11
            // 
            this.txt_CFDig11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig11, StringDecoder.ReadPackedString(20435));
            this.txt_CFDig11.Name = StringDecoder.ReadPackedString(20435);
            this.txt_CFDig11.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig11.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig11.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig10
            // 
            this.txt_CFDig10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig10, StringDecoder.ReadPackedString(20468));
            this.txt_CFDig10.Name = StringDecoder.ReadPackedString(20468);
            this.txt_CFDig10.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig10.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig10.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig9
            // 
            this.txt_CFDig9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig9, StringDecoder.ReadPackedString(20501));
            this.txt_CFDig9.Name = StringDecoder.ReadPackedString(20501);
            this.txt_CFDig9.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig9.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig9.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig8
            // 
            this.txt_CFDig8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig8, StringDecoder.ReadPackedString(20532));
            this.txt_CFDig8.Name = StringDecoder.ReadPackedString(20532);
            this.txt_CFDig8.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig8.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig8.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig7
            // 
            this.txt_CFDig7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig7, StringDecoder.ReadPackedString(20563));
            this.txt_CFDig7.Name = StringDecoder.ReadPackedString(20563);
            this.txt_CFDig7.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig7.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig7.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig6
            // 
            this.txt_CFDig6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig6, StringDecoder.ReadPackedString(20594));
            this.txt_CFDig6.Name = StringDecoder.ReadPackedString(20594);
            this.txt_CFDig6.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig6.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig6.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig5
            // 
            this.txt_CFDig5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig5, StringDecoder.ReadPackedString(20625));
            this.txt_CFDig5.Name = StringDecoder.ReadPackedString(20625);
            this.txt_CFDig5.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig5.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig5.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig4
            // 
            this.txt_CFDig4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig4, StringDecoder.ReadPackedString(20656));
            this.txt_CFDig4.Name = StringDecoder.ReadPackedString(20656);
            this.txt_CFDig4.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig4.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig4.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig3
            // 
            this.txt_CFDig3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig3, StringDecoder.ReadPackedString(20687));
            this.txt_CFDig3.Name = StringDecoder.ReadPackedString(20687);
            this.txt_CFDig3.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig3.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig2
            // 
            this.txt_CFDig2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig2, StringDecoder.ReadPackedString(20716));
            this.txt_CFDig2.Name = StringDecoder.ReadPackedString(20716);
            this.txt_CFDig2.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig2.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_CFDig
            // 
            this.txt_CFDig.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_CFDig, StringDecoder.ReadPackedString(20747));
            this.txt_CFDig.Name = StringDecoder.ReadPackedString(20747);
            this.txt_CFDig.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig.TextChanged += new System.EventHandler(this.txt_CFDig_TextChanged);
            this.txt_CFDig.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_CFDig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // lbl_CF
            // 
            resources.ApplyResources(this.lbl_CF, StringDecoder.ReadPackedString(1371));
            this.lbl_CF.Name = StringDecoder.ReadPackedString(1371);
            // 
            // grp_Extra
            // 
            this.grp_Extra.Controls.Add(this.txt_NotaCUF2Dig3);
            this.grp_Extra.Controls.Add(this.txt_NotaCUF2Dig2);
            this.grp_Extra.Controls.Add(this.txt_NotaCUF2);
            resources.ApplyResources(this.grp_Extra, StringDecoder.ReadPackedString(20778));
            this.grp_Extra.Name = StringDecoder.ReadPackedString(20778);
            this.grp_Extra.TabStop = false;
            // 
            // txt_NotaCUF2Dig3
            // 
            this.txt_NotaCUF2Dig3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUF2Dig3, StringDecoder.ReadPackedString(20797));
            this.txt_NotaCUF2Dig3.Name = StringDecoder.ReadPackedString(20797);
            this.txt_NotaCUF2Dig3.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUF2Dig3.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUF2Dig3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_NotaCUF2Dig2
            // 
            this.txt_NotaCUF2Dig2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUF2Dig2, StringDecoder.ReadPackedString(20830));
            this.txt_NotaCUF2Dig2.Name = StringDecoder.ReadPackedString(20830);
            this.txt_NotaCUF2Dig2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUF2Dig2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUF2Dig2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_NotaCUF2
            // 
            this.txt_NotaCUF2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_NotaCUF2, StringDecoder.ReadPackedString(20863));
            this.txt_NotaCUF2.Name = StringDecoder.ReadPackedString(20863);
            this.txt_NotaCUF2.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_NotaCUF2.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_NotaCUF2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // grp_RicettaHeader
            // 
            this.grp_RicettaHeader.Controls.Add(this.lbl_Other1);
            this.grp_RicettaHeader.Controls.Add(this.lbl_Other2);
            this.grp_RicettaHeader.Controls.Add(this.lbl_Other3);
            this.grp_RicettaHeader.Controls.Add(this.lbl_Other4);
            this.grp_RicettaHeader.Controls.Add(this.txt_Intestazione);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags8);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags7);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags6);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags5);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags4);
            this.grp_RicettaHeader.Controls.Add(this.chk_Flags3);
            resources.ApplyResources(this.grp_RicettaHeader, StringDecoder.ReadPackedString(20896));
            this.grp_RicettaHeader.Name = StringDecoder.ReadPackedString(20896);
            this.grp_RicettaHeader.TabStop = false;
            // 
            // lbl_Other1
            // 
            resources.ApplyResources(this.lbl_Other1, StringDecoder.ReadPackedString(1501));
            this.lbl_Other1.Name = StringDecoder.ReadPackedString(1501);
            // 
            // lbl_Other2
            // 
            resources.ApplyResources(this.lbl_Other2, StringDecoder.ReadPackedString(1467));
            this.lbl_Other2.Name = StringDecoder.ReadPackedString(1467);
            // 
            // lbl_Other3
            // 
            resources.ApplyResources(this.lbl_Other3, StringDecoder.ReadPackedString(1433));
            this.lbl_Other3.Name = StringDecoder.ReadPackedString(1433);
            // 
            // lbl_Other4
            // 
            resources.ApplyResources(this.lbl_Other4, StringDecoder.ReadPackedString(1671));
            this.lbl_Other4.Name = StringDecoder.ReadPackedString(1671);
            // 
            // txt_Intestazione
            // 
            this.txt_Intestazione.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_Intestazione, StringDecoder.ReadPackedString(20915));
            this.txt_Intestazione.Name = StringDecoder.ReadPackedString(20915);
            this.txt_Intestazione.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_Intestazione.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            // 
            // chk_Flags8
            // 
            resources.ApplyResources(this.chk_Flags8, StringDecoder.ReadPackedString(20940));
            this.chk_Flags8.Name = StringDecoder.ReadPackedString(20940);
            this.chk_Flags8.UseVisualStyleBackColor = true;
            this.chk_Flags8.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // chk_Flags7
            // 
            resources.ApplyResources(this.chk_Flags7, StringDecoder.ReadPackedString(20959));
            this.chk_Flags7.Name = StringDecoder.ReadPackedString(20959);
            this.chk_Flags7.UseVisualStyleBackColor = true;
            this.chk_Flags7.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // chk_Flags6
            // 
            resources.ApplyResources(this.chk_Flags6, StringDecoder.ReadPackedString(20978));
            this.chk_Flags6.Name = StringDecoder.ReadPackedString(20978);
            this.chk_Flags6.UseVisualStyleBackColor = true;
            this.chk_Flags6.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // chk_Flags5
            // 
            resources.ApplyResources(this.chk_Flags5, StringDecoder.ReadPackedString(20997));
            this.chk_Flags5.Name = StringDecoder.ReadPackedString(20997);
            this.chk_Flags5.UseVisualStyleBackColor = true;
            this.chk_Flags5.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // chk_Flags4
            // 
            resources.ApplyResources(this.chk_Flags4, StringDecoder.ReadPackedString(21016));
            this.chk_Flags4.Name = StringDecoder.ReadPackedString(21016);
            this.chk_Flags4.UseVisualStyleBackColor = true;
            this.chk_Flags4.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // chk_Flags3
            // 
            resources.ApplyResources(this.chk_Flags3, StringDecoder.ReadPackedString(21043));
            this.chk_Flags3.Name = StringDecoder.ReadPackedString(21043);
            this.chk_Flags3.UseVisualStyleBackColor = true;
            this.chk_Flags3.CheckedChanged += new System.EventHandler(this.chk_Flags1_CheckedChanged);
            // 
            // loadingLabel
            // 
            resources.ApplyResources(this.loadingLabel, StringDecoder.ReadPackedString(1535));
            this.loadingLabel.Name = StringDecoder.ReadPackedString(1535);
            // 
            // grp_esenzione9
            // 
            this.grp_esenzione9.Controls.Add(this.txt_AltroPatologia);
            resources.ApplyResources(this.grp_esenzione9, StringDecoder.ReadPackedString(21068));
            this.grp_esenzione9.Name = StringDecoder.ReadPackedString(21068);
            this.grp_esenzione9.TabStop = false;
            // 
            // txt_AltroPatologia
            // 
            resources.ApplyResources(this.txt_AltroPatologia, StringDecoder.ReadPackedString(21087));
            this.txt_AltroPatologia.Name = StringDecoder.ReadPackedString(21087);
            // 
            // txt_AltroCuf
            // 
            this.txt_AltroCuf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_AltroCuf, StringDecoder.ReadPackedString(21126));
            this.txt_AltroCuf.Name = StringDecoder.ReadPackedString(21126);
            this.txt_AltroCuf.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCuf.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_AltroCuf.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_AltroCuf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // txt_TipoRicetta
            // 
            this.txt_TipoRicetta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txt_TipoRicetta, StringDecoder.ReadPackedString(21165));
            this.txt_TipoRicetta.Name = StringDecoder.ReadPackedString(21165);
            this.txt_TipoRicetta.Click += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_TipoRicetta.TextChanged += new System.EventHandler(this.Control_Changed);
            this.txt_TipoRicetta.Enter += new System.EventHandler(this.txt_EditingBox_Enter);
            this.txt_TipoRicetta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EditBox_KeyDown);
            // 
            // lbl_NumeroConfezioni
            // 
            resources.ApplyResources(this.lbl_NumeroConfezioni, StringDecoder.ReadPackedString(1569));
            this.lbl_NumeroConfezioni.Name = StringDecoder.ReadPackedString(1569);
            // 
            // numUpDow_NConfezioni
            // 
            resources.ApplyResources(this.numUpDow_NConfezioni, StringDecoder.ReadPackedString(21204));
            this.numUpDow_NConfezioni.Name = StringDecoder.ReadPackedString(21204);
            // 
            // lbl_TipoRicetta
            // 
            resources.ApplyResources(this.lbl_TipoRicetta, StringDecoder.ReadPackedString(1603));
            this.lbl_TipoRicetta.Name = StringDecoder.ReadPackedString(1603);
            // 
            // mustr_Menu
            // 
            this.mustr_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstr_ModifyDrugsData,
            this.toolStripSeparator1,
            this.tstr_Pest,
            this.tstr_Farma});
            this.mustr_Menu.Name = StringDecoder.ReadPackedString(21251);
            resources.ApplyResources(this.mustr_Menu, StringDecoder.ReadPackedString(21251));
            // 
            // tstr_ModifyDrugsData
            // 
            this.tstr_ModifyDrugsData.Name = StringDecoder.ReadPackedString(21294);
            resources.ApplyResources(this.tstr_ModifyDrugsData, StringDecoder.ReadPackedString(21294));
            this.tstr_ModifyDrugsData.Click += new System.EventHandler(this.tstr_ModifyDrugsData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringDecoder.ReadPackedString(16168);
            resources.ApplyResources(this.toolStripSeparator1, StringDecoder.ReadPackedString(16168));
            // 
            // tstr_Pest
            // 
            this.tstr_Pest.Name = StringDecoder.ReadPackedString(21359);
            resources.ApplyResources(this.tstr_Pest, StringDecoder.ReadPackedString(21359));
            this.tstr_Pest.Click += new System.EventHandler(this.tstr_Pest_Click);
            // 
            // tstr_Farma
            // 
            this.tstr_Farma.Name = StringDecoder.ReadPackedString(21430);
            resources.ApplyResources(this.tstr_Farma, StringDecoder.ReadPackedString(21430));
            this.tstr_Farma.Click += new System.EventHandler(this.tstr_Farma_Click);
            // 
            // errorProviderList
            // 
            this.errorProviderList.ContainerControl = this;
            // 
            // btn_AddTask
            // 
            this.btn_AddTask.Image = ImageResources.medical_bag;
            resources.ApplyResources(this.btn_AddTask, StringDecoder.ReadPackedString(21503));
            this.btn_AddTask.Name = StringDecoder.ReadPackedString(21503);
            this.btn_AddTask.UseVisualStyleBackColor = true;
            this.btn_AddTask.Click += new System.EventHandler(this.btn_AddTask_Click);
            // 
            // btn_SelectPatient
            // 
            resources.ApplyResources(this.btn_SelectPatient, StringDecoder.ReadPackedString(21530));
            this.btn_SelectPatient.Image = ImageResources.user1_view;
            this.btn_SelectPatient.Name = StringDecoder.ReadPackedString(21530);
            this.btn_SelectPatient.UseVisualStyleBackColor = true;
            this.btn_SelectPatient.Click += new System.EventHandler(this.btn_SelectPatient_Click);
            // 
            // btn_NewLetter
            // 
            this.btn_NewLetter.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_NewLetter.Image = ImageResources.document_new;
            resources.ApplyResources(this.btn_NewLetter, StringDecoder.ReadPackedString(21565));
            this.btn_NewLetter.Name = StringDecoder.ReadPackedString(21565);
            this.btn_NewLetter.UseVisualStyleBackColor = false;
            this.btn_NewLetter.Click += new System.EventHandler(this.btn_NewLetter_Click);
            // 
            // btn_PatientsList
            // 
            resources.ApplyResources(this.btn_PatientsList, StringDecoder.ReadPackedString(21602));
            this.btn_PatientsList.Image = ImageResources.users2;
            this.btn_PatientsList.Name = StringDecoder.ReadPackedString(21602);
            this.btn_PatientsList.UseVisualStyleBackColor = true;
            this.btn_PatientsList.Click += new System.EventHandler(this.btn_PatientsList_Click);
            // 
            // picbox_Logo
            // 
            resources.ApplyResources(this.picbox_Logo, StringDecoder.ReadPackedString(21637));
            this.picbox_Logo.Name = StringDecoder.ReadPackedString(21637);
            this.picbox_Logo.TabStop = false;
            // 
            // btn_AddFromDB
            // 
            this.btn_AddFromDB.Image = ImageResources.pill_green;
            resources.ApplyResources(this.btn_AddFromDB, StringDecoder.ReadPackedString(21660));
            this.btn_AddFromDB.Name = StringDecoder.ReadPackedString(21660);
            this.btn_AddFromDB.UseVisualStyleBackColor = true;
            this.btn_AddFromDB.Click += new System.EventHandler(this.btn_AddFromDB_Click);
            // 
            // btn_SaveToServer
            // 
            this.btn_SaveToServer.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_SaveToServer.Image = ImageResources.disk_blue_ok;
            resources.ApplyResources(this.btn_SaveToServer, StringDecoder.ReadPackedString(21687));
            this.btn_SaveToServer.Name = StringDecoder.ReadPackedString(21687);
            this.btn_SaveToServer.UseVisualStyleBackColor = false;
            this.btn_SaveToServer.Click += new System.EventHandler(this.btn_SaveToServer_Click);
            // 
            // btn_Inserisci
            // 
            this.btn_Inserisci.Image = ImageResources.pencil;
            resources.ApplyResources(this.btn_Inserisci, StringDecoder.ReadPackedString(21708));
            this.btn_Inserisci.Name = StringDecoder.ReadPackedString(21708);
            this.btn_Inserisci.UseVisualStyleBackColor = true;
            this.btn_Inserisci.Click += new System.EventHandler(this.btn_Inserisci_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_Print.Image = ImageResources.printer2;
            resources.ApplyResources(this.btn_Print, StringDecoder.ReadPackedString(21749));
            this.btn_Print.Name = StringDecoder.ReadPackedString(21749);
            this.btn_Print.UseVisualStyleBackColor = false;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_RemoveSelItem
            // 
            this.btn_RemoveSelItem.Image = ImageResources.navigate_cross;
            resources.ApplyResources(this.btn_RemoveSelItem, StringDecoder.ReadPackedString(21772));
            this.btn_RemoveSelItem.Name = StringDecoder.ReadPackedString(21772);
            this.btn_RemoveSelItem.UseVisualStyleBackColor = true;
            this.btn_RemoveSelItem.Click += new System.EventHandler(this.btn_RemoveSelItem_Click);
            // 
            // btn_CancelExit
            // 
            this.btn_CancelExit.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_CancelExit.Image = ImageResources.check;
            resources.ApplyResources(this.btn_CancelExit, StringDecoder.ReadPackedString(21805));
            this.btn_CancelExit.Name = StringDecoder.ReadPackedString(21805);
            this.btn_CancelExit.UseVisualStyleBackColor = false;
            this.btn_CancelExit.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_BirthDate
            // 
            resources.ApplyResources(this.lbl_BirthDate, StringDecoder.ReadPackedString(21828));
            this.lbl_BirthDate.Name = StringDecoder.ReadPackedString(21828);
            // 
            // DrugsRecipeForm
            // 
            resources.ApplyResources(this, StringDecoder.ReadPackedString(89));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_BirthDate);
            this.Controls.Add(this.btn_AddTask);
            this.Controls.Add(this.btn_SelectPatient);
            this.Controls.Add(this.btn_NewLetter);
            this.Controls.Add(this.btn_PatientsList);
            this.Controls.Add(this.picbox_Logo);
            this.Controls.Add(this.btn_AddFromDB);
            this.Controls.Add(this.btn_SaveToServer);
            this.Controls.Add(this.lbl_TipoRicetta);
            this.Controls.Add(this.btn_Inserisci);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.grp_esenzione9);
            this.Controls.Add(this.btn_RemoveSelItem);
            this.Controls.Add(this.btn_CancelExit);
            this.Controls.Add(this.numUpDow_NConfezioni);
            this.Controls.Add(this.txt_AltroCuf);
            this.Controls.Add(this.grp_RicettaHeader);
            this.Controls.Add(this.txt_TipoRicetta);
            this.Controls.Add(this.lbl_NumeroConfezioni);
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.grp_Varie);
            this.Controls.Add(this.grp_Extra);
            this.Controls.Add(this.grp_AltroPatologia);
            this.Controls.Add(this.grp_Invalidità);
            this.Controls.Add(this.grp_Gravidanza);
            this.Controls.Add(this.grp_Esenzione);
            this.Controls.Add(this.txt_PatientAddress);
            this.Controls.Add(this.lbl_PatientAddress);
            this.Controls.Add(this.dateTime_Create);
            this.Controls.Add(this.lstw_DrugList);
            this.Controls.Add(this.txt_PatientName);
            this.Controls.Add(this.lbl_PatientName);
            this.Controls.Add(this.lbl_Cf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = StringDecoder.ReadPackedString(21857);
            this.grp_Esenzione.ResumeLayout(false);
            this.grp_Esenzione.PerformLayout();
            this.grp_Gravidanza.ResumeLayout(false);
            this.grp_Gravidanza.PerformLayout();
            this.grp_Invalidità.ResumeLayout(false);
            this.grp_Invalidità.PerformLayout();
            this.grp_AltroPatologia.ResumeLayout(false);
            this.grp_AltroPatologia.PerformLayout();
            this.grp_Varie.ResumeLayout(false);
            this.grp_Varie.PerformLayout();
            this.grp_Extra.ResumeLayout(false);
            this.grp_Extra.PerformLayout();
            this.grp_RicettaHeader.ResumeLayout(false);
            this.grp_RicettaHeader.PerformLayout();
            this.grp_esenzione9.ResumeLayout(false);
            this.grp_esenzione9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDow_NConfezioni)).EndInit();
            this.mustr_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
