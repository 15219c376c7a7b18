using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.DrugsAndRecipes
{
    partial class DrugsDatabaseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private CheckBox cbOnlyOnSale;
        private TextBox tbGenericName;
        private Label label2;
        private TextBox tbDrugDescription;
        private Label label3;
        private TextBox tbActiveIngredient;
        private CheckBox checkBoxMoreSearchFields;
        private Button btnSearch;
        private Label label1;
        private Button btnGetUpdate;
        private Button btnClear;
        private CheckBox cbFavoritesOnly;
        private GroupBox groupBox1;
        private Label lblDriveToConfigureFor;
        private ComboBox comboBox2;
        private Label label38;
        private ComboBox cb_PriceType;
        private NumericUpDown numericUpDown1;
        private ComboBox cb_Classification;
        private Label label32;
        private ComboBox cb_FormaFarm;
        private NumericUpDown numericUpDown2;
        private Label label30;
        private Label label22;
        private Label label17;
        private Label label16;
        private NumericUpDown numericUpDown3;
        private TextBox tbATCDescrizione;
        private NumericUpDown numericUpDown4;
        private Label label15;
        private TextBox textBox6;
        private Label label14;
        private Label label13;
        private ListView lvResults;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miFavoriteTitle;
        private ToolStripSeparator favoriteSeparator1;
        private ToolStripMenuItem miFavoriteSelect;
        private ToolStripSeparator favoriteSeparator2;
        private ToolStripMenuItem miRemoveFromFavorites;
        private ToolStripSeparator favoriteSeparator3;
        private ToolStripMenuItem miFavoriteSearchSimilar;
        private ToolStripMenuItem miFavoriteSearchActiveIngredient;
        private ToolStripSeparator favoriteSeparator4;
        private ToolStripMenuItem miFavoriteCopyDescription;
        private ToolStripMenuItem miFavoriteShowDrug;
        private ToolStripSeparator favoriteSeparator5;
        private ToolStripMenuItem miFavoriteShowAifa;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem miTitle;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem miSelect;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem miAddToFavorites;
        private ToolStripSeparator separator3;
        private ToolStripMenuItem miSearchSimilar;
        private ToolStripMenuItem miSearchActiveIngredient;
        private ToolStripSeparator separator4;
        private ToolStripMenuItem miCopyDescription;
        private ToolStripMenuItem miShowDrug;
        private ToolStripSeparator separator5;
        private ToolStripMenuItem miShowAifa;
        private ErrorProvider errorProvider;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugsDatabaseControl));
            this.cbOnlyOnSale = new System.Windows.Forms.CheckBox();
            this.tbGenericName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDrugDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbActiveIngredient = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDriveToConfigureFor = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cb_PriceType = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.cb_Classification = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.tbATCDescrizione = new System.Windows.Forms.TextBox();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cb_FormaFarm = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lvResults = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFavoriteTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miFavoriteSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miRemoveFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miFavoriteSearchSimilar = new System.Windows.Forms.ToolStripMenuItem();
            this.miFavoriteSearchActiveIngredient = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miFavoriteCopyDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.miFavoriteShowDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miFavoriteShowAifa = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miAddToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miSearchSimilar = new System.Windows.Forms.ToolStripMenuItem();
            this.miSearchActiveIngredient = new System.Windows.Forms.ToolStripMenuItem();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miCopyDescription = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowAifa = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxMoreSearchFields = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnGetUpdate = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cbFavoritesOnly = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cbOnlyOnSale
            // 
            resources.ApplyResources(this.cbOnlyOnSale, "cbOnlyOnSale");
            this.errorProvider.SetError(this.cbOnlyOnSale, resources.GetString("cbOnlyOnSale.Error"));
            this.errorProvider.SetIconAlignment(this.cbOnlyOnSale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbOnlyOnSale.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbOnlyOnSale, ((int)(resources.GetObject("cbOnlyOnSale.IconPadding"))));
            this.cbOnlyOnSale.Name = "cbOnlyOnSale";
            this.cbOnlyOnSale.UseVisualStyleBackColor = true;
            // 
            // tbGenericName
            // 
            resources.ApplyResources(this.tbGenericName, "tbGenericName");
            this.errorProvider.SetError(this.tbGenericName, resources.GetString("tbGenericName.Error"));
            this.errorProvider.SetIconAlignment(this.tbGenericName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbGenericName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbGenericName, ((int)(resources.GetObject("tbGenericName.IconPadding"))));
            this.tbGenericName.Name = "tbGenericName";
            this.tbGenericName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchField_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // tbDrugDescription
            // 
            resources.ApplyResources(this.tbDrugDescription, "tbDrugDescription");
            this.errorProvider.SetError(this.tbDrugDescription, resources.GetString("tbDrugDescription.Error"));
            this.errorProvider.SetIconAlignment(this.tbDrugDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDrugDescription.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbDrugDescription, ((int)(resources.GetObject("tbDrugDescription.IconPadding"))));
            this.tbDrugDescription.Name = "tbDrugDescription";
            this.tbDrugDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchField_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // tbActiveIngredient
            // 
            resources.ApplyResources(this.tbActiveIngredient, "tbActiveIngredient");
            this.errorProvider.SetError(this.tbActiveIngredient, resources.GetString("tbActiveIngredient.Error"));
            this.errorProvider.SetIconAlignment(this.tbActiveIngredient, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbActiveIngredient.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbActiveIngredient, ((int)(resources.GetObject("tbActiveIngredient.IconPadding"))));
            this.tbActiveIngredient.Name = "tbActiveIngredient";
            this.tbActiveIngredient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchField_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblDriveToConfigureFor);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.cb_PriceType);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.cb_Classification);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.numericUpDown2);
            this.groupBox1.Controls.Add(this.cbOnlyOnSale);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numericUpDown3);
            this.groupBox1.Controls.Add(this.tbATCDescrizione);
            this.groupBox1.Controls.Add(this.numericUpDown4);
            this.groupBox1.Controls.Add(this.textBox6);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblDriveToConfigureFor
            // 
            resources.ApplyResources(this.lblDriveToConfigureFor, "lblDriveToConfigureFor");
            this.errorProvider.SetError(this.lblDriveToConfigureFor, resources.GetString("lblDriveToConfigureFor.Error"));
            this.errorProvider.SetIconAlignment(this.lblDriveToConfigureFor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDriveToConfigureFor.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblDriveToConfigureFor, ((int)(resources.GetObject("lblDriveToConfigureFor.IconPadding"))));
            this.lblDriveToConfigureFor.Name = "lblDriveToConfigureFor";
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.comboBox2, resources.GetString("comboBox2.Error"));
            this.comboBox2.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.comboBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.comboBox2, ((int)(resources.GetObject("comboBox2.IconPadding"))));
            this.comboBox2.Items.AddRange(new object[] {
            resources.GetString("comboBox2.Items"),
            resources.GetString("comboBox2.Items1"),
            resources.GetString("comboBox2.Items2"),
            resources.GetString("comboBox2.Items3"),
            resources.GetString("comboBox2.Items4"),
            resources.GetString("comboBox2.Items5"),
            resources.GetString("comboBox2.Items6"),
            resources.GetString("comboBox2.Items7"),
            resources.GetString("comboBox2.Items8"),
            resources.GetString("comboBox2.Items9")});
            this.comboBox2.Name = "comboBox2";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.errorProvider.SetError(this.label38, resources.GetString("label38.Error"));
            this.errorProvider.SetIconAlignment(this.label38, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label38.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label38, ((int)(resources.GetObject("label38.IconPadding"))));
            this.label38.Name = "label38";
            // 
            // cb_PriceType
            // 
            resources.ApplyResources(this.cb_PriceType, "cb_PriceType");
            this.cb_PriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cb_PriceType, resources.GetString("cb_PriceType.Error"));
            this.cb_PriceType.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.cb_PriceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cb_PriceType.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cb_PriceType, ((int)(resources.GetObject("cb_PriceType.IconPadding"))));
            this.cb_PriceType.Items.AddRange(new object[] {
            resources.GetString("cb_PriceType.Items"),
            resources.GetString("cb_PriceType.Items1"),
            resources.GetString("cb_PriceType.Items2"),
            resources.GetString("cb_PriceType.Items3"),
            resources.GetString("cb_PriceType.Items4"),
            resources.GetString("cb_PriceType.Items5"),
            resources.GetString("cb_PriceType.Items6")});
            this.cb_PriceType.Name = "cb_PriceType";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.errorProvider.SetError(this.numericUpDown1, resources.GetString("numericUpDown1.Error"));
            this.errorProvider.SetIconAlignment(this.numericUpDown1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDown1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericUpDown1, ((int)(resources.GetObject("numericUpDown1.IconPadding"))));
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // cb_Classification
            // 
            resources.ApplyResources(this.cb_Classification, "cb_Classification");
            this.cb_Classification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cb_Classification, resources.GetString("cb_Classification.Error"));
            this.cb_Classification.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.cb_Classification, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cb_Classification.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cb_Classification, ((int)(resources.GetObject("cb_Classification.IconPadding"))));
            this.cb_Classification.Items.AddRange(new object[] {
            resources.GetString("cb_Classification.Items"),
            resources.GetString("cb_Classification.Items1"),
            resources.GetString("cb_Classification.Items2"),
            resources.GetString("cb_Classification.Items3"),
            resources.GetString("cb_Classification.Items4"),
            resources.GetString("cb_Classification.Items5"),
            resources.GetString("cb_Classification.Items6"),
            resources.GetString("cb_Classification.Items7"),
            resources.GetString("cb_Classification.Items8"),
            resources.GetString("cb_Classification.Items9"),
            resources.GetString("cb_Classification.Items10"),
            resources.GetString("cb_Classification.Items11"),
            resources.GetString("cb_Classification.Items12"),
            resources.GetString("cb_Classification.Items13"),
            resources.GetString("cb_Classification.Items14"),
            resources.GetString("cb_Classification.Items15"),
            resources.GetString("cb_Classification.Items16"),
            resources.GetString("cb_Classification.Items17"),
            resources.GetString("cb_Classification.Items18"),
            resources.GetString("cb_Classification.Items19"),
            resources.GetString("cb_Classification.Items20"),
            resources.GetString("cb_Classification.Items21"),
            resources.GetString("cb_Classification.Items22"),
            resources.GetString("cb_Classification.Items23"),
            resources.GetString("cb_Classification.Items24"),
            resources.GetString("cb_Classification.Items25"),
            resources.GetString("cb_Classification.Items26"),
            resources.GetString("cb_Classification.Items27")});
            this.cb_Classification.Name = "cb_Classification";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.errorProvider.SetError(this.label32, resources.GetString("label32.Error"));
            this.errorProvider.SetIconAlignment(this.label32, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label32.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label32, ((int)(resources.GetObject("label32.IconPadding"))));
            this.label32.Name = "label32";
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
            this.errorProvider.SetError(this.numericUpDown2, resources.GetString("numericUpDown2.Error"));
            this.errorProvider.SetIconAlignment(this.numericUpDown2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDown2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericUpDown2, ((int)(resources.GetObject("numericUpDown2.IconPadding"))));
            this.numericUpDown2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.errorProvider.SetError(this.label30, resources.GetString("label30.Error"));
            this.errorProvider.SetIconAlignment(this.label30, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label30.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label30, ((int)(resources.GetObject("label30.IconPadding"))));
            this.label30.Name = "label30";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.errorProvider.SetError(this.label22, resources.GetString("label22.Error"));
            this.errorProvider.SetIconAlignment(this.label22, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label22.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label22, ((int)(resources.GetObject("label22.IconPadding"))));
            this.label22.Name = "label22";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.errorProvider.SetError(this.label17, resources.GetString("label17.Error"));
            this.errorProvider.SetIconAlignment(this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label17, ((int)(resources.GetObject("label17.IconPadding"))));
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.errorProvider.SetError(this.label16, resources.GetString("label16.Error"));
            this.errorProvider.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
            this.label16.Name = "label16";
            // 
            // numericUpDown3
            // 
            resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
            this.errorProvider.SetError(this.numericUpDown3, resources.GetString("numericUpDown3.Error"));
            this.errorProvider.SetIconAlignment(this.numericUpDown3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDown3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericUpDown3, ((int)(resources.GetObject("numericUpDown3.IconPadding"))));
            this.numericUpDown3.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            // 
            // tbATCDescrizione
            // 
            resources.ApplyResources(this.tbATCDescrizione, "tbATCDescrizione");
            this.errorProvider.SetError(this.tbATCDescrizione, resources.GetString("tbATCDescrizione.Error"));
            this.errorProvider.SetIconAlignment(this.tbATCDescrizione, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbATCDescrizione.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbATCDescrizione, ((int)(resources.GetObject("tbATCDescrizione.IconPadding"))));
            this.tbATCDescrizione.Name = "tbATCDescrizione";
            this.tbATCDescrizione.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchField_KeyDown);
            // 
            // numericUpDown4
            // 
            resources.ApplyResources(this.numericUpDown4, "numericUpDown4");
            this.errorProvider.SetError(this.numericUpDown4, resources.GetString("numericUpDown4.Error"));
            this.errorProvider.SetIconAlignment(this.numericUpDown4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numericUpDown4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.numericUpDown4, ((int)(resources.GetObject("numericUpDown4.IconPadding"))));
            this.numericUpDown4.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            // 
            // textBox6
            // 
            resources.ApplyResources(this.textBox6, "textBox6");
            this.errorProvider.SetError(this.textBox6, resources.GetString("textBox6.Error"));
            this.errorProvider.SetIconAlignment(this.textBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.textBox6, ((int)(resources.GetObject("textBox6.IconPadding"))));
            this.textBox6.Name = "textBox6";
            this.textBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchField_KeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.errorProvider.SetError(this.label14, resources.GetString("label14.Error"));
            this.errorProvider.SetIconAlignment(this.label14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label14.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label14, ((int)(resources.GetObject("label14.IconPadding"))));
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.errorProvider.SetError(this.label13, resources.GetString("label13.Error"));
            this.errorProvider.SetIconAlignment(this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label13, ((int)(resources.GetObject("label13.IconPadding"))));
            this.label13.Name = "label13";
            // 
            // cb_FormaFarm
            // 
            resources.ApplyResources(this.cb_FormaFarm, "cb_FormaFarm");
            this.cb_FormaFarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider.SetError(this.cb_FormaFarm, resources.GetString("cb_FormaFarm.Error"));
            this.cb_FormaFarm.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.cb_FormaFarm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cb_FormaFarm.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cb_FormaFarm, ((int)(resources.GetObject("cb_FormaFarm.IconPadding"))));
            this.cb_FormaFarm.Items.AddRange(new object[] {
            resources.GetString("cb_FormaFarm.Items"),
            resources.GetString("cb_FormaFarm.Items1"),
            resources.GetString("cb_FormaFarm.Items2"),
            resources.GetString("cb_FormaFarm.Items3"),
            resources.GetString("cb_FormaFarm.Items4"),
            resources.GetString("cb_FormaFarm.Items5"),
            resources.GetString("cb_FormaFarm.Items6"),
            resources.GetString("cb_FormaFarm.Items7"),
            resources.GetString("cb_FormaFarm.Items8"),
            resources.GetString("cb_FormaFarm.Items9"),
            resources.GetString("cb_FormaFarm.Items10"),
            resources.GetString("cb_FormaFarm.Items11"),
            resources.GetString("cb_FormaFarm.Items12"),
            resources.GetString("cb_FormaFarm.Items13"),
            resources.GetString("cb_FormaFarm.Items14"),
            resources.GetString("cb_FormaFarm.Items15"),
            resources.GetString("cb_FormaFarm.Items16"),
            resources.GetString("cb_FormaFarm.Items17"),
            resources.GetString("cb_FormaFarm.Items18"),
            resources.GetString("cb_FormaFarm.Items19"),
            resources.GetString("cb_FormaFarm.Items20"),
            resources.GetString("cb_FormaFarm.Items21"),
            resources.GetString("cb_FormaFarm.Items22"),
            resources.GetString("cb_FormaFarm.Items23"),
            resources.GetString("cb_FormaFarm.Items24"),
            resources.GetString("cb_FormaFarm.Items25"),
            resources.GetString("cb_FormaFarm.Items26"),
            resources.GetString("cb_FormaFarm.Items27"),
            resources.GetString("cb_FormaFarm.Items28"),
            resources.GetString("cb_FormaFarm.Items29"),
            resources.GetString("cb_FormaFarm.Items30"),
            resources.GetString("cb_FormaFarm.Items31"),
            resources.GetString("cb_FormaFarm.Items32"),
            resources.GetString("cb_FormaFarm.Items33"),
            resources.GetString("cb_FormaFarm.Items34"),
            resources.GetString("cb_FormaFarm.Items35"),
            resources.GetString("cb_FormaFarm.Items36"),
            resources.GetString("cb_FormaFarm.Items37"),
            resources.GetString("cb_FormaFarm.Items38"),
            resources.GetString("cb_FormaFarm.Items39"),
            resources.GetString("cb_FormaFarm.Items40"),
            resources.GetString("cb_FormaFarm.Items41"),
            resources.GetString("cb_FormaFarm.Items42"),
            resources.GetString("cb_FormaFarm.Items43"),
            resources.GetString("cb_FormaFarm.Items44"),
            resources.GetString("cb_FormaFarm.Items45"),
            resources.GetString("cb_FormaFarm.Items46"),
            resources.GetString("cb_FormaFarm.Items47"),
            resources.GetString("cb_FormaFarm.Items48"),
            resources.GetString("cb_FormaFarm.Items49"),
            resources.GetString("cb_FormaFarm.Items50"),
            resources.GetString("cb_FormaFarm.Items51"),
            resources.GetString("cb_FormaFarm.Items52"),
            resources.GetString("cb_FormaFarm.Items53"),
            resources.GetString("cb_FormaFarm.Items54"),
            resources.GetString("cb_FormaFarm.Items55"),
            resources.GetString("cb_FormaFarm.Items56"),
            resources.GetString("cb_FormaFarm.Items57"),
            resources.GetString("cb_FormaFarm.Items58"),
            resources.GetString("cb_FormaFarm.Items59"),
            resources.GetString("cb_FormaFarm.Items60"),
            resources.GetString("cb_FormaFarm.Items61"),
            resources.GetString("cb_FormaFarm.Items62"),
            resources.GetString("cb_FormaFarm.Items63"),
            resources.GetString("cb_FormaFarm.Items64"),
            resources.GetString("cb_FormaFarm.Items65"),
            resources.GetString("cb_FormaFarm.Items66"),
            resources.GetString("cb_FormaFarm.Items67"),
            resources.GetString("cb_FormaFarm.Items68"),
            resources.GetString("cb_FormaFarm.Items69"),
            resources.GetString("cb_FormaFarm.Items70"),
            resources.GetString("cb_FormaFarm.Items71"),
            resources.GetString("cb_FormaFarm.Items72"),
            resources.GetString("cb_FormaFarm.Items73"),
            resources.GetString("cb_FormaFarm.Items74"),
            resources.GetString("cb_FormaFarm.Items75"),
            resources.GetString("cb_FormaFarm.Items76"),
            resources.GetString("cb_FormaFarm.Items77"),
            resources.GetString("cb_FormaFarm.Items78"),
            resources.GetString("cb_FormaFarm.Items79"),
            resources.GetString("cb_FormaFarm.Items80"),
            resources.GetString("cb_FormaFarm.Items81")});
            this.cb_FormaFarm.Name = "cb_FormaFarm";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.errorProvider.SetError(this.label15, resources.GetString("label15.Error"));
            this.errorProvider.SetIconAlignment(this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label15, ((int)(resources.GetObject("label15.IconPadding"))));
            this.label15.Name = "label15";
            // 
            // lvResults
            // 
            resources.ApplyResources(this.lvResults, "lvResults");
            this.errorProvider.SetError(this.lvResults, resources.GetString("lvResults.Error"));
            this.lvResults.FullRowSelect = true;
            this.lvResults.GridLines = true;
            this.lvResults.HideSelection = false;
            this.errorProvider.SetIconAlignment(this.lvResults, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lvResults.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lvResults, ((int)(resources.GetObject("lvResults.IconPadding"))));
            this.lvResults.Name = "lvResults";
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.lvResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResults_ColumnClick);
            this.lvResults.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseClick);
            this.lvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.errorProvider.SetError(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.Error"));
            this.errorProvider.SetIconAlignment(this.contextMenuStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStrip1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.contextMenuStrip1, ((int)(resources.GetObject("contextMenuStrip1.IconPadding"))));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFavoriteTitle,
            this.favoriteSeparator1,
            this.miFavoriteSelect,
            this.favoriteSeparator2,
            this.miRemoveFromFavorites,
            this.favoriteSeparator3,
            this.miFavoriteSearchSimilar,
            this.miFavoriteSearchActiveIngredient,
            this.favoriteSeparator4,
            this.miFavoriteCopyDescription,
            this.miFavoriteShowDrug,
            this.favoriteSeparator5,
            this.miFavoriteShowAifa});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // miFavoriteTitle
            // 
            resources.ApplyResources(this.miFavoriteTitle, "miFavoriteTitle");
            this.miFavoriteTitle.Name = "miFavoriteTitle";
            // 
            // favoriteSeparator1
            // 
            resources.ApplyResources(this.favoriteSeparator1, "favoriteSeparator1");
            this.favoriteSeparator1.Name = "favoriteSeparator1";
            // 
            // miFavoriteSelect
            // 
            resources.ApplyResources(this.miFavoriteSelect, "miFavoriteSelect");
            this.miFavoriteSelect.Name = "miFavoriteSelect";
            this.miFavoriteSelect.Click += new System.EventHandler(this.selectDrug_Click);
            // 
            // favoriteSeparator2
            // 
            resources.ApplyResources(this.favoriteSeparator2, "favoriteSeparator2");
            this.favoriteSeparator2.Name = "favoriteSeparator2";
            // 
            // miRemoveFromFavorites
            // 
            resources.ApplyResources(this.miRemoveFromFavorites, "miRemoveFromFavorites");
            this.miRemoveFromFavorites.Name = "miRemoveFromFavorites";
            this.miRemoveFromFavorites.Click += new System.EventHandler(this.removeFromFavorites_Click);
            // 
            // favoriteSeparator3
            // 
            resources.ApplyResources(this.favoriteSeparator3, "favoriteSeparator3");
            this.favoriteSeparator3.Name = "favoriteSeparator3";
            // 
            // miFavoriteSearchSimilar
            // 
            resources.ApplyResources(this.miFavoriteSearchSimilar, "miFavoriteSearchSimilar");
            this.miFavoriteSearchSimilar.Name = "miFavoriteSearchSimilar";
            this.miFavoriteSearchSimilar.Click += new System.EventHandler(this.searchSimilar_Click);
            // 
            // miFavoriteSearchActiveIngredient
            // 
            resources.ApplyResources(this.miFavoriteSearchActiveIngredient, "miFavoriteSearchActiveIngredient");
            this.miFavoriteSearchActiveIngredient.Name = "miFavoriteSearchActiveIngredient";
            this.miFavoriteSearchActiveIngredient.Click += new System.EventHandler(this.searchActiveIngredient_Click);
            // 
            // favoriteSeparator4
            // 
            resources.ApplyResources(this.favoriteSeparator4, "favoriteSeparator4");
            this.favoriteSeparator4.Name = "favoriteSeparator4";
            // 
            // miFavoriteCopyDescription
            // 
            resources.ApplyResources(this.miFavoriteCopyDescription, "miFavoriteCopyDescription");
            this.miFavoriteCopyDescription.Name = "miFavoriteCopyDescription";
            this.miFavoriteCopyDescription.Click += new System.EventHandler(this.copyFavoriteDescription_Click);
            // 
            // miFavoriteShowDrug
            // 
            resources.ApplyResources(this.miFavoriteShowDrug, "miFavoriteShowDrug");
            this.miFavoriteShowDrug.Name = "miFavoriteShowDrug";
            this.miFavoriteShowDrug.Click += new System.EventHandler(this.showFavoriteDrug_Click);
            // 
            // favoriteSeparator5
            // 
            resources.ApplyResources(this.favoriteSeparator5, "favoriteSeparator5");
            this.favoriteSeparator5.Name = "favoriteSeparator5";
            // 
            // miFavoriteShowAifa
            // 
            resources.ApplyResources(this.miFavoriteShowAifa, "miFavoriteShowAifa");
            this.miFavoriteShowAifa.Name = "miFavoriteShowAifa";
            this.miFavoriteShowAifa.Click += new System.EventHandler(this.showAifa_Click);
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.errorProvider.SetError(this.contextMenuStrip2, resources.GetString("contextMenuStrip2.Error"));
            this.errorProvider.SetIconAlignment(this.contextMenuStrip2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("contextMenuStrip2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.contextMenuStrip2, ((int)(resources.GetObject("contextMenuStrip2.IconPadding"))));
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTitle,
            this.separator1,
            this.miSelect,
            this.separator2,
            this.miAddToFavorites,
            this.separator3,
            this.miSearchSimilar,
            this.miSearchActiveIngredient,
            this.separator4,
            this.miCopyDescription,
            this.miShowDrug,
            this.separator5,
            this.miShowAifa});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // miTitle
            // 
            resources.ApplyResources(this.miTitle, "miTitle");
            this.miTitle.Name = "miTitle";
            // 
            // separator1
            // 
            resources.ApplyResources(this.separator1, "separator1");
            this.separator1.Name = "separator1";
            // 
            // miSelect
            // 
            resources.ApplyResources(this.miSelect, "miSelect");
            this.miSelect.Name = "miSelect";
            this.miSelect.Click += new System.EventHandler(this.selectDrug_Click);
            // 
            // separator2
            // 
            resources.ApplyResources(this.separator2, "separator2");
            this.separator2.Name = "separator2";
            // 
            // miAddToFavorites
            // 
            resources.ApplyResources(this.miAddToFavorites, "miAddToFavorites");
            this.miAddToFavorites.Name = "miAddToFavorites";
            this.miAddToFavorites.Click += new System.EventHandler(this.addToFavorites_Click);
            // 
            // separator3
            // 
            resources.ApplyResources(this.separator3, "separator3");
            this.separator3.Name = "separator3";
            // 
            // miSearchSimilar
            // 
            resources.ApplyResources(this.miSearchSimilar, "miSearchSimilar");
            this.miSearchSimilar.Name = "miSearchSimilar";
            this.miSearchSimilar.Click += new System.EventHandler(this.searchSimilar_Click);
            // 
            // miSearchActiveIngredient
            // 
            resources.ApplyResources(this.miSearchActiveIngredient, "miSearchActiveIngredient");
            this.miSearchActiveIngredient.Name = "miSearchActiveIngredient";
            this.miSearchActiveIngredient.Click += new System.EventHandler(this.searchActiveIngredient_Click);
            // 
            // separator4
            // 
            resources.ApplyResources(this.separator4, "separator4");
            this.separator4.Name = "separator4";
            // 
            // miCopyDescription
            // 
            resources.ApplyResources(this.miCopyDescription, "miCopyDescription");
            this.miCopyDescription.Name = "miCopyDescription";
            this.miCopyDescription.Click += new System.EventHandler(this.copyDescription_Click);
            // 
            // miShowDrug
            // 
            resources.ApplyResources(this.miShowDrug, "miShowDrug");
            this.miShowDrug.Name = "miShowDrug";
            this.miShowDrug.Click += new System.EventHandler(this.showDrug_Click);
            // 
            // separator5
            // 
            resources.ApplyResources(this.separator5, "separator5");
            this.separator5.Name = "separator5";
            // 
            // miShowAifa
            // 
            resources.ApplyResources(this.miShowAifa, "miShowAifa");
            this.miShowAifa.Name = "miShowAifa";
            this.miShowAifa.Click += new System.EventHandler(this.showAifa_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // checkBoxMoreSearchFields
            // 
            resources.ApplyResources(this.checkBoxMoreSearchFields, "checkBoxMoreSearchFields");
            this.errorProvider.SetError(this.checkBoxMoreSearchFields, resources.GetString("checkBoxMoreSearchFields.Error"));
            this.errorProvider.SetIconAlignment(this.checkBoxMoreSearchFields, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxMoreSearchFields.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.checkBoxMoreSearchFields, ((int)(resources.GetObject("checkBoxMoreSearchFields.IconPadding"))));
            this.checkBoxMoreSearchFields.Image = global::App.Resources.ImageResources.find_selection;
            this.checkBoxMoreSearchFields.Name = "checkBoxMoreSearchFields";
            this.checkBoxMoreSearchFields.UseVisualStyleBackColor = false;
            this.checkBoxMoreSearchFields.Click += new System.EventHandler(this.checkBoxMoreSearchFields_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.errorProvider.SetError(this.btnSearch, resources.GetString("btnSearch.Error"));
            this.errorProvider.SetIconAlignment(this.btnSearch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSearch.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnSearch, ((int)(resources.GetObject("btnSearch.IconPadding"))));
            this.btnSearch.Image = global::App.Resources.ImageResources.find;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnGetUpdate
            // 
            resources.ApplyResources(this.btnGetUpdate, "btnGetUpdate");
            this.errorProvider.SetError(this.btnGetUpdate, resources.GetString("btnGetUpdate.Error"));
            this.errorProvider.SetIconAlignment(this.btnGetUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnGetUpdate.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnGetUpdate, ((int)(resources.GetObject("btnGetUpdate.IconPadding"))));
            this.btnGetUpdate.Image = global::App.Resources.ImageResources.gear1;
            this.btnGetUpdate.Name = "btnGetUpdate";
            this.btnGetUpdate.UseVisualStyleBackColor = false;
            this.btnGetUpdate.Click += new System.EventHandler(this.btnGetAllOptions_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.errorProvider.SetError(this.btnClear, resources.GetString("btnClear.Error"));
            this.errorProvider.SetIconAlignment(this.btnClear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnClear.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnClear, ((int)(resources.GetObject("btnClear.IconPadding"))));
            this.btnClear.Image = global::App.Resources.ImageResources.document_new;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbFavoritesOnly
            // 
            resources.ApplyResources(this.cbFavoritesOnly, "cbFavoritesOnly");
            this.errorProvider.SetError(this.cbFavoritesOnly, resources.GetString("cbFavoritesOnly.Error"));
            this.errorProvider.SetIconAlignment(this.cbFavoritesOnly, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbFavoritesOnly.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cbFavoritesOnly, ((int)(resources.GetObject("cbFavoritesOnly.IconPadding"))));
            this.cbFavoritesOnly.Image = global::App.Resources.ImageResources.star_yellow1;
            this.cbFavoritesOnly.Name = "cbFavoritesOnly";
            this.cbFavoritesOnly.UseVisualStyleBackColor = false;
            this.cbFavoritesOnly.Click += new System.EventHandler(this.cbFavoritesOnly_Click);
            // 
            // DrugsDatabaseControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbGenericName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDrugDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbActiveIngredient);
            this.Controls.Add(this.checkBoxMoreSearchFields);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_FormaFarm);
            this.Controls.Add(this.btnGetUpdate);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cbFavoritesOnly);
            this.Controls.Add(this.label15);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "DrugsDatabaseControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion       

    }
}
