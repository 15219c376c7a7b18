using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using System.Drawing;
using App.Resources;

namespace Brividor.DrugsAndRecipes
{
    public partial class DrugsRecipeForm : Form
    {
        #region Private Fields

        private DrugRecipeFields drf = new DrugRecipeFields();
        private Patient pat = new Brividor.ClientClassLibrary.Patient();
        private DrugsDatabaseOptions ddo = new DrugsDatabaseOptions();
        private Point currEditingPosition = new Point(-1, -1);
        private Control[] editingControls;
        private string barcodeText = "";
        private TextBox txt_EditingBox;
        private EventHandler saveButtonPressed;
        private SelectPatientHandler patientListButtonPressed;
        private NewLetterHandler createNewLetter;
        private OpenDrugsDBHandler addDrugClicked;
        private CustomDescriptionHandler addTaskClicked;
        private Patient selectedPatient = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_PatientName;
        private System.Windows.Forms.TextBox txt_PatientName;
        private ListViewEx lstw_DrugList;
        private System.Windows.Forms.DateTimePicker dateTime_Create;
        private System.Windows.Forms.TextBox txt_PatientAddress;
        private System.Windows.Forms.Label lbl_PatientAddress;
        private System.Windows.Forms.Label lbl_Cf;
        private System.Windows.Forms.CheckBox chk_Flags1;
        private System.Windows.Forms.Label lbl_Prov;
        private System.Windows.Forms.Label lbl_Zona;
        private System.Windows.Forms.Label lbl_Codice;
        private System.Windows.Forms.TextBox txt_CodiceEsenzione;
        private System.Windows.Forms.Label lbl_Esenzione;
        private System.Windows.Forms.CheckBox chk_Flags2;
        private System.Windows.Forms.GroupBox grp_Esenzione;
        private System.Windows.Forms.GroupBox grp_Gravidanza;
        private System.Windows.Forms.GroupBox grp_Invalidità;
        private System.Windows.Forms.GroupBox grp_AltroPatologia;
        private System.Windows.Forms.GroupBox grp_Varie;
        private System.Windows.Forms.TextBox txt_CFDig;
        private System.Windows.Forms.Label lbl_CF;
        private System.Windows.Forms.TextBox txt_AltroCodice8;
        private System.Windows.Forms.TextBox txt_AltroCodice7;
        private System.Windows.Forms.TextBox txt_AltroCodice6;
        private System.Windows.Forms.TextBox txt_AltroCodice5;
        private System.Windows.Forms.TextBox txt_AltroCodice4;
        private System.Windows.Forms.TextBox txt_AltroCodice3;
        private System.Windows.Forms.TextBox txt_AltroCodice2;
        private System.Windows.Forms.TextBox txt_AltroCodice;
        private System.Windows.Forms.TextBox txt_ZonaDig5;
        private System.Windows.Forms.TextBox txt_ZonaDig4;
        private System.Windows.Forms.TextBox txt_ZonaDig3;
        private System.Windows.Forms.TextBox txt_ZonaDig2;
        private System.Windows.Forms.TextBox txt_CodeEsenzione2;
        private System.Windows.Forms.Label lbl_AltroCodice;
        private System.Windows.Forms.Label lbl_SiglaZona;
        private System.Windows.Forms.TextBox txt_CFDig16;
        private System.Windows.Forms.TextBox txt_CFDig15;
        private System.Windows.Forms.TextBox txt_CFDig14;
        private System.Windows.Forms.TextBox txt_CFDig13;
        private System.Windows.Forms.TextBox txt_CFDig12;
        private System.Windows.Forms.TextBox txt_CFDig11;
        private System.Windows.Forms.TextBox txt_CFDig10;
        private System.Windows.Forms.TextBox txt_CFDig9;
        private System.Windows.Forms.TextBox txt_CFDig8;
        private System.Windows.Forms.TextBox txt_CFDig7;
        private System.Windows.Forms.TextBox txt_CFDig6;
        private System.Windows.Forms.TextBox txt_CFDig5;
        private System.Windows.Forms.TextBox txt_CFDig4;
        private System.Windows.Forms.TextBox txt_CFDig3;
        private System.Windows.Forms.TextBox txt_CFDig2;
        private System.Windows.Forms.GroupBox grp_Extra;
        private System.Windows.Forms.GroupBox grp_RicettaHeader;
        private System.Windows.Forms.Label lbl_Other1;
        private System.Windows.Forms.Label lbl_Other2;
        private System.Windows.Forms.Label lbl_Other3;
        private System.Windows.Forms.Label lbl_Other4;
        private System.Windows.Forms.TextBox txt_Intestazione;
        private System.Windows.Forms.CheckBox chk_Flags8;
        private System.Windows.Forms.CheckBox chk_Flags7;
        private System.Windows.Forms.CheckBox chk_Flags6;
        private System.Windows.Forms.CheckBox chk_Flags5;
        private System.Windows.Forms.CheckBox chk_Flags4;
        private System.Windows.Forms.CheckBox chk_Flags3;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.GroupBox grp_esenzione9;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txt_AltroCuf;
        private System.Windows.Forms.TextBox txt_TipoRicetta;
        private System.Windows.Forms.Label lbl_NumeroConfezioni;
        private System.Windows.Forms.NumericUpDown numUpDow_NConfezioni;
        private System.Windows.Forms.Label lbl_TipoRicetta;
        private System.Windows.Forms.Button btn_AddFromDB;
        private System.Windows.Forms.Button btn_RemoveSelItem;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.Button btn_CancelExit;
        private System.Windows.Forms.Label lbl_Barcode;
        private System.Windows.Forms.TextBox txt_AltroPatologia;
        private System.Windows.Forms.Button btn_SaveToServer;
        private System.Windows.Forms.TextBox txt_Zecont;
        private System.Windows.Forms.TextBox txt_EsenzioneDig2;
        private System.Windows.Forms.TextBox txt_EsenzioneDig3;
        private System.Windows.Forms.TextBox txt_CodiceEsenzione2;
        private System.Windows.Forms.TextBox txt_EsenzioneDig4;
        private System.Windows.Forms.TextBox txt_EsenzioneDig5;
        private System.Windows.Forms.ContextMenuStrip mustr_Menu;
        private System.Windows.Forms.ToolStripMenuItem tstr_ModifyDrugsData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tstr_Pest;
        private System.Windows.Forms.ToolStripMenuItem tstr_Farma;
        private System.Windows.Forms.TextBox txt_NotaCUFDig3;
        private System.Windows.Forms.TextBox txt_NotaCUFDig2;
        private System.Windows.Forms.TextBox txt_NotaCUF;
        private System.Windows.Forms.TextBox txt_NotaCUF2Dig3;
        private System.Windows.Forms.TextBox txt_NotaCUF2Dig2;
        private System.Windows.Forms.TextBox txt_NotaCUF2;
        private System.Windows.Forms.Button btn_Inserisci;
        private System.Windows.Forms.PictureBox picbox_Logo;
        private System.Windows.Forms.Button btn_PatientsList;
        private System.Windows.Forms.Button btn_NewLetter;
        private System.Windows.Forms.Button btn_SelectPatient;
        private System.Windows.Forms.ErrorProvider errorProviderList;
        private System.Windows.Forms.Button btn_AddTask;
        private System.Windows.Forms.Label lbl_BirthDate;

