/*
 * Shows billing figures for a month, quarter or year picked in two combo boxes, and lets the user
 * print them as an image or open them as formatted text. InitializeDatabase must run first: it
 * stores the data source and fills the year list, and any selection change before then throws.
 * Each change of either combo runs updateData, which loads the period's bills. It groups their
 * line amounts by description and by code, then fills the summary text boxes and both list views.
 * The two print paths read only those controls, not the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using BillPrinting;
using Brividor.ImageToolsLibrary;
using Brividor.Prestations;
using Brividor.RichEditorControls;
using Brividor.ExtendedElleliaControls;
using Brividor.DorriVio;

namespace Brividor.Billing.BillingControlLibrary
{
	/// <summary>
	/// User control for the integrated billing system
	/// </summary>
	public class BillingRecapControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Data source set by InitializeDatabase; updateData throws while it is still null.
		/// </summary>
		private IBillingRecapDatabase _recapDB;
		/// <summary>
		/// Kept from InitializeDatabase; nothing else in this class reads it.
		/// </summary>
		private BillingControl _billingControl;
		/// <summary>
		/// Layout widths in characters for the text recap. printText sets all four before it calls
		/// InsertItemIntoBuilder, which reads them and is valid only after that.
		/// </summary>
		int charLength;
		int minPrice;
		int minHits;
		int maxItem;

		#region Component Designer generated variables
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox _monthCombo;
		private System.Windows.Forms.ComboBox _yearCombo;
		private System.Windows.Forms.ListView _articlesListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader totalComptageColumnHeader;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox _TAATextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox _CATextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox _totalMoyenTVATextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox _totalMoyenArticleTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox _nbDossierTextBox;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox _CAFacturesToutSaufTVATextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox _totalTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox _TCATextBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox _TTCTextBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ListView _folderListView;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Button _printButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button _copyButton;
		private System.Windows.Forms.CheckBox _imageItemCheckBox;
		private System.Windows.Forms.CheckBox _imageCodeCheckBox;
		private System.Windows.Forms.CheckBox _paperItemCheckbox;
		#endregion

        public BillingRecapControl()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
            // With no printer installed, both output buttons stay disabled for the life of the
            // control.
            if (!BillPrinter.HasInstalledPrinters())
            {
                _printButton.Enabled = _copyButton.Enabled = false;
            }
            //set the amount labels to local currency symbol
            try
            {
                // Swaps a placeholder taken from the resource strings for the local currency
                // symbol in two labels. Any failure keeps the designer text unchanged.
                this.label10.Text = label10.Text.Replace(ResourceStrings.GetString(13122), Prestation.CurrencySymbol);
                this.label7.Text = label7.Text.Replace(ResourceStrings.GetString(13122), Prestation.CurrencySymbol);
            }
            catch { }
        }

        /// <summary>
        /// Set the year selected value
        /// </summary>
		public int SelectedYear
		{
			// Needs a value that InitializeDatabase put in the list as a boxed int. Changing the
			// selection raises SelectedIndexChanged and so reloads the data.
			set
			{
				this._yearCombo.SelectedItem=value;
			}
		}

        /// <summary>
        /// Set the month selected value
        /// </summary>
        public int SelectedMonth
        {
            set
            {
                // Takes a 1-based value. 1 to 12 pick a month, and 13 to 17 reach indexes 12 to
                // 16, which updateData treats as the four quarters and the whole year.
                this._monthCombo.SelectedIndex = value-1;
            }
        }

        /// <summary>
        /// Initialize the billing recap, requires a database object to retrieve data
        /// </summary>
        /// <param name="recapDB"></param>
        /// <param name="billingControl"></param>
        /// <returns></returns>
		public Boolean InitializeDatabase(IBillingRecapDatabase recapDB, BillingControl billingControl)
		{
			// Both references are stored before the query, so they stay set even when this method
			// returns false.
			_recapDB = recapDB;
            _billingControl = billingControl;
			this._yearCombo.Items.Clear();
            int[] minMaxBillingYear;
            try
            {
                // Returns two values: the lowest year with bills, then the highest.
                minMaxBillingYear = recapDB.GetMinMaxBillingYear();
            }
            catch (DbException e)
            {
                // A database error is shown to the user instead of being thrown. The year list
                // then stays empty.
                MessageBox.Show(ResourceStrings.GetString(10547) + e.Message, ResourceStrings.GetString(10578));
                return false;
            }
            // Adds every year from min to max inclusive, as boxed ints so updateData can cast
            // SelectedItem back to int. For example, {2019, 2021} gives 2019, 2020 and 2021.
            for (int i=minMaxBillingYear[0];i<=minMaxBillingYear[1];i++)
                _yearCombo.Items.Add((int)i);
            return true;
        }

        /// <summary>
        /// Reload all bills from the database
        /// </summary>
        private void updateData()
        {
            // Guards against a selection change before InitializeDatabase.
            if (_recapDB == null)
            {
                throw new Exception(ResourceStrings.GetString(10639));
            }
            int year;
            // The cast fails when no year is selected or the item is not a boxed int, and then
            // nothing is reloaded.
            try { year = (int)_yearCombo.SelectedItem; }
            catch { return; }
            // Indexes 0 to 11 are months, 12 to 15 are quarters and 16 is the whole year. -1 means
            // nothing is selected.
            int month = _monthCombo.SelectedIndex;
            if (month == -1 || year == 0)
            {
                return;
            }
            DateTime startPeriod, endPeriod;
            switch (month)
            {
                // Each quarter ends on the first day of the next quarter. For the fourth quarter
                // that day falls in the next year.
                case 12:    //trimestre 1
                    startPeriod = new DateTime(year, 1, 1);
                    endPeriod = new DateTime(year, 4, 1);
                    break;
                case 13:    //trimestre 2
                    startPeriod = new DateTime(year, 4, 1);
                    endPeriod = new DateTime(year, 7, 1);
                    break;
                case 14: //trimestre3
                    startPeriod = new DateTime(year, 7, 1);
                    endPeriod = new DateTime(year, 10, 1);
                    break;
                case 15: //trimestre4
                    startPeriod = new DateTime(year, 10, 1);
                    endPeriod = new DateTime(year + 1, 1, 1);
                    break;
                case 16: //année
                    startPeriod = new DateTime(year, 1, 1);
                    endPeriod = new DateTime(year+1, 1, 1);
                    break;
                default:
                    if (month >= 0 && month < 12)
                    {
                        // Month index 1 in 2021 gives 1 February 2021 to 28 February 2021. The end
                        // date is the last day of the month, obtained by adding a month and taking
                        // back one day.
                        startPeriod = new DateTime(year, 1 + month, 1);
                        endPeriod = startPeriod.AddMonths(1).AddDays(-1);
                    }
                    else return;
                    break;
            }
            updateData(startPeriod, endPeriod);
        }

		/// <summary>
        /// Reload all bills from the database, using specific period
        /// </summary>
        /// <param name="startPeriod"></param>
        /// <param name="endPeriod"></param>
        private void updateData(DateTime startPeriod, DateTime endPeriod)
        {
            // totalArticles sums line amounts and totalFolder sums bill FinalTotal. totalFolders
            // is the bill count from a separate query, not the size of the bill list.
            double totalArticles=0, totalFolder=0;
            int totalFolders = 0, TCA=0,nbItems=0;
            // Two parallel dictionary pairs: summed amount and line count, one pair keyed by
            // normalised description and one by normalised code. Every key is added with a count
            // of 1, so later divisions by the count never divide by zero.
            Dictionary<string, double> itemSumPercent = new Dictionary<string, double>();
            Dictionary<string, int> itemArticles = new Dictionary<string, int>();
            Dictionary<string, double> codeSumPercent = new Dictionary<string, double>();
            Dictionary<string, int> codeArticles = new Dictionary<string, int>();
            List<BillItem> allItems = new List<BillItem>();
            
            List<Bill> bills=null;
			try
			{
                // Both queries use the same period. A failure in either one shows a message and
                // leaves every display unchanged.
                bills = _recapDB.GetBillsForRecap(startPeriod, endPeriod);
                totalFolders = _recapDB.GetBillCount(startPeriod, endPeriod);
            }
			catch (DbException e)
			{
                MessageBox.Show(ResourceStrings.GetString(10684) + e.Message, ResourceStrings.GetString(10713));
                return;
			}
            foreach (Bill bill in bills)
            {
                foreach (BillItem item in bill.Items)
                {
                    // Refund lines are negated in place on the loaded BillItem objects, so they
                    // reduce every total and group sum below.
                    if (bill.Type == BillType.Refund)
                        item.Amount *= -1;
                    #region discrimination par items
                    // Null text becomes empty. Descriptions are trimmed and lowercased and codes
                    // are trimmed and uppercased, so " Repair" and "repair" share one row.
                    if (item.Description == null)
                        item.Description = "";
                    string itemName = item.Description.Trim().ToLower();
                    if (item.Code == null)
                        item.Code = "";
                    string codeName = item.Code.Trim().ToUpper();
                    if (itemSumPercent.ContainsKey(itemName))
                    {   //item trouvé
                        itemSumPercent[itemName] += item.Amount;
                        itemArticles[itemName]++;
                    }
                    else
                    {   //item non trouvé => ajout à la liste
                        itemSumPercent.Add(itemName, item.Amount);
                        itemArticles.Add(itemName, 1);
                    }
                    #endregion
                    #region discrimination par codes
                    if (codeSumPercent.ContainsKey(codeName))
                    {   //code trouvé
                        codeSumPercent[codeName] += item.Amount;
                        codeArticles[codeName]++;
                    }
                    else
                    {   //code non trouvé => ajout à la liste
                        codeSumPercent.Add(codeName, item.Amount);
                        codeArticles.Add(codeName, 1);
                    }
                    #endregion
                    totalArticles += item.Amount;
                }
                totalFolder += bill.FinalTotal;
                // allItems is used only for its count of lines across all bills.
                allItems.AddRange(bill.Items.ToArray());
            }
            nbItems = allItems.Count;
            _TTCTextBox.Text = nbItems.ToString();  
			double itemMeanPrice;
			if(nbItems>0)
                itemMeanPrice = (double)(totalArticles / nbItems);
            else
                itemMeanPrice = 0;
            _TCATextBox.Text = itemMeanPrice.ToString(ResourceStrings.GetString(10782));
			double codeMeanPrice;
			TCA=codeSumPercent.Keys.Count;
			if(TCA>0)
                codeMeanPrice = (double)(totalArticles / TCA);
            else
                codeMeanPrice = 0;
			_totalMoyenArticleTextBox.Text=TCA.ToString();
            _totalMoyenTVATextBox.Text = codeMeanPrice.ToString(ResourceStrings.GetString(10782));
			_totalTextBox.Text = totalFolders.ToString();
            _CAFacturesToutSaufTVATextBox.Text = totalArticles.ToString(ResourceStrings.GetString(10782));
			double totalFolderPrice;
			// Mean line total per bill, based on the separate bill count. Zero bills give 0 rather
			// than a division by zero.
			if(totalFolders>0)
                totalFolderPrice = (double)(totalArticles / totalFolders);
            else
                totalFolderPrice = 0;
            _nbDossierTextBox.Text = totalFolderPrice.ToString(ResourceStrings.GetString(10782));
			_CATextBox.Text = totalFolder.ToString(ResourceStrings.GetString(10782));
			double finalPrice;
			// Mean FinalTotal per bill, again 0 when the period has no bills.
			if(totalFolders>0)
                finalPrice = (double)(totalFolder / totalFolders);
            else
                finalPrice = 0;
            _TAATextBox.Text = finalPrice.ToString(ResourceStrings.GetString(10782));
			//recuperation des infos a inserer pour les codes
			this._folderListView.Items.Clear();
			nbItems = allItems.Count;
			foreach(KeyValuePair<string,int> pair in codeArticles)
			{
				// Each code row has four sub-items: summed amount, share of totalArticles in
				// percent, line count and mean per line. With the example data, code A gives 30,
				// 50, 2 and 15.
				ListViewItem it = new ListViewItem(pair.Key);
				double codeTotal = codeSumPercent[pair.Key];
				it.SubItems.Add(codeTotal.ToString(ResourceStrings.GetString(10782)));
				double totalPourCent = 0;
				// When the amounts sum to zero, for example when refunds cancel sales, every share
				// shows 0 instead of dividing by zero.
				if(totalArticles!=0)
					totalPourCent=(codeTotal*100)/totalArticles;
				it.SubItems.Add(totalPourCent.ToString(ResourceStrings.GetString(10782)));
				int totalTarif=pair.Value;
				it.SubItems.Add(totalTarif.ToString());
				it.SubItems.Add((codeTotal / totalTarif).ToString(ResourceStrings.GetString(10782)));
				this._folderListView.Items.Add(it);
			}
			//récuperation des infos pour les lignes
			//les infos sont stockées dans les dictionnaires
			this._articlesListView.Items.Clear();
			#region préparation des colonnes
            // Same four sub-items as the code rows, keyed by the normalised description.
            foreach (KeyValuePair<string, int> pair in itemArticles)
			{
				ListViewItem it = new ListViewItem(pair.Key);
				double itemTotal = itemSumPercent[pair.Key];
                it.SubItems.Add(itemTotal.ToString(ResourceStrings.GetString(10782)));
				double totalPourCent = 0;
				if(totalArticles!=0)
					totalPourCent=(itemTotal*100)/totalArticles;
                it.SubItems.Add(totalPourCent.ToString(ResourceStrings.GetString(10782)));
				int totalTarif=pair.Value;
				it.SubItems.Add(totalTarif.ToString());
                it.SubItems.Add((itemTotal / totalTarif).ToString(ResourceStrings.GetString(10782)));
				this._articlesListView.Items.Add(it);
			}

			#endregion
        }
		/// <summary>
		/// retourne le nom de la période sélectionnée
		/// </summary>
		/// <returns></returns>
		private string GetPeriodName()
		{
			try
			{
				// The month text, a separator string from the resources and the year. If no year
				// is selected, the int cast throws and the name is empty.
				return 	((string)_monthCombo.SelectedItem) + ResourceStrings.GetString(2387)+((int)_yearCombo.SelectedItem).ToString();
			}
			catch
			{
				return string.Empty;
			}		
		}
		/// <summary>
		/// imprime le graphe
		/// </summary>
		private void printImage()
		{
            // The default printer's paper width value is used directly as the bitmap width in
            // pixels. The tables are drawn at 75% of it.
            PageSettings pages = new PageSettings();
			//recuperation de la longueur de la ligne de l'imprimante en pixel
			int printLen=	pages.PrinterSettings.DefaultPageSettings.PaperSize.Width;
			//print only 75% of the page
			int imageWidth=(int)(printLen*0.75);

			//calcule les dimensions des 2 cadres
			int listViewWidth = (int)(imageWidth*(_folderListView.Width/(double)this._articlesListView.Width));
			Image codeImage=null, itemImage=null;
            ListViewImage codeLVI = null, itemLVI = null;
			Bitmap img=null;
			int itemImageHeight=0,codeImageHeight=0;
			//defini qui affichées ou non
            if (!_paperItemCheckbox.Checked && !this._imageCodeCheckBox.Checked && !this._imageItemCheckBox.Checked)
                return;
			string periodName =GetPeriodName();

			// _paperItemCheckbox controls the description table, _imageCodeCheckBox the code table
			// and _imageItemCheckBox the summary text. With none checked, the method returns
			// before building anything.
			if(_paperItemCheckbox.Checked)
			{
				//récupère les images
				itemLVI=new ListViewImage(BillingStrings.ItemRecapString,_articlesListView,imageWidth);
				itemImage = itemLVI.Image;
				// Adds a 20-pixel gap below each table image.
				itemImageHeight=itemLVI.ImageHeight+20;
			}
			if(_imageCodeCheckBox.Checked)
			{
				codeLVI=new ListViewImage(BillingStrings.CodeRecapString,_folderListView,listViewWidth );
				codeImage =codeLVI.Image;
				codeImageHeight= codeLVI.ImageHeight+20;
			}
            //calcule la hauteur de l'impression finale
            if (codeImageHeight + itemImageHeight > 300)
				img =new Bitmap(printLen,itemImageHeight+codeImageHeight);
            else
                img = new Bitmap(printLen, 300);

			Graphics g = Graphics.FromImage(img);
			//idée: dessiner l éentete de la page, sur la droite
			//puis chacune des images à la suite
            int posy = 0;
			// The code table is drawn at the top and the description table below it.
			if(codeImage!=null)
			{
				g.DrawImageUnscaled(codeImage,0,posy);
				posy+=codeImageHeight;
			}
			if(itemImage!=null)
			{
				g.DrawImageUnscaled(itemImage,0,posy);
				posy+=itemImageHeight;
			}
            if (_imageItemCheckBox.Checked)
			{
				//définition des Font
				StringFormat rightTop = new StringFormat();
                rightTop.LineAlignment = StringAlignment.Center;
                rightTop.Alignment = StringAlignment.Far;
                // The summary is drawn right-aligned in 20-high bands starting at y = 0, whatever
                // posy is. The period title goes in the first band, the figures start 40 lower,
                // and each later line sits 20 below the last.
                Rectangle r = new Rectangle(0, 0, printLen, 20);
                Font periodFont = new Font(ResourceStrings.GetString(10791), 12, FontStyle.Underline | FontStyle.Bold);
				//impression de la période
				g.DrawString(periodName,periodFont,Brushes.Black,r,rightTop);
                r.Offset(0, 40);
				//		impression du tableau récapitulatif utile
                periodFont.Dispose();
                periodFont = new Font(ResourceStrings.GetString(10791), 12);
				g.DrawString(label11.Text+ResourceStrings.GetString(951)+_TTCTextBox.Text,periodFont,Brushes.Black,r,rightTop);
                r.Offset(0, 20);
                g.DrawString(label10.Text + ResourceStrings.GetString(951) + _TCATextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label8.Text + ResourceStrings.GetString(951) + _totalMoyenArticleTextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label7.Text + ResourceStrings.GetString(951) + _totalMoyenTVATextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label5.Text + ResourceStrings.GetString(951) + _totalTextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label9.Text + ResourceStrings.GetString(951) + _CAFacturesToutSaufTVATextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label13.Text + ResourceStrings.GetString(951) + _nbDossierTextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label4.Text + ResourceStrings.GetString(951) + _CATextBox.Text, periodFont, Brushes.Black, r, rightTop);
                r.Offset(0, 20);
                g.DrawString(label6.Text + ResourceStrings.GetString(951) + _TAATextBox.Text, periodFont, Brushes.Black, r, rightTop);
                periodFont.Dispose();
			}
			// The print dialog is modal. The bitmap and table images are disposed only after it
			// closes.
			ImagePrinter imp =new ImagePrinter(img,periodName);
			imp.ShowDialog();
			imp.Dispose();
			img.Dispose();
			if(codeLVI != null)
				codeLVI.Dispose();
			if(itemLVI != null)
				itemLVI.Dispose();
		}

		/// <summary>
		/// prints the recap as rich text file
		/// </summary>
		private void printText()
		{
			string periodName=GetPeriodName();

			
			StringBuilder b=new StringBuilder();
			Font LabelFont=new Font(ResourceStrings.GetString(10832),10);
			Font text=new Font(ResourceStrings.GetString(10855),12.0F);
			Font UnderlineFont=new Font(ResourceStrings.GetString(10832),10,FontStyle.Underline  |FontStyle.Bold);
			Font titleFont = new Font(ResourceStrings.GetString(10791), 16, FontStyle.Underline|FontStyle.Bold);
			RichEditorForm editor = new RichEditorForm(periodName);
			editor.EditorFont= LabelFont;
			//calcule les espacements
			this.charLength=70;
			this.minPrice=10;
			this.minHits=6;
			this.maxItem=this.charLength-this.minPrice-this.minHits-2;
			//prints the period
			b=b.AppendLine(periodName);
			// Each block goes into the editor with its own font: title, summary, table headers,
			// table rows.
			editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(),titleFont);
			b=new StringBuilder();
			// The summary lines use one format string from the resources, taking a label and its
			// value. The block is appended even when empty.
			if(_imageItemCheckBox.Checked)
			{ 
				b=b.AppendLine(); 
				b=b.AppendFormat(ResourceStrings.GetString(10870),label11.Text,_TTCTextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label10.Text,_TCATextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label8.Text,_totalMoyenArticleTextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label7.Text,_totalMoyenTVATextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label5.Text,_totalTextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label13.Text,_nbDossierTextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label9.Text,_CAFacturesToutSaufTVATextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label6.Text,_TAATextBox.Text);
				b=b.AppendFormat(ResourceStrings.GetString(10870),label4.Text,_CATextBox.Text);
			}
            editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(), text);
			if(_paperItemCheckbox.Checked)
			{
				b=new StringBuilder();
				b=b.AppendLine();
				b=b.AppendLine();
				// The header is 52 + 11 + 7 = 70 characters: the name padded on the right, the
				// other two padded on the left.
				b=b.Append(this._articlesListView.Columns[0].Text.PadRight(maxItem));
				b=b.Append(this._articlesListView.Columns[1].Text.PadLeft(this.minPrice+1));
				b=b.Append(this._articlesListView.Columns[2].Text.PadLeft(this.minHits+1));
				b=b.AppendLine();
				b=b.AppendLine();
				editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(),UnderlineFont);
				b=new StringBuilder();
				foreach(ListViewItem item in _articlesListView.Items)
				{
					// Writes only the name, amount and share of each row, not the count or the
					// mean.
					b=InsertItemIntoBuilder(b,item);
				}
				editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(),LabelFont);
			}
			if(_imageCodeCheckBox.Checked)
			{
				b=new StringBuilder();
				b=b.AppendLine();
				b=b.AppendLine();
				b=b.Append(this._folderListView.Columns[0].Text.PadRight(maxItem));
				b=b.Append(this._folderListView.Columns[1].Text.PadLeft(this.minPrice+1));
				b=b.Append(this._folderListView.Columns[2].Text.PadLeft(this.minHits+1));
				b=b.AppendLine();
				b=b.AppendLine();
				editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(),UnderlineFont);
				b=new StringBuilder();
				foreach(ListViewItem item in _folderListView.Items)
				{
					b=InsertItemIntoBuilder(b,item);
				}
				editor.EditorControl.AdvRichEditComponent.AppendTextAsRtf(b.ToString(),LabelFont);
			}
			// Modal. The editor and all four fonts are disposed after it closes.
			editor.ShowDialog();
			editor.Dispose();
			LabelFont.Dispose();
			UnderlineFont.Dispose();
			text.Dispose();
			titleFont.Dispose();
		}
		/// <summary>
		/// insère un item de la liste view dans le stringbuilder de façon à être lisible
		/// </summary>
		/// <param name="b">source</param>
		/// <param name="item">item a inserer</param>
		/// <returns></returns>
		private StringBuilder InsertItemIntoBuilder(StringBuilder b,ListViewItem item)
		{
			//recupère les parties de l'item
			string item1,item2,item3;
			// Reads the first three columns: name, amount and percent share.
			item1=item.Text;
			item2=item.SubItems[1].Text;
			item3=item.SubItems[2].Text;
			int sub1,sub2,sub3,k,l,m;
			sub1=item1.Length;
			sub2=item2.Length;
			sub3=item3.Length;
			// Names longer than 50 characters are cut to 50.
			if(sub1>this.charLength-20)
				sub1=this.charLength-20;
			// Dots fill the room left by the name and the amount, and spaces fill the room left by
			// the percent. "repair", "120.00" and "25.00" give 46 + 4 = 50 dots and 6 - 5 + 1 = 2
			// spaces.
			k=this.maxItem-sub1;
			l=this.minPrice-sub2;
			m=this.minHits-sub3;
			//créé la source avec les bonnes longueurs
			try
			{
				b=b.Append(item1,0,sub1);
				// A negative count makes StringBuilder throw. That happens when the amount is
				// longer than 10 plus the name's free room, or the percent is longer than 7
				// characters.
				b=b.Append('.',k+l);
				b=b.Append(": ");
				b=b.Append(item2);
				b=b.Append(' ',m+1);
			}
			catch
			{
				// After the error message, the partly built line is kept, and the percent and line
				// break are still added.
				DialogResult result=MessageBox.Show(ResourceStrings.GetString(10891));
			}
			b=b.AppendLine(item3);
			return b;
		}
	
		private void comboBoxChanged(object sender, System.EventArgs e)
		{
            // Both combos share this handler, so changing either month or year reloads the recap.
            updateData();
		}

		private void _printButton_Click(object sender, System.EventArgs e)
		{
			this.printImage();
		}

		private void _copyButton_Click(object sender, System.EventArgs e)
		{
			this.printText();
		}

		#region Component Designer generated code
		/// <summary>
        /// Libération des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose, not from a
			// finaliser.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}
	
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingRecapControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._monthCombo = new System.Windows.Forms.ComboBox();
            this._yearCombo = new System.Windows.Forms.ComboBox();
            this._articlesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.totalComptageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._TAATextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._CATextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._totalMoyenTVATextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._totalMoyenArticleTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._nbDossierTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this._CAFacturesToutSaufTVATextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._totalTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._TCATextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._TTCTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._folderListView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this._printButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._copyButton = new System.Windows.Forms.Button();
            this._imageItemCheckBox = new System.Windows.Forms.CheckBox();
            this._imageCodeCheckBox = new System.Windows.Forms.CheckBox();
            this._paperItemCheckbox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._monthCombo);
            this.groupBox1.Controls.Add(this._yearCombo);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _monthCombo
            // 
            resources.ApplyResources(this._monthCombo, "_monthCombo");
            this._monthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._monthCombo.FormattingEnabled = true;
            this._monthCombo.Items.AddRange(new object[] {
            resources.GetString("_monthCombo.Items"),
            resources.GetString("_monthCombo.Items1"),
            resources.GetString("_monthCombo.Items2"),
            resources.GetString("_monthCombo.Items3"),
            resources.GetString("_monthCombo.Items4"),
            resources.GetString("_monthCombo.Items5"),
            resources.GetString("_monthCombo.Items6"),
            resources.GetString("_monthCombo.Items7"),
            resources.GetString("_monthCombo.Items8"),
            resources.GetString("_monthCombo.Items9"),
            resources.GetString("_monthCombo.Items10"),
            resources.GetString("_monthCombo.Items11"),
            resources.GetString("_monthCombo.Items12"),
            resources.GetString("_monthCombo.Items13"),
            resources.GetString("_monthCombo.Items14"),
            resources.GetString("_monthCombo.Items15"),
            resources.GetString("_monthCombo.Items16")});
            this._monthCombo.Name = "_monthCombo";
            this._monthCombo.SelectedIndexChanged += new System.EventHandler(this.comboBoxChanged);
            // 
            // _yearCombo
            // 
            resources.ApplyResources(this._yearCombo, "_yearCombo");
            this._yearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._yearCombo.FormattingEnabled = true;
            this._yearCombo.Items.AddRange(new object[] {
            resources.GetString("_yearCombo.Items"),
            resources.GetString("_yearCombo.Items1"),
            resources.GetString("_yearCombo.Items2"),
            resources.GetString("_yearCombo.Items3"),
            resources.GetString("_yearCombo.Items4"),
            resources.GetString("_yearCombo.Items5"),
            resources.GetString("_yearCombo.Items6")});
            this._yearCombo.Name = "_yearCombo";
            this._yearCombo.SelectedIndexChanged += new System.EventHandler(this.comboBoxChanged);
            // 
            // _articlesListView
            // 
            resources.ApplyResources(this._articlesListView, "_articlesListView");
            this._articlesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.totalComptageColumnHeader,
            this.columnHeader3,
            this.columnHeader4});
            this._articlesListView.FullRowSelect = true;
            this._articlesListView.GridLines = true;
            this._articlesListView.HideSelection = false;
            this._articlesListView.Name = "_articlesListView";
            this._articlesListView.UseCompatibleStateImageBehavior = false;
            this._articlesListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // totalComptageColumnHeader
            // 
            resources.ApplyResources(this.totalComptageColumnHeader, "totalComptageColumnHeader");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this._TAATextBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._CATextBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._totalMoyenTVATextBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this._totalMoyenArticleTextBox);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this._nbDossierTextBox);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this._CAFacturesToutSaufTVATextBox);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._totalTextBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this._TCATextBox);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this._TTCTextBox);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _TAATextBox
            // 
            resources.ApplyResources(this._TAATextBox, "_TAATextBox");
            this._TAATextBox.Name = "_TAATextBox";
            this._TAATextBox.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _CATextBox
            // 
            resources.ApplyResources(this._CATextBox, "_CATextBox");
            this._CATextBox.Name = "_CATextBox";
            this._CATextBox.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _totalMoyenTVATextBox
            // 
            resources.ApplyResources(this._totalMoyenTVATextBox, "_totalMoyenTVATextBox");
            this._totalMoyenTVATextBox.Name = "_totalMoyenTVATextBox";
            this._totalMoyenTVATextBox.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _totalMoyenArticleTextBox
            // 
            resources.ApplyResources(this._totalMoyenArticleTextBox, "_totalMoyenArticleTextBox");
            this._totalMoyenArticleTextBox.Name = "_totalMoyenArticleTextBox";
            this._totalMoyenArticleTextBox.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // _nbDossierTextBox
            // 
            resources.ApplyResources(this._nbDossierTextBox, "_nbDossierTextBox");
            this._nbDossierTextBox.Name = "_nbDossierTextBox";
            this._nbDossierTextBox.ReadOnly = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // _CAFacturesToutSaufTVATextBox
            // 
            resources.ApplyResources(this._CAFacturesToutSaufTVATextBox, "_CAFacturesToutSaufTVATextBox");
            this._CAFacturesToutSaufTVATextBox.Name = "_CAFacturesToutSaufTVATextBox";
            this._CAFacturesToutSaufTVATextBox.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // _totalTextBox
            // 
            resources.ApplyResources(this._totalTextBox, "_totalTextBox");
            this._totalTextBox.Name = "_totalTextBox";
            this._totalTextBox.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _TCATextBox
            // 
            resources.ApplyResources(this._TCATextBox, "_TCATextBox");
            this._TCATextBox.Name = "_TCATextBox";
            this._TCATextBox.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // _TTCTextBox
            // 
            resources.ApplyResources(this._TTCTextBox, "_TTCTextBox");
            this._TTCTextBox.Name = "_TTCTextBox";
            this._TTCTextBox.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // _folderListView
            // 
            resources.ApplyResources(this._folderListView, "_folderListView");
            this._folderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this._folderListView.FullRowSelect = true;
            this._folderListView.GridLines = true;
            this._folderListView.HideSelection = false;
            this._folderListView.Name = "_folderListView";
            this._folderListView.UseCompatibleStateImageBehavior = false;
            this._folderListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // _printButton
            // 
            resources.ApplyResources(this._printButton, "_printButton");
            this._printButton.Image = BillingStrings.print2;
            this._printButton.Name = "_printButton";
            this._printButton.UseVisualStyleBackColor = true;
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this._copyButton);
            this.groupBox3.Controls.Add(this._imageItemCheckBox);
            this.groupBox3.Controls.Add(this._imageCodeCheckBox);
            this.groupBox3.Controls.Add(this._paperItemCheckbox);
            this.groupBox3.Controls.Add(this._printButton);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // _copyButton
            // 
            resources.ApplyResources(this._copyButton, "_copyButton");
            this._copyButton.Image = BillingStrings.print2;
            this._copyButton.Name = "_copyButton";
            this._copyButton.UseVisualStyleBackColor = true;
            this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
            // 
            // _imageItemCheckBox
            // 
            resources.ApplyResources(this._imageItemCheckBox, "_imageItemCheckBox");
            this._imageItemCheckBox.Checked = true;
            this._imageItemCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._imageItemCheckBox.Name = "_imageItemCheckBox";
            this._imageItemCheckBox.UseVisualStyleBackColor = true;
            // 
            // _imageCodeCheckBox
            // 
            resources.ApplyResources(this._imageCodeCheckBox, "_imageCodeCheckBox");
            this._imageCodeCheckBox.Checked = true;
            this._imageCodeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._imageCodeCheckBox.Name = "_imageCodeCheckBox";
            this._imageCodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // _paperItemCheckbox
            // 
            resources.ApplyResources(this._paperItemCheckbox, "_paperItemCheckbox");
            this._paperItemCheckbox.Checked = true;
            this._paperItemCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._paperItemCheckbox.Name = "_paperItemCheckbox";
            this._paperItemCheckbox.UseVisualStyleBackColor = true;
            // 
            // BillingRecapControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._articlesListView);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._folderListView);
            this.Name = "BillingRecapControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
