/*
 * Lets the user edit, in place, a list of day-of-week price variations for prestations, which is
 * passed in together with the prestations database. The constructor keeps both and draws the list
 * view once; each toolbar action then changes the list and calls Fill to redraw it. Each row's Tag
 * holds its list entry, which is how removal finds what to delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary {
    public partial class DayOfTheWeekPricesManagementDialog : Form {
        /// <summary>
        /// The caller's own list object, so additions and removals made here are visible to the
        /// caller.
        /// </summary>
        List<DayOfTheWeekPrice> list;
        IPrestationsDatabase prestationsDatabase;

        public DayOfTheWeekPricesManagementDialog(List<DayOfTheWeekPrice> list, IPrestationsDatabase prestationsDatabase) {
            InitializeComponent();
            this.list = list;
            this.prestationsDatabase = prestationsDatabase;
            Fill();
        }

        #region Management dialog

        #region toolStrip

        /// <summary>
        /// Asks first for days and variations, then for prestations; cancelling either dialog
        /// leaves the list unchanged.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            DayOfTheWeekDialog d = new DayOfTheWeekDialog();
            if(d.ShowDialog() == DialogResult.Cancel)
            {
                d.Dispose();
                return;
            }
            List<DayOfWeek?> daysOfTheWeeks = d.Selected;
            int priceVariation = d.PercentageChange;
            int doctorFeeVariation = d.DoctorFeeVariation;
            d.Dispose();

            PrestationListDialog prestationListDialog = new PrestationListDialog(null, false);
            prestationListDialog.GetPrestationsDB += delegate {
                return prestationsDatabase;
            };
            prestationListDialog.PrestationList = prestationsDatabase.GetPrestationList(false);
            if(prestationListDialog.ShowDialog() == DialogResult.Cancel)
            {
                prestationListDialog.Dispose();
                return;
            }
            
            // Stays null unless a duplicate turns up; appending to a null string works as
            // appending to an empty one.
            string strDupl = null;
            // Tries every prestation and day pair, so 2 prestations and 3 days give 6 candidates.
            foreach(Prestation p in prestationListDialog.SelectedPrestations)
            {
                foreach(DayOfWeek? dow in daysOfTheWeeks)
                {

                    // A pair already in the list, with the same prestation ID and day, is reported
                    // and skipped rather than added twice.
                    DayOfTheWeekPrice foundedDow = list.Find(dayOfTheWeekPrice =>
                        dayOfTheWeekPrice.PrestationID == p.ID &&
                        dayOfTheWeekPrice.DayOfTheWeek == dow);
                    if(foundedDow != null)
                    {
                        strDupl += string.Format(Strings.PrestationWithDOWAlreadyPresent, p.Name, p.Code, dow.ToString());
                        continue;
                    }
                    // ID 0 marks an entry not yet saved.
                    DayOfTheWeekPrice newDayOfTheWeekPrice = new DayOfTheWeekPrice {
                        ID = 0,
                        DayOfTheWeek = dow,
                        PrestationID = p.ID,
                        PriceVariation = priceVariation,
                        DoctorFeeVariation = doctorFeeVariation,
                        Notes = null
                    };
                    list.Add(newDayOfTheWeekPrice);
                }
            }

            // The message appears only if at least one pair was skipped.
            if(strDupl != null)
            {
                DialogResult res = MessageBox.Show(strDupl);
            }
            Fill();
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            if(lstDowPerct.SelectedItems.Count == 0)
                return;
            // The list view is rebuilt only after this loop, so the selection stays stable while
            // entries are removed.
            for(int i = 0; i < lstDowPerct.SelectedItems.Count; i++)
            {
                DayOfTheWeekPrice dow = (DayOfTheWeekPrice)lstDowPerct.SelectedItems[i].Tag;
                bool removed = list.Remove(dow);
            }
            Fill();
        }

        #endregion toolStrip

        /// <summary>
        /// Clears and redraws all rows in list order, looking up each entry's prestation for its
        /// name column.
        /// </summary>
        private void Fill()
        {
            lstDowPerct.Items.Clear();
            foreach(DayOfTheWeekPrice d in list)
            {
                Prestation p = prestationsDatabase.FindPrestation(d.PrestationID);
                ListViewItem lvi = lstDowPerct.Items.Add(d.DayString);
                lvi.SubItems.Add(p.NameDoctorCodeString);
                lvi.SubItems.Add(d.PriceVariation.ToString(EncodedStringTable.DecodeString(1638)) + Strings.PercentSymbolStringQuoted);
                lvi.SubItems.Add(d.DoctorFeeVariation.ToString(EncodedStringTable.DecodeString(1638)) + Strings.PercentSymbolStringQuoted);
                // tsbRemove_Click reads this Tag to find the entry to remove.
                lvi.Tag = d;
            }
        }

        #endregion Management dialog
    }
}