        #endregion

        public DrugsRecipeForm()
        {
            if (AppPaths.ExecFolder == null)
            {
                // .Net base file name property: it returns a string containing the assembly file path
                string execFolder = System.Reflection.Assembly.GetExecutingAssembly().Location;
                AppPaths.ExecFolder = execFolder.Remove(execFolder.LastIndexOfAny(new char[] { '\\', '/' }));  // I remove the file name to get its containing folder path
            }
            InitializeComponent();
            dateTime_Create.Value = DateTime.Now.Date;
            if (!RecipePrinter.HasInstalledPrinter())
            {
                btn_Print.Enabled = false;
            }
            // Create the editing controls
            drf = new DrugRecipeFields();
            txt_EditingBox = new TextBox();
            txt_EditingBox.TextChanged += new EventHandler(this.txt_EditingBox_TextChanged);
            txt_EditingBox.Visible = false;
            editingControls = new Control[] { txt_EditingBox, txt_EditingBox };
            this.Controls.AddRange(editingControls);
            // Add event handlers
            lstw_DrugList.DoubleClickActivation = true;
            lstw_DrugList.SubItemClicked += new SubItemEventHandler(this.lstw_DrugList_SubItemClicked);
        }

        #region Events

        /// <summary>
        /// This event is raised when the user clicks the Save button
        /// </summary>
        public event EventHandler SaveButtonPressed
        {
            add { saveButtonPressed += value; }
            remove { saveButtonPressed -= value; }
        }

