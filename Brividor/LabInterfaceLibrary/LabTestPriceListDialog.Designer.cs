using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Brividor.LabDatabaseLibrary;
using Brividor.LabClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using Brividor.VelriTra;

namespace Brividor.LabInterfaceLibrary {
    /// <summary>
    /// Finestra di dialogo in cui gestire i listini personalizzati dei test audiometrici per le ditte
    /// </summary>
    public partial class LabTestPriceListDialog : Form {
        #region Data

        /// <summary>
        /// Il database
        /// </summary>
        LabDatabase labDB;

        /// <summary>
        /// Il test
        /// </summary>
        LabTest labTest;

        /// <summary>
        /// La lista delle aziende attive
        /// </summary>
        List<Client> companies;

        /// <summary>
        /// Elementi in elenco
        /// </summary>
        List<ListViewItem> items = new List<ListViewItem>();

        NumericUpDown priceEditor = new NumericUpDown();

        #endregion

        #region Constructor

        public LabTestPriceListDialog(LabDatabase labDB, LabTest labTest) {
            InitializeComponent();

            // Salvo il database e la prestazione
            this.labDB = labDB;
            this.labTest = labTest;

            // Assegno i parametri di default
            this.testCodeLabel.Text = labTest.NumericCode.ToString();
            this.testCodeStringLabel.Text = labTest.Code;
            this.descriptionLabel.Text = labTest.Description;

            // Carico le informazioni aggiuntive
            this.companies = labDB.ClientSupplier.GetCompanies();

            // Creo l'ImageList
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.ImageSize = new Size(16, 16);
            il.Images.Add(A.Resources.potion_blue);
            il.Images.Add(A.Resources.forbidden);
            this.itemsListView.SmallImageList = il;

            // Inizializzo il numeric up down
            priceEditor.DecimalPlaces = 2;
            priceEditor.Maximum = 10000;
            priceEditor.Minimum = (decimal)0;
            priceEditor.TextAlign = HorizontalAlignment.Right;
            priceEditor.Visible = false;
            this.Controls.Add(priceEditor);

            LoadItems();
        }

        #endregion

        #region Metodi di data

        /// <summary>
        /// Carico gli elementi in elenco
        /// </summary>
        void LoadItems() {
            List<LabTestCompanyPrice> existingPrices = labDB.LoadLabTestCompanyPrices(labTest);

            items = new List<ListViewItem>();
            foreach (Client c in companies) {
                LabTestCompanyPrice foundPrice = existingPrices.Find(lctcp => lctcp.Company.ID == c.ID);

                ListViewItem lvi;
                if (foundPrice != null) {
                    lvi = CreateCustomItem(foundPrice);
                } else {
                    lvi = CreateUncustomItem(c);
                }
                items.Add(lvi);
            }

            itemsListView.Items.Clear();
            itemsListView.Items.AddRange(items.ToArray());
        }

        void SaveItems() {
            List<LabTestCompanyPrice> prices = new List<LabTestCompanyPrice>();
            foreach (ListViewItem lvi in items) {
                if (IsCustomItem(lvi)) {
                    LabTestCompanyPrice cp = lvi.Tag as LabTestCompanyPrice;
                    prices.Add(cp);
                }
            }

            labDB.SaveCompanyPrices(labTest, prices);
        }

        /// <summary>
        /// Crea un elemento "esente"
        /// </summary>
        ListViewItem CreateUncustomItem(Client c) {
            ListViewItem lvi = new ListViewItem() {
                ImageIndex = 1
            };
            lvi.ForeColor = Color.LightGray;

            lvi.Text = c.FullName;
            lvi.Tag = c;

            lvi.SubItems.Add(labTest.DefaultPrivatePriceString);
            lvi.SubItems.Add(CultureUtilities.Pr(1));
            lvi.SubItems.Add(CultureUtilities.Pr(1));
            lvi.SubItems.Add(CultureUtilities.Pr(1));

            return lvi;
        }

