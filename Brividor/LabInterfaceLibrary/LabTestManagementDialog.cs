/*
 * A Windows Forms dialog that lists the lab tests in a LabDatabase and lets the user add, clone,
 * edit, hide or delete them, edit a test's price list, and import tests or prices from CSV files.
 * Toolbar and menu handlers do nothing but call a private worker method. After a change succeeds,
 * the workers refresh the list through SetDataSource, which reloads the database's test cache and
 * rebinds the list control. The database is kept in labDB_ and the hidden-tests flag in
 * showHidden_. The three search boxes share the eventsEnabled flag, so at most one filter is
 * active at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.VelriTra.Office;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.LabInterfaceLibrary.Reports;
using Brividor.CommonElleliaHelpers;


namespace Brividor.LabInterfaceLibrary
{
	/// <summary>
	/// labTestListControl1 is the main view, and the test selected in it is the input for modify,
	/// clone, delete and price editing.
	/// </summary>
	public class LabTestManagementDialog : Form
	{
        private IContainer components;
        private LabTestListControl labTestListControl1;
        private ToolStrip toolStrip1;
        private ToolStripButton addToolStripButton;
        private ToolStripButton deleteToolStripButton;
        private ToolStripButton modificaToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton gestioneToolStripDropDownButton;
        private ToolStripMenuItem mostraESclusiVisualizzatiToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem eliminaEsistentiSostituiscidaFileToolStripMenuItem1;
        private ToolStripSplitButton nuovoToolStripButton;
        private ToolStripMenuItem examplesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton EuroPriceButton;
        private ToolStripMenuItem importaListinoToolStripMenuItem1;
        private ToolStripMenuItem importaDaAlleguatoGruppoMToolStripMenuItem;
        private ToolStripButton ShowButton;
        private ToolStrip showLabTestsToolStrip;
        private ToolStripLabel nomeLabel;
        private ToolStripTextBox nomeTextBox;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel codiceLocale;
        private ToolStripTextBox codiceRegionaleTextBox;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel ricercaNumericaLabel;
        private ToolStripTextBox numericaTextBox;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem eliminaListoLabelloPreeseguibileToolStripMenuItem;
		/// <summary>
		/// The database passed to the constructor. Every read, insert, update and cache reload in
		/// the dialog goes through it.
		/// </summary>
		LabDatabase labDB_;
		/// <summary>
		/// Mirrors the list control's ShowHidden flag and is changed only through the ShowHidden
		/// property.
		/// </summary>
		bool showHidden_ = false;
		/// <summary>
		/// InitializeComponent must run first, because SetDataSource binds to labTestListControl1,
		/// which InitializeComponent creates.
		/// </summary>
		public LabTestManagementDialog( LabDatabase LabDB )
		{
			this.InitializeComponent();
			this.labDB_ = LabDB;
			this.SetDataSource( LabDB );
			// The search bar stays hidden until ShowButton is checked.
			this.showLabTestsToolStrip.Visible = false;
		}
		/// <summary>
		/// The setter pushes the flag to the list control before reloading, so the rebind uses the
		/// new filter. Setting the same value again still reloads.
		/// </summary>
		public bool ShowHidden
		{
			get
			{
				return this.showHidden_ ;
			}
			set
			{
				this.showHidden_ = value;
				this.labTestListControl1.ShowHidden = value;
				this.SetDataSource( this.labDB_ );
			}
		}
		/// <summary>
		/// The parameter supplies the list while labDB_ is the object reloaded. Every caller passes
		/// labDB_, so both are the same object.
		/// </summary>
		private void SetDataSource( LabDatabase LabDB )
		{
			// The cache is reloaded before binding, so the list shows the database state after
			// each change.
			this.labDB_.ReloadLabTestCache();
			this.labTestListControl1.SetList( LabDB.LabTestCacheWithBloodSamples, null );
		}
		/// <summary>
		/// Wired to the ButtonClick of nuovoToolStripButton, the main part of the split button. It
		/// opens the editor on a blank test.
		/// </summary>
		private void newBloodTestToolStripMenuItem_Click( object sender, EventArgs e )
		{
			this.addTest(null);
		}
		/// <summary>
		/// Wired to addToolStripButton's Click. It edits the selected test.
		/// </summary>
		private void modificaToolStripButton_Click( object sender, EventArgs e )
		{
			this.modifyButton();
		}
		/// <summary>
		/// Raised by the list control's SelectionOK event and follows the same edit path as the
		/// toolbar.
		/// </summary>
		private void labTestListControl1_SelectionOK( object sender, EventArgs e )
		{
			this.modifyButton();
		}
		/// <summary>
		/// Wired to modificaToolStripButton's Click. It starts a copy of the selected test.
		/// </summary>
		private void newTestToolStripMenuItem_Click( object sender, EventArgs e )
		{
			this.newTestButton();
		}
		private void deleteToolStripButton_Click( object sender, EventArgs e )
		{
			this.deleteButton();
		}
		private void mostraESclusiVisualizzatiToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// This runs on CheckedChanged, so the list reloads each time the hidden-tests option
			// flips.
			this.ShowHidden = this.mostraESclusiVisualizzatiToolStripMenuItem.Checked;
		}
		private void eliminaEsistentiSostituiscidaFileToolStripMenuItem1_Click( object sender, EventArgs e )
		{
			this.importFromCSV();
		}
		/// <summary>
		/// Wired to examplesToolStripMenuItem in the split button's drop-down. It starts a new
		/// blood-sample test.
		/// </summary>
		private void newBloodSampleButton_Click( object sender, EventArgs e )
		{
			newBloodTestButton(); 
		}
		private void EuroPriceButton_Click( object sender, EventArgs e )
		{
			if(this.labTestListControl1.SelectedLabTest==null)
			{
				MessageBox.Show(A.Resources.PleaseSelectATest);
				return;
			}
			// The price dialog opens only when a test is selected. Otherwise the message above is
			// the only effect.
			this.editLabTestPriceList( this.labTestListControl1.SelectedLabTest );
		}
		private void importaListinoToolStripMenuItem1_Click( object sender, EventArgs e )
		{
			this.importa_allegatob() ;
		}
		private void importaDaAlleguatoGruppoMToolStripMenuItem_Click( object sender, EventArgs e )
		{
			this.importData();
		}
		/// <summary>
		/// Runs on ShowButton's CheckedChanged, so each click toggles the search bar.
		/// </summary>
		private void ShowButton_Click( object sender, EventArgs e )
		{
			this.showSearchToolStrip();
		}
		/// <summary>
		/// Wired to eliminaListoLabelloPreeseguibileToolStripMenuItem. It opens the lab-test list
		/// report dialog.
		/// </summary>
		private void examplesToolStripMenuItem_Click( object sender, EventArgs e )
		{
			exampleTest();
		}
		/// <summary>
		/// Shared by the blank, blood-sample and clone paths. It lets LabTestDialog edit the test
		/// and inserts the dialog's EditedLabTest only on OK. The list is rebound only when
		/// InsertLabTest returns true, and a cancelled dialog leaves the database unchanged.
		/// </summary>
		private void addTest( LabTest Test = null )
		{
			if( Test == null )Test = new LabTest();
			// The next numeric code overwrites any code on the passed test, including one copied
			// from a clone.
			Test.NumericCode = this.labDB_.GetNextLabTestNumericCode();
			LabTestDialog dlg = new LabTestDialog( Test, this.labDB_ );
			if( dlg.ShowDialog()== DialogResult.OK )
			{
				Test = dlg.EditedLabTest;
				if( this.labDB_.InsertLabTest( Test ) )
				{
					this.SetDataSource( this.labDB_ );
				}
			}
			// Disposed on every path, since a form shown with ShowDialog is not disposed when it
			// closes.
			dlg.Dispose();
		}
		/// <summary>
		/// The test is flagged as a blood sample before the editor opens, so the dialog receives it
		/// already marked.
		/// </summary>
		private void newBloodTestButton()
		{
			LabTest vacutainer = new LabTest();
			vacutainer.IsBloodSample = true;
			this.addTest( vacutainer );
		}
		/// <summary>
		/// Clones the selected test so the editor opens prefilled. addTest then replaces the
		/// clone's numeric code. Nothing happens when no test is selected.
		/// </summary>
		private void newTestButton()
		{
			if( this.labTestListControl1.SelectedLabTest == null )
				return;
			LabTest newTest = (LabTest)this.labTestListControl1.SelectedLabTest.Clone();
			// Resetting the ID makes the copy a new record rather than an alias of the source.
			newTest.ID = 0;
			this.addTest( newTest );
		}
		/// <summary>
		/// Edits the selected test through LabTestDialog and saves EditedLabTest with ModifyLabTest
		/// on OK. The list is rebound only if the update returns true.
		/// </summary>
		private void modifyButton()
		{
			if (this.labTestListControl1.SelectedLabTest == null)
				return;
			LabTestDialog dlg = new LabTestDialog(this.labTestListControl1.SelectedLabTest, this.labDB_);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (this.labDB_.ModifyLabTest(dlg.EditedLabTest))
				{
					this.SetDataSource(this.labDB_);
				}
			}
			dlg.Dispose();
		}
		/// <summary>
		/// Either branch asks a yes/no question first. After a Yes, the list is reloaded whatever
		/// the database call returns.
		/// </summary>
		private void deleteButton()
		{
			if( this.labTestListControl1.SelectedLabTest == null )return;
			LabTest selLt = this.labTestListControl1.SelectedLabTest;
			// A test already used in a case can't be deleted. It can only be hidden, which keeps
			// existing references valid.
			if(this.labDB_.IsLabTestUsed(selLt))
			{
				if(MessageBox.Show(A.Resources.ImpossibileEliminareUnEsameGiàUtilizzatoInUnaPraticaSiDesideraNasconderloDalListino,"",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					// Hidden is set on the selected object itself before it is saved through
					// ModifyLabTest.
					selLt.Hidden = true;
					bool b = this.labDB_.ModifyLabTest( selLt );
					this.SetDataSource( this.labDB_ );
				}
			}
			else
			{
				if(MessageBox.Show(A.Resources.SiÈSicuriDiVolerEliminareLEsame,"",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					bool b = this.labDB_.DeleteLabTest( selLt );
					this.SetDataSource( this.labDB_ );
				}
			}
		}
		/// <summary>
		/// Reads a file split on '§' with ExcelImporter.ImportFromCSV, and a null result ends the
		/// import with no message. Each row is read in this column order: numeric code, code,
		/// description, private price, VAT, days required, regional code, official description,
		/// notes.
		/// </summary>
		private void importFromCSV()
		{
			object[,] values = ExcelImporter.ImportFromCSV( null, '§' );
			if(values==null)return;
			// ora per ogni riga letta controlliamo che ci siano il nr corretto di campi
			int nrOfFields = System.Enum.GetValues( typeof( LabTest.LabTestField ) ).Length - 3;
			try
			{
				if(values.GetLength(1)!=nrOfFields)
				{
					throw new System.Exception( A.Resources.LunghezzaCampiNonCorretta );
				}
				List<LabTest> pedTests = new List<LabTest>();
				// All rows are parsed before any insert, so a bad value in any row shows the
				// format message and inserts nothing.
				for( int i=0; i<values.GetLength(0); i++ )
				{
					int j=0;
					LabTest pedTest = new LabTest();
					try
					{
						// An unparsable numeric code falls back to 1 and a missing or non-text
						// code falls back to "new"; both are made unique before inserting.
						pedTest.NumericCode = int.Parse( (string)values[i,j++] );
					}
					catch
					{
						pedTest.NumericCode = 1;
					}
					try
					{
						pedTest.Code = (string)values[i,j++];
					}
					catch
					{
						pedTest.Code = "new";
					}
					pedTest.Description = (string)values[i,j++];
					// These fields have no fallback, so a parse failure or a non-string cell
					// throws into the outer catch. VAT goes through byte.Parse, so a value such as
					// 300 also throws.
					pedTest.DefaultPrivatePrice = float.Parse( (string)values[i,j++] );
					pedTest.DefaultPrivateVAT = byte.Parse( (string)values[i,j++] );
					pedTest.DaysRequired = int.Parse( (string)values[i,j++] );
					pedTest.RegionaleCode = (string)values[i,j++];
					pedTest.OfficialDescription = (string)values[i,j++];
					pedTest.Notes = (string)values[i,j++];
					pedTests.Add( pedTest );
				}
				foreach( LabTest lt in pedTests )
				{
					// Negative codes become 1, then the code is raised one step at a time until
					// NumericCodeExists reports it free. With 1, 2 and 3 taken, a row with 1 is
					// stored as 4.
					if(lt.NumericCode<0)
						lt.NumericCode = 1;
					while( this.labDB_.NumericCodeExists( lt.NumericCode,0 ) )lt.NumericCode ++;
					if(string.IsNullOrEmpty(lt.Code))lt.Code = "new";
					string codeBackup = lt.Code;
					int cnt =1;
					// A taken text code gets a counter suffix. If "new" and "new1" exist, the row
					// becomes "new2".
					while(  this.labDB_.CodeExists( lt.Code, 0 ) )
					{
						lt.Code = string.Format( "{0}{1}", codeBackup, cnt ) ;
						cnt ++;
					}
					// An exception while inserting leaves the rows inserted so far in the
					// database.
					this.labDB_.InsertLabTest( lt ) ;

				}
			}
			catch( System.Exception ex )
			{
				// Any exception from parsing or inserting ends here. The message shows the
				// expected format with the exception text in the caption, and the method returns
				// without reloading the list.
				DialogResult dr = MessageBox.Show( A.Resources.SiPregaDiImportareUnFileCSVSeparatoDalCarattereConISeguentiCampiCodiceNumericoCodiceDescrizioneCostoAlPrivatoGiorniRichiestiCodiceRegionaleDescrizioneUfficialeNote, A.Resources.FormatoIncorretto+ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}
			this.SetDataSource( this.labDB_ );
		}
		/// <summary>
		/// Updates private prices from a file split on ';'. It first collects numeric-code-to-price
		/// pairs into codListino, then applies each pair to the matching cached test with
		/// ModifyLabTest. A splash screen covers the work and is closed at the end.
		/// </summary>
		private void importData()
		{
			object[,] values = ExcelImporter.ImportFromCSV( null, ';' );
			if(values==null)return;
			SplashScreen.StatusText = A.Resources.AttenderePrego;
			SplashScreen.Position = SplashScreen.PositionPresets.BottomLeft;
			SplashScreen.StartSplashScreen();
			// The message loop runs once so the splash screen can paint before the long import.
			Application.DoEvents();
			Dictionary<int, float> codListino = new Dictionary<int, float>();
			// Row 0 is skipped as a header. Column 0 holds the numeric code and column 1 the new
			// private price.
			for( int i=1; i<values.GetLength(0); i++ )
			{
				int j=0;
				string s = (string)values[i,j++];
				int ic = 0;
				try
				{
					ic = int.Parse(s);
				}
				catch
				{
					// After this message the row still goes on with code 0.
					Win32MessageBox.Show(A.Resources.ErroreInLetturaRiga+i);
				}
				s = (string)values[i,j++];
				float f = 0f;
				// float.Parse has no try here, so an unreadable price throws out of importData
				// before any price is saved.
				f = float.Parse(s);
				// A numeric code repeated in the file throws here, because the dictionary key must
				// be unique.
				codListino.Add( ic, f );
			}
			// ora leggo dal SM e vedo se debbo fare update oppure no
			foreach( KeyValuePair<int, float> kvp in codListino )
			{
				// Only tests already in the cache get a new price. Codes with no match are ignored
				// and nothing is inserted.
				LabTest pt1 =this.labDB_.LabTestCacheWithBloodSamples.Find(
					delegate( LabTest pt ) { return pt.NumericCode == kvp.Key; } );
				// pt1 is the object held in the cache, so the new price is set on the cache entry
				// itself before ModifyLabTest saves it.
				if( pt1 != null )
				{
					pt1.DefaultPrivatePrice = kvp.Value ;
					this.labDB_.ModifyLabTest( pt1 );
				}
			}
			SplashScreen.CloseForm();
			this.SetDataSource( this.labDB_ );
		}
		/// <summary>
		/// Imports new tests from a file split on ';'. Zero-based column 0 is the numeric code and
		/// 1 the description. Days required comes from 8, the regional code from 9 and the material
		/// code from 10, and material description and quantity from 11 and 12 when a material code
		/// is present. Rows are never matched to existing tests, since clashing codes are moved to
		/// free values.
		/// </summary>
		private void importa_allegatob()
		{
			object[,] values = ExcelImporter.ImportFromCSV( null, ';' );
			if(values==null)return;
			SplashScreen.StatusText = A.Resources.AttenderePrego ;
			SplashScreen.Position = SplashScreen.PositionPresets.BottomLeft;
			SplashScreen.StartSplashScreen();
			Application.DoEvents();
			System.Collections.Generic.List<LabTest> labTestList = new System.Collections.Generic.List<LabTest>();
			for( int i=0; i<values.GetLength(0); i++ )
			{
				int j=0;
				LabTest labTest = new LabTest();
				string taggy = (string)values[i,j++];
				// Every "P" is removed from the code, so "P123" is read as 123.
				taggy = taggy.Replace( "P", "" );
				try
				{
					labTest.NumericCode = int.Parse(taggy);
				}
				catch
				{
					// Only a failing first row is skipped as a header. Later rows that fail get
					// code 1, which is bumped to a free code further down.
					if( i == 0 )continue; // probabilmente header
					labTest.NumericCode = 1;
				}
				labTest.Description = (string)values[i,j++];
				// Six columns after the description are skipped. Days required is read from the
				// ninth column.
				j+=6;
				try
				{
					// One day is added to the file value, so 3 becomes 4. An unreadable value
					// gives 1.
					labTest.DaysRequired = int.Parse( (string)values[i,j++])+1;
				}
				catch
				{
					labTest.DaysRequired = 1;
				}
				labTest.RegionaleCode = (string)values[i,j++]; // Codice_Reg
				labTest.OfficialDescription = labTest.Description; // Descrizione
				int matCode = 0;
				// A cell that isn't an integer makes TryParse return false and set matCode to 0,
				// so that row gets no material.
				bool dummy = int.TryParse((string)values[i,j++], out matCode);
				// Description and quantity columns are read only when a real material code is
				// present. A code of 0 or none attaches no material.
				if( matCode != LabTest.NoLabMaterial.NumericCode && matCode != 0 )
				{ // gratis o palesemente vuoto
					string matDescription = (string)values[i,j++];
					int matQty = 1;
					// TryParse writes 0 when it fails, so the reassignment is what gives a missing
					// or non-integer quantity the value 1.
					if( !int.TryParse((string)values[i,j++], out matQty ) ) matQty = 1;
					// vediamo se esiste già
					LabMaterial labMaterial = this.labDB_.GetLabMaterialByNumericCode( matCode );
					if( labMaterial == null )
					{ // se non esiste lo aggiungiamo
						int ii = 0;
						// A new material gets a three-character code made from its description.
						string labMatCode = VelriTra.Text.TextHelper.GenerateShortCodeFromText( matDescription, ref ii, 3 );
						labMaterial = new LabMaterial();
						labMaterial.NumericCode = matCode ;
						labMaterial.Code = labMatCode;
						labMaterial.Description = matDescription;
						labMaterial.PrintOnLabelRow1 = matDescription;
						bool b = this.labDB_.InsertLabMaterial( labMaterial );
						// Materials are reloaded so later rows with the same code find this one
						// and don't insert it again.
						bool c = this.labDB_.ReloadLabMaterials();
					}
					labTest.LabMaterial = labMaterial;
					labTest.LabMaterialQuantity = matQty;
				}
				labTestList.Add( labTest );
			}
			foreach( LabTest lt in labTestList )
			{
				// Uses the same numeric-code rule as importFromCSV: negatives become 1, then the
				// first free value upward is taken.
				if(lt.NumericCode<0)
					lt.NumericCode = 1;
				while( this.labDB_.NumericCodeExists( lt.NumericCode,0 ) )lt.NumericCode ++;
				// uniqueCode holds the CodeExists result, so the loop keeps going while the
				// candidate is taken and stops at the first free one.
				if(string.IsNullOrEmpty(lt.Code))
				{
					int n =0;
					string code = null;
					bool uniqueCode = false;
					do
					{
						// n is passed by reference, so each call gives a new six-character
						// candidate until an unused one is found.
						code = VelriTra.Text.TextHelper.GenerateShortCodeFromText(lt.Description, ref n, 6);
						uniqueCode = this.labDB_.CodeExists( code, 0 );
					}
					while( uniqueCode );
					lt.Code = code;
				}
				// Each test is inserted right after its codes are chosen, so later rows see
				// earlier ones as taken.
				this.labDB_.InsertLabTest( lt ) ;
			}
			SplashScreen.CloseForm();
			this.SetDataSource( this.labDB_ );
		}
		/// <summary>
		/// Shows the report dialog modally and disposes it. The result is not used and the list is
		/// not reloaded.
		/// </summary>
		private void exampleTest()
		{
			LabTestListReportDialog dlg = new LabTestListReportDialog(this.labDB_);
			DialogResult dr= dlg.ShowDialog();
			dlg.Dispose();
		}
		private void editLabTestPriceList( LabTest test )
		{
			LabTestPriceListDialog dlg = new LabTestPriceListDialog( this.labDB_, test );
			DialogResult dr = dlg.ShowDialog();
			dlg.Dispose();
			// The list is refreshed whatever the price dialog returns, since prices may have been
			// saved inside it.
			this.SetDataSource( this.labDB_ );
		}
		private void showSearchToolStrip()
		{
			this.showLabTestsToolStrip.Visible = this.ShowButton.Checked;
		}
		private void numericaTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Control keys such as backspace are let through. All other non-digit keys are
			// dropped.
			if(!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) )
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Guard shared by the three search boxes' TextChanged handlers. It is true except while
		/// one handler is clearing the other two boxes.
		/// </summary>
		bool eventsEnabled = true;
		private void numericaTextBox_TextChanged( object sender, EventArgs e )
		{
			// Clearing the other boxes fires their TextChanged. The flag stops those events from
			// clearing boxes or filtering again, so only one search box holds text at a time.
			if( !this.eventsEnabled ) return;
			this.eventsEnabled = false;
			this.nomeTextBox.Text = null;
			this.codiceRegionaleTextBox.Text = null;
			this.eventsEnabled = true;
			this.FilterList();
		}
		/// <summary>
		/// Follows the same pattern as numericaTextBox_TextChanged, with the regional-code box as
		/// the active filter.
		/// </summary>
		private void codiceRegionaleTextBox_TextChanged( object sender, EventArgs e )
		{
			if( !this.eventsEnabled ) return;
			this.eventsEnabled = false;
			this.numericaTextBox.Text = null;
			this.nomeTextBox.Text = null;
			this.eventsEnabled = true;
			this.FilterList();
		}
		private void nomeTextBox_TextChanged( object sender, EventArgs e )
		{
			if( !this.eventsEnabled ) return;
			this.eventsEnabled = false;
			this.numericaTextBox.Text = null;
			this.codiceRegionaleTextBox.Text = null;
			this.eventsEnabled = true;
			this.FilterList();
		}
        /// <summary>
        /// Filtra la lista degli lab tests
        /// </summary>
		private void FilterList()
		{
			// All three texts are passed on. The calling handler has just cleared the other two
			// boxes, so only the box being typed in narrows the list.
			this.labTestListControl1.FilterList(	
				this.nomeTextBox.Text,
				this.codiceRegionaleTextBox.Text,
				this.numericaTextBox.Text );
		}
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Creates the main toolbar, the search tool strip and the list control, and wires each
		/// item's event to its handler. Texts and layout come from the form's resources. Layout is
		/// suspended while items are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LabTestManagementDialog));
            this.toolStrip1 = new ToolStrip();
            this.nuovoToolStripButton = new ToolStripSplitButton();
            this.examplesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.addToolStripButton = new ToolStripButton();
            this.deleteToolStripButton = new ToolStripButton();
            this.modificaToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.gestioneToolStripDropDownButton = new ToolStripDropDownButton();
            this.mostraESclusiVisualizzatiToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.importaListinoToolStripMenuItem1 = new ToolStripMenuItem();
            this.eliminaListoLabelloPreeseguibileToolStripMenuItem = new ToolStripMenuItem();
            this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1 = new ToolStripMenuItem();
            this.importaDaAlleguatoGruppoMToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.EuroPriceButton = new ToolStripButton();
            this.ShowButton = new ToolStripButton();
            this.labTestListControl1 = new LabTestListControl();
            this.showLabTestsToolStrip = new ToolStrip();
            this.nomeLabel = new ToolStripLabel();
            this.nomeTextBox = new ToolStripTextBox();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.codiceLocale = new ToolStripLabel();
            this.codiceRegionaleTextBox = new ToolStripTextBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.ricercaNumericaLabel = new ToolStripLabel();
            this.numericaTextBox = new ToolStripTextBox();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.showLabTestsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.nuovoToolStripButton,
            this.toolStripSeparator1,
            this.addToolStripButton,
            this.deleteToolStripButton,
            this.modificaToolStripButton,
            this.toolStripSeparator2,
            this.gestioneToolStripDropDownButton,
            this.toolStripSeparator3,
            this.EuroPriceButton,
            this.ShowButton});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // nuovoToolStripButton
            // 
            this.nuovoToolStripButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.examplesToolStripMenuItem});
            this.nuovoToolStripButton.Image = A.Resources.new_document;
            resources.ApplyResources(this.nuovoToolStripButton, "nuovoToolStripButton");
            this.nuovoToolStripButton.Name = "nuovoToolStripButton";
            this.nuovoToolStripButton.ButtonClick += new System.EventHandler(this.newBloodTestToolStripMenuItem_Click);
            // 
            // examplesToolStripMenuItem
            // 
            this.examplesToolStripMenuItem.Image = A.Resources.injection;
            this.examplesToolStripMenuItem.Name = "examplesToolStripMenuItem";
            resources.ApplyResources(this.examplesToolStripMenuItem, "examplesToolStripMenuItem");
            this.examplesToolStripMenuItem.Click += new System.EventHandler(this.newBloodSampleButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.Image = A.Resources.edit;
            resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Click += new System.EventHandler(this.modificaToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.Image = A.Resources.delete2;
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Click += new System.EventHandler(this.deleteToolStripButton_Click);
            // 
            // modificaToolStripButton
            // 
            this.modificaToolStripButton.Image = A.Resources.documents;
            resources.ApplyResources(this.modificaToolStripButton, "modificaToolStripButton");
            this.modificaToolStripButton.Name = "modificaToolStripButton";
            this.modificaToolStripButton.Click += new System.EventHandler(this.newTestToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // gestioneToolStripDropDownButton
            // 
            this.gestioneToolStripDropDownButton.Alignment = ToolStripItemAlignment.Right;
            this.gestioneToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.mostraESclusiVisualizzatiToolStripMenuItem,
            this.toolStripSeparator4,
            this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1,
            this.importaListinoToolStripMenuItem1,
            this.importaDaAlleguatoGruppoMToolStripMenuItem,
            this.toolStripSeparator5,
            this.eliminaListoLabelloPreeseguibileToolStripMenuItem});
            this.gestioneToolStripDropDownButton.Image = A.Resources.gear;
            resources.ApplyResources(this.gestioneToolStripDropDownButton, "gestioneToolStripDropDownButton");
            this.gestioneToolStripDropDownButton.Name = "gestioneToolStripDropDownButton";
            // 
            // mostraESclusiVisualizzatiToolStripMenuItem
            // 
            this.mostraESclusiVisualizzatiToolStripMenuItem.CheckOnClick = true;
            this.mostraESclusiVisualizzatiToolStripMenuItem.Image = A.Resources.ghost;
            this.mostraESclusiVisualizzatiToolStripMenuItem.Name = "mostraESclusiVisualizzatiToolStripMenuItem";
            resources.ApplyResources(this.mostraESclusiVisualizzatiToolStripMenuItem, "mostraESclusiVisualizzatiToolStripMenuItem");
            this.mostraESclusiVisualizzatiToolStripMenuItem.CheckedChanged += new System.EventHandler(this.mostraESclusiVisualizzatiToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // importaListinoToolStripMenuItem1
            // 
            this.importaListinoToolStripMenuItem1.Image = A.Resources.import1;
            this.importaListinoToolStripMenuItem1.Name = "importaListinoToolStripMenuItem1";
            resources.ApplyResources(this.importaListinoToolStripMenuItem1, "importaListinoToolStripMenuItem1");
            this.importaListinoToolStripMenuItem1.Click += new System.EventHandler(this.importaListinoToolStripMenuItem1_Click);
            // 
            // eliminaListoLabelloPreeseguibileToolStripMenuItem
            // 
            this.eliminaListoLabelloPreeseguibileToolStripMenuItem.Image = A.Resources.export1;
            this.eliminaListoLabelloPreeseguibileToolStripMenuItem.Name = "eliminaListoLabelloPreeseguibileToolStripMenuItem";
            resources.ApplyResources(this.eliminaListoLabelloPreeseguibileToolStripMenuItem, "eliminaListoLabelloPreeseguibileToolStripMenuItem");
            this.eliminaListoLabelloPreeseguibileToolStripMenuItem.Click += new System.EventHandler(this.examplesToolStripMenuItem_Click);
            // 
            // eliminaEsistentiSostituiscidaFileToolStripMenuItem1
            // 
            this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1.Image = A.Resources.import1;
            this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1.Name = "eliminaEsistentiSostituiscidaFileToolStripMenuItem1";
            resources.ApplyResources(this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1, "eliminaEsistentiSostituiscidaFileToolStripMenuItem1");
            this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1.Click += new System.EventHandler(this.eliminaEsistentiSostituiscidaFileToolStripMenuItem1_Click);
            // 
            // importaDaAlleguatoGruppoMToolStripMenuItem
            // 
            this.importaDaAlleguatoGruppoMToolStripMenuItem.Image = A.Resources.import1;
            this.importaDaAlleguatoGruppoMToolStripMenuItem.Name = "importaDaAlleguatoGruppoMToolStripMenuItem";
            resources.ApplyResources(this.importaDaAlleguatoGruppoMToolStripMenuItem, "importaDaAlleguatoGruppoMToolStripMenuItem");
            this.importaDaAlleguatoGruppoMToolStripMenuItem.Click += new System.EventHandler(this.importaDaAlleguatoGruppoMToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // EuroPriceButton
            // 
            this.EuroPriceButton.Alignment = ToolStripItemAlignment.Right;
            this.EuroPriceButton.Image = A.Resources.currency_euro;
            resources.ApplyResources(this.EuroPriceButton, "EuroPriceButton");
            this.EuroPriceButton.Name = "EuroPriceButton";
            this.EuroPriceButton.Click += new System.EventHandler(this.EuroPriceButton_Click);
            // 
            // ShowButton
            // 
            this.ShowButton.CheckOnClick = true;
            this.ShowButton.Image = A.Resources.view;
            resources.ApplyResources(this.ShowButton, "ShowButton");
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.CheckedChanged += new System.EventHandler(this.ShowButton_Click);
            // 
            // labTestListControl1
            // 
            resources.ApplyResources(this.labTestListControl1, "labTestListControl1");
            this.labTestListControl1.Name = "labTestListControl1";
            this.labTestListControl1.ShowHidden = false;
            this.labTestListControl1.SelectionOK += new System.EventHandler(this.labTestListControl1_SelectionOK);
            // 
            // showLabTestsToolStrip
            // 
            this.showLabTestsToolStrip.Items.AddRange(new ToolStripItem[] {
            this.nomeLabel,
            this.nomeTextBox,
            this.toolStripSeparator6,
            this.codiceLocale,
            this.codiceRegionaleTextBox,
            this.toolStripSeparator7,
            this.ricercaNumericaLabel,
            this.numericaTextBox,
            this.toolStripSeparator8});
            resources.ApplyResources(this.showLabTestsToolStrip, "showLabTestsToolStrip");
            this.showLabTestsToolStrip.Name = "showLabTestsToolStrip";
            // 
            // nomeLabel
            // 
            this.nomeLabel.Name = "nomeLabel";
            resources.ApplyResources(this.nomeLabel, "nomeLabel");
            // 
            // nomeTextBox
            // 
            this.nomeTextBox.Name = "nomeTextBox";
            resources.ApplyResources(this.nomeTextBox, "nomeTextBox");
            this.nomeTextBox.TextChanged += new System.EventHandler(this.nomeTextBox_TextChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // codiceLocale
            // 
            this.codiceLocale.Name = "codiceLocale";
            resources.ApplyResources(this.codiceLocale, "codiceLocale");
            // 
            // codiceRegionaleTextBox
            // 
            this.codiceRegionaleTextBox.Name = "codiceRegionaleTextBox";
            resources.ApplyResources(this.codiceRegionaleTextBox, "codiceRegionaleTextBox");
            this.codiceRegionaleTextBox.TextChanged += new System.EventHandler(this.codiceRegionaleTextBox_TextChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // ricercaNumericaLabel
            // 
            this.ricercaNumericaLabel.Name = "ricercaNumericaLabel";
            resources.ApplyResources(this.ricercaNumericaLabel, "ricercaNumericaLabel");
            // 
            // numericaTextBox
            // 
            this.numericaTextBox.Name = "numericaTextBox";
            resources.ApplyResources(this.numericaTextBox, "numericaTextBox");
            this.numericaTextBox.KeyPress += new KeyPressEventHandler(this.numericaTextBox_KeyPress);
            this.numericaTextBox.TextChanged += new System.EventHandler(this.numericaTextBox_TextChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // LabTestManagementDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labTestListControl1);
            this.Controls.Add(this.showLabTestsToolStrip);
            this.Controls.Add(this.toolStrip1);
            this.Name = "LabTestManagementDialog";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.showLabTestsToolStrip.ResumeLayout(false);
            this.showLabTestsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