        /// <summary>
        /// This event is raised when the user asks to look up a patient
        /// </summary>
        public event SelectPatientHandler PatientListButtonPressed
        {
            add { patientListButtonPressed += value; }
            remove { patientListButtonPressed -= value; }
        }

        /// <summary>
        /// This event is raised when the user clicks the New Letter button
        /// </summary>
        public event NewLetterHandler CreateNewLetter
        {
            add { createNewLetter += value; }
            remove { createNewLetter -= value; }
        }

        public event OpenDrugsDBHandler AddDrugClicked
        {
            add { addDrugClicked += value; }
            remove { addDrugClicked -= value; }
        }

        public event CustomDescriptionHandler AddTaskClicked
        {
            add { addTaskClicked += value; }
            remove { addTaskClicked -= value; }
        }

        #endregion

        #region Properties

        public DrugsDatabaseOptions DrugsDatabaseOptions
        {
            get { return ddo; }
            set { ddo = value; }
        }

        public bool PatientsButtonVisible
        {
            get { return btn_PatientsList.Visible; }
            set { btn_PatientsList.Visible = value; }
        }

        /// <summary>
        /// This property gets and sets those fields that should be persistent in the database; the drug and the posology are stored in two separate lists, and the other fields are exposed as their original types (i.e. they are not converted in string)
        /// </summary>
        public DrugRecipeFields Fields
        {
            get
            {
                drf.PatientName = txt_PatientName.Text;
                drf.PatientAddress = txt_PatientAddress.Text;
                drf.PatientCodiceFiscale = getFragmentedStringFromActiveControls(txt_CFDig, 16);
                if (lbl_BirthDate.Tag is DateTime) drf.PatientBirthDate = (DateTime)lbl_BirthDate.Tag;
                drf.Flags[0] = chk_Flags1.Checked;
                drf.Flags[5] = chk_Flags6.Checked;
                drf.Flags[6] = chk_Flags7.Checked;
                drf.Flags[7] = chk_Flags8.Checked;
                drf.Flags[4] = chk_Flags5.Checked;
                drf.Flags[1] = chk_Flags2.Checked;
                drf.Flags[3] = chk_Flags4.Checked;
                drf.Flags[2] = chk_Flags3.Checked;
                drf.CodiceEsenzione = getFragmentedStringFromActiveControls(txt_CodiceEsenzione2, 6);
                drf.SiglaProvinciaCodiceZona = getFragmentedStringFromActiveControls(txt_CodeEsenzione2, 5);
                drf.AltroCodice = getFragmentedStringFromActiveControls(txt_AltroCodice, 8);
                drf.NotaCUF = getFragmentedStringFromActiveControls(txt_NotaCUF, 3);
                drf.NotaCUF2 = getFragmentedStringFromActiveControls(txt_NotaCUF2, 3);
                drf.Altro = txt_Intestazione.Text;
                drf.NumeroConfezioni = (int)numUpDow_NConfezioni.Value;
                drf.TipoRicetta = getFragmentedStringFromActiveControls(txt_TipoRicetta, 2);
                drf.Date = dateTime_Create.Value.Date;
                drf.Intestazione = txt_AltroPatologia.Text;
                // I get the lists values
                drf.DrugLines.Clear();
                drf.PosologyLines.Clear();
                foreach (ListViewItem item in lstw_DrugList.Items)
                {
                    Drug drug = item.Tag as Drug;
                    if (drug != null)
                    {
                        drf.DrugLines.Add(drug);
                    }
                    else
                        drf.DrugLines.Add(item.Text);
                
                    drf.PosologyLines.Add(item.SubItems[1].Text);
                }

                return drf;
            }
            set
            {
                drf = value;
                txt_PatientName.Text = drf.PatientName;
                txt_PatientAddress.Text = drf.PatientAddress;
                displayFragmentedStringOnControls(txt_CFDig, drf.PatientCodiceFiscale, 16);
                lbl_BirthDate.Text = drf.PatientBirthDate.ToShortDateString();
                lbl_BirthDate.Tag = drf.PatientBirthDate;
                chk_Flags1.Checked = drf.Flags[0];
                chk_Flags6.Checked = drf.Flags[5];
                chk_Flags7.Checked = drf.Flags[6];
                chk_Flags8.Checked = drf.Flags[7];
                chk_Flags5.Checked = drf.Flags[4];
                chk_Flags2.Checked = drf.Flags[1];
                chk_Flags4.Checked = drf.Flags[3];
                chk_Flags3.Checked = drf.Flags[2];
                displayFragmentedStringOnControls(txt_CodiceEsenzione2, drf.CodiceEsenzione, 6);
                displayFragmentedStringOnControls(txt_CodeEsenzione2, drf.SiglaProvinciaCodiceZona, 5);
                displayFragmentedStringOnControls(txt_AltroCodice, drf.AltroCodice, 8);
                displayFragmentedStringOnControls(txt_NotaCUF, drf.NotaCUF, 3);
                displayFragmentedStringOnControls(txt_NotaCUF2, drf.NotaCUF2, 3);
                txt_Intestazione.Text = drf.Altro;
                numUpDow_NConfezioni.Value = (decimal)drf.NumeroConfezioni;
                displayFragmentedStringOnControls(txt_TipoRicetta, drf.TipoRicetta, 2);
                dateTime_Create.Value = drf.Date;
                txt_AltroPatologia.Text = drf.Intestazione;
                // I set the list contents
                lstw_DrugList.Items.Clear();
                for (int i = 0; i < drf.DrugLines.Count; i++)
                {
                    ListViewItem item;
                    Drug drug = drf.DrugLines[i] as Drug;
                    if (drug != null)
                    {
                        item = lstw_DrugList.Items.Add(drug.Descrizione);
                        item.Tag = drug;
                    }
                    else
                        item = lstw_DrugList.Items.Add((string)drf.DrugLines[i]);
                    ListViewItem.ListViewSubItem subItem = item.SubItems.Add(drf.PosologyLines[i]);
                }
            }
        }
        public Patient Patient
        {
            get { return pat; }
            set 
            { 
                pat = value;
                txt_PatientName.Text = pat.Surname + StringDecoder.ReadPackedString(975) + pat.Name;
                txt_PatientAddress.Text = pat.Address;
                displayFragmentedStringOnControls(txt_CFDig, pat.TaxIDNumber, 16);
            }
        }