        /// <summary>
        /// Crea un elemento "custom"
        /// </summary>
        ListViewItem CreateCustomItem(LabTestCompanyPrice lctp) {
            ListViewItem lvi = new ListViewItem() {
                ImageIndex = 0
            };
            lvi.Text = lctp.Company.FullName;
            lvi.Tag = lctp;

            lvi.SubItems.Add(lctp.LabTest.DefaultPrivatePriceString);
            lvi.SubItems.Add(lctp.PriceString);
            lvi.SubItems.Add(lctp.PriceDifferenceString);
            lvi.SubItems.Add(lctp.PriceDifferencePercentageString);

            return lvi;
        }

        /// <summary>
        /// Attiva/disattiva esenzione
        /// </summary>
        void ToggleEnabled() {
            // Se uno degli elementi è esente, vado in modalità "Abilitare"; altrimenti vado in
            // modalità "Disabilitare"
            bool enable = false;
            foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                if (!IsCustomItem(lvi)) {
                    enable = true;
                    break;
                }
            }
            foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                if (enable) {
                    SetEnabled(lvi);
                } else {
                    SetDisabled(lvi);
                }
            }
        }

        /// <summary>
        /// Attiva/disattiva
        /// </summary>
        bool ToggleEnabled(ListViewItem lvi) {
            if (lvi.Tag is Client) {
                this.SetEnabled(lvi);
                return true;
            }
            if (lvi.Tag is LabTestCompanyPrice) {
                SetDisabled(lvi);
                return false;
            }

            throw new Exception(A.Resources.ToggleEnabledItemNotFound);
        }

        /// <summary>
        /// Disabilita un elemento della lista
        /// </summary>
        void SetDisabled(ListViewItem lvi) {
            if (!IsCustomItem(lvi)) {
                return;
            }

            LabTestCompanyPrice lctp = lvi.Tag as LabTestCompanyPrice;

            lvi.ImageIndex = 1;
            lvi.ForeColor = Color.LightGray;

            lvi.Tag = lctp.Company;
            lvi.SubItems[2].Text = lvi.SubItems[3].Text = lvi.SubItems[4].Text = CultureUtilities.Pr(1);
        }

        /// <summary>
        /// Attiva un elemento della lista
        /// </summary>
        void SetEnabled(ListViewItem lvi) {
            if (IsCustomItem(lvi)) {
                return;
            }

            // Creo l'entità col prezzo di default
            Client c = lvi.Tag as Client;

            lvi.ImageIndex = 0;
            lvi.ForeColor = Color.Black;

            LabTestCompanyPrice lctp = new LabTestCompanyPrice();
            lctp.LabTest = labTest;
            lctp.Company = c;
            lctp.Price = labTest.DefaultPrivatePrice;
            lctp.VAT = labTest.DefaultPrivateVAT;
            lvi.Tag = lctp;

            SetAttributes(lvi, lctp);
        }

        /// <summary>
        /// Imposta gli attributi secondo lctp
        /// </summary>
        static void SetAttributes(ListViewItem lvi, LabTestCompanyPrice lctp) {
            lvi.SubItems[2].Text = lctp.PriceString;
            lvi.SubItems[3].Text = lctp.PriceDifferenceString;
            lvi.SubItems[4].Text = lctp.PriceDifferencePercentageString;
        }

        /// <summary>
        /// Imposta il prezzo della riga al prezzo di default
        /// </summary>
        void ResetPrice(ListViewItem lvi) {
            if (lvi.Tag is Client) {
                return;
            }

            LabTestCompanyPrice lctp = lvi.Tag as LabTestCompanyPrice;
            lctp.ResetPriceToDefault();
            SetAttributes(lvi, lctp);
        }

        /// <summary>
        /// Imposta il prezzo secondo un determinato sconto percentuale
        /// </summary>
        /// <param name="lvi">Elemento lista</param>
        /// <param name="percentage">Sconto percentuale</param>
        void SetPercentage(ListViewItem lvi, float percentage) {
            if (!IsCustomItem(lvi)) {
                return;
            }

            LabTestCompanyPrice lctp = lvi.Tag as LabTestCompanyPrice;
            lctp.SetPercentageOfDefaultPrice(percentage);
            SetAttributes(lvi, lctp);
        }

        /// <summary>
        /// Imposta il prezzo secondo uno sconto percentuale custom
        /// </summary>
        void SetCustomDescountPercentage() {
            SimpleNumericInputDialog dialog = new SimpleNumericInputDialog(A.Resources.CustomPercentage,
                A.Resources.ImpostareUnValorePercentualeDISCONTODaApplicareSulPrezzoAlPrivato, (decimal)0, 100, 2);

            if (dialog.ShowDialog() == DialogResult.OK) {
                float percentage = ((float)dialog.NumericInput) * -1;
                foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                    SetPercentage(lvi, percentage);
                }
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Imposta il prezzo secondo un aumento percentuale custom
        /// </summary>
        void SetCustomAdditionPercentage() {
            SimpleNumericInputDialog dialog = new SimpleNumericInputDialog(A.Resources.CustomPercentage,
                A.Resources.ImpostareUnValorePercentualeDIAUMENTODaApplicareSulPrezzoAlPrivato, (decimal)0, 100, 2);

            if (dialog.ShowDialog() == DialogResult.OK) {
                float percentage = (float)dialog.NumericInput;
                foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                    SetPercentage(lvi, percentage);
                }
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Controlla se un elemento è "custom"
        /// </summary>
        bool IsCustomItem(ListViewItem lvi) {
            return lvi.Tag is LabTestCompanyPrice;
        }

        #endregion

        #region Event handlers

        private void toggleEnabledToolStripButton_Click(object sender, EventArgs e) {
            ToggleEnabled();
        }

        private void resetToDefaultToolStripButton_Click(object sender, EventArgs e) {
            foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                ResetPrice(lvi);
            }
        }

        private void itemsListView_SelectedIndexChanged(object sender, EventArgs e) {
            bool sync = itemsListView.SelectedIndices.Count > 0;

            toggleEnabledToolStripButton.Enabled = resetToDefaultToolStripButton.Enabled = percentageToolStripDropDownButton.Enabled = sync;
        }

        private void itemsListView_SubItemClicked(object sender, SubItemEventArgs e) {
            if (e.Item.Tag is LabTestCompanyPrice && e.SubItem == 2) {
                itemsListView.StartEditing(priceEditor, e.Item, e.SubItem);
            }
        }

        private void itemsListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e) {
            // Imposto il prezzo
            if (e.Item.Tag is LabTestCompanyPrice) {
                float newPrice = float.Parse(e.DisplayText);
                LabTestCompanyPrice lctp = e.Item.Tag as LabTestCompanyPrice;
                lctp.Price = newPrice;
                SetAttributes(e.Item, lctp);
            }
        }

        private void LabTestPriceListDialog_FormClosing(object sender, FormClosingEventArgs e) {
            SaveItems();
        }

        private void percentageToolStripMenuItem_Click(object sender, EventArgs e) {
            int percentage = int.Parse((sender as ToolStripMenuItem).Tag as string);
            foreach (ListViewItem lvi in itemsListView.SelectedItems) {
                SetPercentage(lvi, (float)percentage);
            }
        }

        private void customToolStripMenuItem_Click(object sender, EventArgs e) {
            SetCustomDescountPercentage();
        }

        private void customToolStripMenuItem1_Click(object sender, EventArgs e) {
            SetCustomAdditionPercentage();
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e) {
            string txt = filterTextBox.Text.ToUpper();

            foreach (ListViewItem lvi in items) {
                bool match;
                if (txt == "") {
                    match = true;
                } else {
                    match = lvi.Text.ToUpper().Contains(txt);
                }

                if (match) {
                    if (!itemsListView.Items.Contains(lvi)) {
                        itemsListView.Items.Add(lvi);
                    }
                } else {
                    if (itemsListView.Items.Contains(lvi)) {
                        itemsListView.Items.Remove(lvi);
                    }
                }
            }
            itemsListView.Sort();
        }

        #endregion
    }
}