        #endregion

        #region Underlying Logic

        #region Tools

        // Gets the string from the horizontal fragmented textboxes given the first textbox
        private String getFragmentedStringFromActiveControls(TextBox first_tb, int string_maxlen)
        {
            StringBuilder sb = new StringBuilder();

            TextBox currCtrl = first_tb;
            int i = 0;
            while (i < string_maxlen)
            {
                sb = sb.Append(currCtrl.Text);
                if ((currCtrl = (currCtrl.Parent.GetNextControl(currCtrl, true) as TextBox)) == null) break;
                i++;
            }
            return sb.ToString();
        }

        // Displays the string on the fragmented textboxes, starting from the given textbox
        private void displayFragmentedStringOnControls(TextBox first_tb, String str, int string_maxlen)
        {
            StringBuilder sb = new StringBuilder();

            TextBox currCtrl = first_tb;
            int i = 0;
            while(i < string_maxlen)
            {
                if (str != null && str.Length > i)
                    currCtrl.Text = str[i].ToString();
                else
                    currCtrl.Text = "";
                if ((currCtrl = (currCtrl.Parent.GetNextControl(currCtrl, true) as TextBox)) == null) break;
                i++;
            }
        }

        // Moves the keyboard focus horizontally
        private void refocusMemberCursor(TextBox tb, bool next)
        {
            Control nextCtrl;
            if (next && tb == txt_CFDig16)
            {
                nextCtrl = txt_CodiceEsenzione2;
            }
            else if (next && tb == txt_Zecont)
            {
                nextCtrl = txt_CodeEsenzione2;
            }
            else if (next && tb == txt_AltroCodice8)
            {
                nextCtrl = numUpDow_NConfezioni;
            }
            else
                nextCtrl = tb.Parent.GetNextControl(tb, next);

            if (nextCtrl != null)
            {
                nextCtrl.Focus();
                if ((tb = nextCtrl as TextBox) != null)
                    tb.SelectAll();
            }
        }

        private void changeItemNoteCUF(bool first)
        {
            Drug drug = mustr_Menu.Tag as Drug;
            string notaCUF = Drug.GetNotaAIFA3Chars(drug.NotaAIFA);
            if (notaCUF == null)
            {
                notaCUF = Drug.GetNotaAIFA3Chars(drug.NotaAIFA2);
                if (notaCUF == null)
                {
                    displayFragmentedStringOnControls(first ? txt_NotaCUF : txt_NotaCUF2, StringDecoder.ReadPackedString(18999), 3);
                    return;
                }
            }

            if (first)
                displayFragmentedStringOnControls(txt_NotaCUF, notaCUF, 3);
            else
                displayFragmentedStringOnControls(txt_NotaCUF2, notaCUF, 3);
        }

        private void lookupPatient(String cf)
        {
            if (patientListButtonPressed != null)
            {
                selectedPatient = patientListButtonPressed(cf);
                if (selectedPatient != null)
                {
                    txt_PatientName.Text = selectedPatient.Surname + StringDecoder.ReadPackedString(975) + selectedPatient.Name;
             
                    try
                    {
                        txt_PatientAddress.Text = selectedPatient.Address.Replace(StringDecoder.ReadPackedString(19006), StringDecoder.ReadPackedString(19011));
                    }
                    catch { txt_PatientAddress.Text = ""; }

                    try
                    {
                        selectedPatient.TaxIDNumber = selectedPatient.TaxIDNumber.Replace(StringDecoder.ReadPackedString(975), "");
                        displayFragmentedStringOnControls(txt_CFDig, selectedPatient.TaxIDNumber, 16);
                    }
                    catch { displayFragmentedStringOnControls(txt_CFDig, null, 16); }

                    lbl_BirthDate.Text = selectedPatient.BirthDate.ToShortDateString();
                    lbl_BirthDate.Tag = selectedPatient.BirthDate;
                }
            }
        }

        #endregion

        #region Event Handlers

        private bool checkErrorConditionsAndAddItem()
        {
            errorProviderList.Clear();
            if (lstw_DrugList.Items.Count >= 5)
            {
                System.Media.SystemSounds.Asterisk.Play();
                errorProviderList.SetError(lstw_DrugList, StringDecoder.ReadPackedString(19018));
                return false;
            }
            
            return true;
        }
    
        private void addDrugsDBDataByDrugHandle(Drug drug)
        {
            ListViewItem item = lstw_DrugList.Items.Add(drug.Descrizione);
            item.SubItems.Add(StringDecoder.ReadPackedString(19085));
            item.Tag = drug;
        }

        private void tryAddingUnspecifiedPlaceHolderItem()
        {
            tryAddingUnspecifiedPlaceHolderItem(StringDecoder.ReadPackedString(19092), StringDecoder.ReadPackedString(19107));
        }

        private void tryAddingUnspecifiedPlaceHolderItem(string text, string posology)
        {
            if (!checkErrorConditionsAndAddItem()) return;
            ListViewItem item = lstw_DrugList.Items.Add(text);
            ListViewItem.ListViewSubItem subItem = item.SubItems.Add(posology);
            item.Tag = null;
            this.currEditingPosition.Y = item.Index;
            this.currEditingPosition.X = 0;
            lstw_DrugList.StartEditing(editingControls[0], item, 0);
        }

        private void lstw_DrugList_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (editingControls[e.SubItem] == null) return;

            Drug drug = e.Item.Tag as Drug;
            if (drug != null)
            {
                if (e.SubItem == 0) return; //Do not edit first column for Drugs
            }

            this.currEditingPosition.Y = e.Item.Index;
            this.currEditingPosition.X = e.SubItem;
            lstw_DrugList.StartEditing(editingControls[e.SubItem], e.Item, e.SubItem);
            if (e.SubItem == 1) txt_EditingBox.SelectAll();
        }

        private void txt_EditingBox_TextChanged(object sender, EventArgs e)
        {
            String box_text = ((TextBox)sender).Text;

            if (currEditingPosition.X == 0)
            {
                box_text += lstw_DrugList.Items[currEditingPosition.Y].SubItems[1].Text;
            }
            else
            {
                box_text += lstw_DrugList.Items[currEditingPosition.Y].SubItems[0].Text;
            }

            if (!RecipePrinter.IsSingleLine(box_text))
            {
                System.Media.SystemSounds.Asterisk.Play();
                lstw_DrugList.EndEditing(true);
                if (checkErrorConditionsAndAddItem())
                    tryAddingUnspecifiedPlaceHolderItem();
                else
                    lstw_DrugList.Focus();
            }

        }

        private void Control_Changed(object sender, EventArgs e)
        {
        }

        private void txt_CFDig_TextChanged(object sender, EventArgs e)
        {
            barcodeText = StringDecoder.ReadPackedString(9) + getFragmentedStringFromActiveControls(txt_CFDig, 16) + StringDecoder.ReadPackedString(9);
            lbl_Barcode.Invalidate();
        }

        private void txt_EditBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox box = sender as TextBox;
            //Movement
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Back)
                refocusMemberCursor(box, false);
            else if (e.KeyCode == Keys.Right)
                refocusMemberCursor(box, true);

            //Letters
            else if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
            {
                try
                {
                    box.Text = e.KeyCode.ToString();
                    refocusMemberCursor(box, true);
                }
                catch { }
            }

            //Numbers
            else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                try
                {
                    box.Text = ((int)e.KeyCode - (int)Keys.D0).ToString();
                    refocusMemberCursor(box, true);                 
                }
                catch { }
            }
        }

        private void txt_EditingBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        private void chk_Flags1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box.Checked == false)
            {
                box.BackColor = SystemColors.Control;
                box.ForeColor = SystemColors.ControlText;
                box.Image = ImageResources.circle5;
            }
            else
            {
                box.BackColor = Color.Lavender;
                box.ForeColor = Color.Lavender;
                box.Image = ImageResources.circle6;
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            bool bres = RecipePrinter.Print(Fields, true);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_SaveToServer_Click(object sender, EventArgs e)
        {
            if (saveButtonPressed != null)
            {
                saveButtonPressed(this, null);
            }
        }

        private void lstw_DrugList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && lstw_DrugList.SelectedItems.Count > 0)
            {
                Drug drug = lstw_DrugList.SelectedItems[0].Tag as Drug;
                if (drug == null) return;
                mustr_Menu.Tag = drug;
                mustr_Menu.Show(Cursor.Position);
            }
        }

        private void btn_AddFromDB_Click(object sender, EventArgs e)
        {
            if (!checkErrorConditionsAndAddItem()) return;
            if (addDrugClicked != null)
            {
                Drug drug = addDrugClicked();
                if (drug != null)
                    addDrugsDBDataByDrugHandle(drug);
            }
        }

        private void btn_Inserisci_Click(object sender, EventArgs e)
        {
            tryAddingUnspecifiedPlaceHolderItem();
        }

        private void btn_RemoveSelItem_Click(object sender, EventArgs e)
        {
            errorProviderList.Clear();
            if (lstw_DrugList.SelectedItems.Count > 0)
                lstw_DrugList.Items.Remove(lstw_DrugList.SelectedItems[0]);
        }

        private void btn_PatientsList_Click(object sender, EventArgs e)
        {
            lookupPatient("");
        }

        private void btn_SelectPatient_Click(object sender, EventArgs e)
        {
            lookupPatient(txt_PatientName.Text);
        }

        private void lbl_Barcode_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Font drawFont = new System.Drawing.Font(RecipePrinter.BarcodeFonts.Families[0], 22);
                e.Graphics.DrawString(barcodeText, drawFont, System.Drawing.Brushes.Black, 20, 10);
                drawFont.Dispose();
            }
            catch { }
        }

        private void btn_NewLetter_Click(object sender, EventArgs e)
        {
            DateTime bd = new DateTime(1950, 1, 1);
            if (selectedPatient != null)
            {
                bd = selectedPatient.BirthDate;
            }
            else if (lbl_BirthDate.Tag is DateTime)
            {
                bd = (DateTime)lbl_BirthDate.Tag;
            }
            Patient patient = new Patient(0, txt_PatientName.Text, "", bd, DateTime.Now);
            patient.Address = txt_PatientAddress.Text;
            patient.TaxIDNumber = getFragmentedStringFromActiveControls(txt_CFDig, 16);
            String medicine = "";
            foreach (ListViewItem item in lstw_DrugList.Items)
            {
                if (item.Tag != null)
                {
                    Drug drug = (Drug)item.Tag;
                    medicine += drug.Descrizione + StringDecoder.ReadPackedString(18999) + item.SubItems[1].Text + StringDecoder.ReadPackedString(19006);
                }
                else
                {
                    medicine += item.Text + StringDecoder.ReadPackedString(18999) + item.SubItems[1].Text + StringDecoder.ReadPackedString(19006);
                }
            }

            createNewLetter(patient, medicine);
        }

        private void btn_AddTask_Click(object sender, EventArgs e)
        {
            if (addTaskClicked == null) return;
            if (!checkErrorConditionsAndAddItem()) return;
            string taskString = addTaskClicked();
            if (string.IsNullOrEmpty(taskString)) return;
            tryAddingUnspecifiedPlaceHolderItem(taskString, "");
        }

        private void tstr_ModifyDrugsData_Click(object sender, EventArgs e)
        {
            Drug drug = mustr_Menu.Tag as Drug;

            if (drug == null) return;

            DrugForm df = new Brividor.DrugsAndRecipes.DrugForm(drug);

            DialogResult dres = df.ShowDialog();

            df.Dispose();
        }

        private void tstr_Pest_Click(object sender, EventArgs e)
        {
            changeItemNoteCUF(true);
        }

        private void tstr_Farma_Click(object sender, EventArgs e)
        {
            changeItemNoteCUF(false);
        }

        #endregion

        #endregion

    }
}
