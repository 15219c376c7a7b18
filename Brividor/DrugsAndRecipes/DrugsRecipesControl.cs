/*
 * A WinForms user control that keeps two lists of prescription records, listViewNew for recipes
 * made in the session and listViewSaved for stored ones, and opens a modal DrugsRecipeForm to
 * create, edit or define a default recipe. Each form's requests for a patient, a drug, a task
 * description or a new letter are passed on to this control's public events. Settings live in one
 * RecipesControlSettings object that is shared with RecipePrinter. Reading Options rebuilds its
 * SavedRecipes from the rows of listViewSaved, and setting Options refills that list. LoadOptions
 * and SaveOptions store the settings with BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Brividor;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.ExtendedElleliaControls;
using System.Runtime.Serialization.Formatters.Binary;
using App.Resources;

namespace Brividor.DrugsAndRecipes
{
	public class DrugsRecipesControl : UserControl
	{
		/// <summary>
		/// Folder of the executing assembly with no trailing separator; SaveOptions builds its
		/// output path from it.
		/// </summary>
		string assemblyDirectory;
		/// <summary>
		/// Only stored here; CreateRecipeForm copies it to every new recipe form, so a change
		/// affects forms opened afterwards.
		/// </summary>
		private bool patientsButtonVisible;
		private System.ComponentModel.IContainer components;

		private SplitContainer splitContainer1;
		private GroupBox groupBox1;
		private ListView listViewNew;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private GroupBox groupBox2;
		private Panel panelFormImage;
		private Label labelFormImage;
		private ListView listViewSaved;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader8;
		private ToolStrip toolStripRecipes;
		private ToolStripSplitButton toolStripButtonNew;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonOpenDB;
		private PictureBox pictureFormImage;
		private ToolStripSeparator toolStripSeparator3;
		private ContextMenuStrip contextMenuStripView;
		private ToolStripMenuItem toolStripMenuItemViewTask;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItemViewEdit;
		private ToolStripMenuItem toolStripMenuItemViewPrint;
		private ToolStripMenuItem toolStripMenuItemNew;
		private ToolStripButton toolStripButtonGetDefaultForm;
		ToolStripButton toolStripButtonSaveDefaultForm;

		private BinaryFormatter binaryFormatter = new BinaryFormatter();
		/// <summary>
		/// The single settings instance; RecipePrinter.Settings points at it when a printer is
		/// installed and after each Options set.
		/// </summary>
		private RecipesControlSettings options = new RecipesControlSettings();

		public DrugsRecipesControl()
		{
			this.assemblyDirectory = Assembly.GetExecutingAssembly().Location;
			// Cuts at the last slash or backslash, so a location of X/bin/App.dll becomes X/bin.
			this.assemblyDirectory = assemblyDirectory.Remove(assemblyDirectory.LastIndexOfAny(new char[] { '\\', '/' }));

			InitializeComponent();
			// With no printer, the page-setup button is disabled and RecipePrinter.Settings is not
			// assigned here.
			if (!RecipePrinter.HasInstalledPrinter()) {
				toolStripButtonGetDefaultForm.Enabled = false;
				return;
			}
			RecipePrinter.Settings = this.options;
		}

		// Public
		#region Public

		#region Events

		public event OpenDrugsDBHandler OpenDrugDatabaseClicked;
		/// <summary>
		/// Each of these events is raised by the matching private forwarder below, whose return
		/// value is handed back to the recipe form.
		/// </summary>
		public event SelectPatientHandler OpenPatientListClicked;
		public event NewLetterHandler CreateNewLetter;
		public event CustomDescriptionHandler AddTaskClicked;

		#endregion

		#region Properties

		public bool DrugsDatabaseButtonVisible
		{
			get
			{
				return this.toolStripButtonOpenDB.Visible;
			}

			set
			{
				this.toolStripButtonOpenDB.Visible = value;
			}
		}

		public int SplitterDistance
		{
			get
			{
				return this.splitContainer1.SplitterDistance;
			}

			set
			{
				this.splitContainer1.SplitterDistance = value;
			}
		}

		public Orientation SplitterOrientation
		{
			get
			{
				return this.splitContainer1.Orientation;
			}

			set
			{
				this.splitContainer1.Orientation = value;
			}
		}

		/// <summary>
		/// Not applied to any control of this class; the value reaches DrugsRecipeForm through
		/// CreateRecipeForm and toolStripButtonSavedForm_Click.
		/// </summary>
		public bool PatientListButtonVisible
		{
			get
			{
				return this.patientsButtonVisible;
			}

			set
			{
				this.patientsButtonVisible = value;
			}
		}

		#endregion

		/// <summary>
		/// Any failure to open or deserialize is swallowed and leaves the current settings
		/// untouched; only a successfully read object goes through the Options setter.
		/// </summary>
		public void LoadOptions()
		{
			FileStream fs = null;
			RecipesControlSettings ops = null;
			try {
				fs = File.OpenRead(Strings.eFormFile);
				ops = (RecipesControlSettings)binaryFormatter.Deserialize(fs);
			}
			catch {
			}
			finally {
				if (fs != null) {
					fs.Close();
				}
			}
			if (ops != null) {
				Options = ops;
			}
		}

		/// <summary>
		/// Reading Options first copies the rows of listViewSaved into SavedRecipes, so the file
		/// holds the list as currently shown.
		/// </summary>
		public void SaveOptions()
		{
			options = Options;
			FileStream fs = File.Create(assemblyDirectory + Strings.eFormFolder);
			binaryFormatter.Serialize(fs, options);
			fs.Close();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public RecipesControlSettings Options
		{
			// Each read replaces SavedRecipes with the Tag of every row of listViewSaved, top row
			// first, so any Options access, including the DrugsDatabaseOptions writes after a
			// dialog closes, refreshes that list.
			get
			{
				options.SavedRecipes = new List<DrugRecipeFields>();
				foreach (ListViewItem item in listViewSaved.Items) {
					DrugRecipeFields @field = item.Tag as DrugRecipeFields;
					options.SavedRecipes.Add(@field);
				}
				return options;
			}
			set
			{
				options = value;
				// A null value, or one without SavedPageSettings, is replaced by fresh default
				// settings, which clears the saved list.
				if (options == null || options.SavedPageSettings == null) {
					options = new RecipesControlSettings();
				}
				listViewSaved.Items.Clear();
				foreach (DrugRecipeFields recipeFields in options.SavedRecipes)
				{
					AddRecipeToListView(listViewSaved, recipeFields);
				}
				RecipePrinter.Settings = options;
			}
		}

		public DrugRecipeFields GetDefaultRecipe()
		{
			return DrugRecipeFields.CreateNewRecipe(options);
		}

		#endregion

		#region EventHandlers

		private void toolStripButtonOpenDB_Click(object sender, EventArgs e)
		{
			if (this.OpenDrugDatabaseClicked != null) {
				this.OpenDrugDatabaseClicked();
			}
		}

		/// <summary>
		/// Opens the stored default recipe; saving in that form goes to
		/// toolStripButtonSaveDefaultForm_Click, which replaces DefaultRecipe.
		/// </summary>
		private void toolStripMenuItemNew_Click(object sender, EventArgs e)
		{
			DrugsRecipeForm recipeForm = CreateRecipeForm(options.DefaultRecipe, RecipeStatus.Default);
			DialogResult dr = recipeForm.ShowDialog();
			// The form's drug-database options are copied back whatever the dialog result was.
			Options.DrugsDatabaseOptions = recipeForm.DrugsDatabaseOptions;
			recipeForm.Dispose();
		}

		private void PatientsButtonHandler(Patient pat, string currentSabFolder)
		{
			if (this.CreateNewLetter != null) {
				this.CreateNewLetter(pat, currentSabFolder);
			}
			else {
				// Without a CreateNewLetter handler the user gets a message instead of a letter.
				DialogResult result = MessageBox.Show(Strings.noCreateLetterDelegateMsg);
			}
		}

		/// <summary>
		/// Passes the form's argument through to OpenPatientListClicked; null means no handler or
		/// no choice.
		/// </summary>
		private Patient SelectPatient(string dummy)
		{
			if (this.OpenPatientListClicked != null) {
				return this.OpenPatientListClicked(dummy);
			}
			return null;
		}

		private Drug OpenDrugDatabase()
		{
			if (this.OpenDrugDatabaseClicked != null) {
				return this.OpenDrugDatabaseClicked();
			}
			return null;
		}

		private string AddTask()
		{
			if (this.AddTaskClicked != null) {
				return this.AddTaskClicked();
			}
			return null;
		}

		private void toolStripButtonSaveDefaultForm_Click(object sender, EventArgs e)
		{
			// The sender is the recipe form that raised SaveButtonPressed; setting its
			// DialogResult closes the modal dialog.
			DrugsRecipeForm form = sender as DrugsRecipeForm;
			options.DefaultRecipe = form.Fields;
			form.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Wired to a double click on listViewSaved; opens the first selected row for editing in
		/// Saved mode.
		/// </summary>
		private void toolStripMenuItemViewTask_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listViewSaved.SelectedItems.Count > 0) {
				DrugRecipeFields field = listViewSaved.SelectedItems[0].Tag as DrugRecipeFields;
				EditRecipeForm(field);
			}
		}

		/// <summary>
		/// Wired to a double click on listViewNew; reopens the selected row in New mode.
		/// </summary>
		private void toolStripMenuItemView_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listViewNew.SelectedItems.Count > 0) {
				DrugRecipeFields field = listViewNew.SelectedItems[0].Tag as DrugRecipeFields;
				NewRecipeForm(field);
			}
		}

		private void toolStripMenuItemViewEdit_Click(object sender, EventArgs e)
		{
			if (listViewSaved.SelectedItems.Count > 0) {
				DrugRecipeFields field = listViewSaved.SelectedItems[0].Tag as DrugRecipeFields;
				EditRecipeForm(field);
			}
		}

		/// <summary>
		/// Wired to the Click of toolStripMenuItemViewPrint; removes the first selected saved row
		/// and its recipe.
		/// </summary>
		private void toolStripMenuItemViewDelete_Click(object sender, EventArgs e)
		{
			if (listViewSaved.SelectedItems.Count > 0) {
				listViewSaved.Items.Remove(listViewSaved.SelectedItems[0]);
			}
		}

		/// <summary>
		/// Wired to the Click of toolStripMenuItemViewTask; edits only the description and the
		/// first column of the selected saved row.
		/// </summary>
		private void toolStripMenuItemViewPrint_Click(object sender, EventArgs e)
		{
			if (listViewSaved.SelectedItems.Count > 0) {
				DrugRecipeFields field = listViewSaved.SelectedItems[0].Tag as DrugRecipeFields;
				DescriptionDialog descDialog = new DescriptionDialog();
				descDialog.Description = field.Description;
				if (descDialog.ShowDialog() == DialogResult.OK) {
					field.Description = descDialog.Description;
					listViewSaved.SelectedItems[0].Text = field.Description;
				}
				descDialog.Dispose();
			}
		}

		private void listViewSaved_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				contextMenuStripView.Show(System.Windows.Forms.Cursor.Position);
			}
		}

		#endregion

		#region Private

		private void toolStripButtonNew_ButtonClick(object sender, EventArgs e)
		{
			// Create New Recipe
			DrugRecipeFields recipeFields = DrugRecipeFields.CreateNewRecipe(options);
			CreateNewRecipe(recipeFields);
		}

		/// <summary>
		/// In New mode, saving inside the form adds the recipe to listViewSaved; after the dialog
		/// closes, a non-empty patient name also adds it to listViewNew.
		/// </summary>
		public void CreateNewRecipe(DrugRecipeFields recipeFields)
		{
			DrugsRecipeForm recipeForm = CreateRecipeForm(recipeFields, RecipeStatus.New);
			DialogResult dr = recipeForm.ShowDialog();
			Options.DrugsDatabaseOptions = recipeForm.DrugsDatabaseOptions;
			if (recipeForm.Fields.PatientName.Length > 0) {
				AddRecipeToListView(listViewNew, recipeForm.Fields);
			}
			recipeForm.Dispose();
		}

		private void toolStripButtonSaveSaveForm_Click(object sender, EventArgs e)
		{
			DrugsRecipeForm form = sender as DrugsRecipeForm;
			DrugRecipeFields field = form.Fields;
			AddRecipeToListView(listViewSaved, field);
			form.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Every row keeps its DrugRecipeFields in Tag, which the update methods and the Options
		/// getter read back. An empty description is filled in on the field itself, for example
		/// patient name, Strings.recipeAt and the formatted date.
		/// </summary>
		private void AddRecipeToListView(ListView listView, DrugRecipeFields field)
		{
			ListViewItem item;
			if (string.IsNullOrEmpty(field.Description)) {
				field.Description = field.PatientName + Strings.recipeAt + field.Date.ToString(Strings.dateTimeFormat);
			}
			item = new ListViewItem(field.Description);
			item.SubItems.Add(field.PatientName);
			item.SubItems.Add(field.Date.ToString(Strings.dateTimeFormat));
			string s = "";
			// Entries of DrugLines that are not Drug objects are skipped; names are joined with
			// Strings.drugSeparator.
			foreach (object o in field.DrugLines) {
				Drug dr = o as Drug;
				if (dr != null) {
					string drugName = dr.TryGetNameOnly();
					s += drugName + Strings.drugSeparator;
				}
			}
			if (s.Length > 0) {
				// Drops the final two characters, the trailing separator when it is two characters
				// long.
				s = s.Remove(s.Length - 2);
			}
			item.SubItems.Add(s);
			item.Tag = field;
			// Inserting at index 0 keeps the newest row on top.
			listView.Items.Insert(0, item);
		}

		private void EditRecipeForm(DrugRecipeFields field)
		{
			DrugsRecipeForm recipeForm = CreateRecipeForm(field, RecipeStatus.Saved);
			DialogResult dr = recipeForm.ShowDialog();
			Options.DrugsDatabaseOptions = recipeForm.DrugsDatabaseOptions;
			recipeForm.Dispose();
		}

		private void toolStripButtonSavedForm_Click(object sender, EventArgs e)
		{
			(sender as DrugsRecipeForm).PatientsButtonVisible = this.patientsButtonVisible;
			DrugsRecipeForm form = sender as DrugsRecipeForm;
			DrugRecipeFields field = (sender as DrugsRecipeForm).Fields;
			UpdateViewItem(field);
			form.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Precondition: field must be the Tag of a row in listViewSaved, else itemFound stays null
		/// and the next assignment throws. Columns 1 to 3 are refreshed; the description column is
		/// left as it was.
		/// </summary>
		private void UpdateViewItem(DrugRecipeFields field)
		{
			ListViewItem itemFound = null;
			foreach (ListViewItem item in listViewSaved.Items) {
				if ((DrugRecipeFields)item.Tag == field) {
					itemFound = item;
					break;
				}
			}
			itemFound.SubItems[2].Text = field.Date.ToString(Strings.dateTimeFormat);
			itemFound.SubItems[1].Text = field.PatientName;
			string s = "";
			foreach (object o in field.DrugLines) {
				Drug dr = o as Drug;
				if (dr != null) {
					string drugName = dr.TryGetNameOnly();
					s += drugName + Strings.drugSeparator;
				}
			}
			if (s.Length > 0) {
				s = s.Remove(s.Length - 2);
			}
			itemFound.SubItems[3].Text = s;
		}

		private void NewRecipeForm(DrugRecipeFields field)
		{
			DrugsRecipeForm recipeForm = CreateRecipeForm(field, RecipeStatus.New);
			DialogResult dr = recipeForm.ShowDialog();
			Options.DrugsDatabaseOptions = recipeForm.DrugsDatabaseOptions;
			// Only a recipe with a patient name updates its row, found through the Fields the form
			// returns.
			if (recipeForm.Fields.PatientName.Length > 0) {
				field = recipeForm.Fields;
				UpdateNewViewItem(field);
			}
			recipeForm.Dispose();
		}

		/// <summary>
		/// Same as UpdateViewItem but searches listViewNew, with the same precondition that field
		/// is the Tag of one of its rows.
		/// </summary>
		private void UpdateNewViewItem(DrugRecipeFields field)
		{
			ListViewItem itemFound = null;
			foreach (ListViewItem item in listViewNew.Items) {
				if ((DrugRecipeFields)item.Tag == field) {
					itemFound = item;
					break;
				}
			}
			itemFound.SubItems[2].Text = field.Date.ToString(Strings.dateTimeFormat);
			itemFound.SubItems[1].Text = field.PatientName;
			string s = "";
			foreach (object o in field.DrugLines) {
				Drug dr = o as Drug;
				if (dr != null) {
					string drugName = dr.TryGetNameOnly();
					s += drugName + Strings.drugSeparator;
				}
			}
			if (s.Length > 0) {
				s = s.Remove(s.Length - 2);
			}
			itemFound.SubItems[3].Text = s;
		}

		private void toolStripButtonGetDefaultForm_Click(object sender, EventArgs e)
		{
			RecipePrinter.ShowPageSetup();
		}

		/// <summary>
		/// Every form gets the four forwarders and the current drug-database options before Fields
		/// is set. The status picks the one SaveButtonPressed handler: New adds to the saved list,
		/// Default replaces the default recipe, Saved refreshes an existing row; any other status
		/// leaves Save without a handler here.
		/// </summary>
		private DrugsRecipeForm CreateRecipeForm(DrugRecipeFields recipeFields, RecipeStatus recipeStatus)
		{
			DrugsRecipeForm recipeForm = new DrugsRecipeForm();
			recipeForm.PatientsButtonVisible = this.patientsButtonVisible;
			recipeForm.PatientListButtonPressed += new SelectPatientHandler(SelectPatient);
			recipeForm.CreateNewLetter += new NewLetterHandler(PatientsButtonHandler);
			recipeForm.AddDrugClicked += new OpenDrugsDBHandler(OpenDrugDatabase);
			recipeForm.AddTaskClicked += new CustomDescriptionHandler(AddTask);
			recipeForm.DrugsDatabaseOptions = Options.DrugsDatabaseOptions;
			recipeForm.Fields = recipeFields;

			switch (recipeStatus)
			{
				case RecipeStatus.New:
					recipeForm.SaveButtonPressed += new EventHandler(toolStripButtonSaveSaveForm_Click);
					break;
				case RecipeStatus.Default:
					recipeForm.SaveButtonPressed += new EventHandler(toolStripButtonSaveDefaultForm_Click);
					break;
				case RecipeStatus.Saved:
					recipeForm.SaveButtonPressed += new EventHandler(toolStripButtonSavedForm_Click);
					break;
				default:
					break;
			}
			return recipeForm;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and event wiring. Double clicks on listViewNew and listViewSaved open recipes,
		/// and a right click on listViewSaved shows contextMenuStripView. Its items call handlers
		/// under other names: ViewTask edits the description, ViewEdit edits the recipe, and
		/// ViewPrint deletes the row.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrugsRecipesControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listViewNew = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listViewSaved = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.panelFormImage = new System.Windows.Forms.Panel();
			this.labelFormImage = new System.Windows.Forms.Label();
			this.toolStripRecipes = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStripView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemViewTask = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemViewEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemViewPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureFormImage = new System.Windows.Forms.PictureBox();
			this.toolStripButtonNew = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButtonOpenDB = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGetDefaultForm = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSaveDefaultForm = new System.Windows.Forms.ToolStripButton();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panelFormImage.SuspendLayout();
			this.toolStripRecipes.SuspendLayout();
			this.contextMenuStripView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureFormImage)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listViewNew);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// listViewNew
			// 
			resources.ApplyResources(this.listViewNew, "listViewNew");
			this.listViewNew.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listViewNew.FullRowSelect = true;
			this.listViewNew.GridLines = true;
			this.listViewNew.Name = "listViewNew";
			this.listViewNew.UseCompatibleStateImageBehavior = false;
			this.listViewNew.View = System.Windows.Forms.View.Details;
			this.listViewNew.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItemView_Click);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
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
			this.groupBox2.Controls.Add(this.listViewSaved);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// listViewSaved
			// 
			resources.ApplyResources(this.listViewSaved, "listViewSaved");
			this.listViewSaved.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
			this.listViewSaved.FullRowSelect = true;
			this.listViewSaved.GridLines = true;
			this.listViewSaved.Name = "listViewSaved";
			this.listViewSaved.UseCompatibleStateImageBehavior = false;
			this.listViewSaved.View = System.Windows.Forms.View.Details;
			this.listViewSaved.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewSaved_MouseClick);
			this.listViewSaved.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.toolStripMenuItemViewTask_Click);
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
			// panelFormImage
			// 
			this.panelFormImage.BackColor = System.Drawing.Color.LightBlue;
			this.panelFormImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelFormImage.Controls.Add(this.labelFormImage);
			this.panelFormImage.Controls.Add(this.pictureFormImage);
			resources.ApplyResources(this.panelFormImage, "panelFormImage");
			this.panelFormImage.Name = "panelFormImage";
			// 
			// labelFormImage
			// 
			resources.ApplyResources(this.labelFormImage, "labelFormImage");
			this.labelFormImage.Name = "labelFormImage";
			// 
			// toolStripRecipes
			// 
			this.toolStripRecipes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripSeparator1,
            this.toolStripButtonOpenDB,
            this.toolStripSeparator3,
            this.toolStripButtonGetDefaultForm,
            this.toolStripButtonSaveDefaultForm});
			resources.ApplyResources(this.toolStripRecipes, "toolStripRecipes");
			this.toolStripRecipes.Name = "toolStripRecipes";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// contextMenuStripView
			// 
			this.contextMenuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemViewTask,
            this.toolStripSeparator4,
            this.toolStripMenuItemViewEdit,
            this.toolStripMenuItemViewPrint});
			this.contextMenuStripView.Name = "contextMenuStripView";
			resources.ApplyResources(this.contextMenuStripView, "contextMenuStripView");
			// 
			// toolStripMenuItemViewTask
			// 
			this.toolStripMenuItemViewTask.Name = "toolStripMenuItemViewTask";
			resources.ApplyResources(this.toolStripMenuItemViewTask, "toolStripMenuItemViewTask");
			this.toolStripMenuItemViewTask.Click += new System.EventHandler(this.toolStripMenuItemViewPrint_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// toolStripMenuItemViewEdit
			// 
			this.toolStripMenuItemViewEdit.Name = "toolStripMenuItemViewEdit";
			resources.ApplyResources(this.toolStripMenuItemViewEdit, "toolStripMenuItemViewEdit");
			this.toolStripMenuItemViewEdit.Click += new System.EventHandler(this.toolStripMenuItemViewEdit_Click);
			// 
			// toolStripMenuItemViewPrint
			// 
			this.toolStripMenuItemViewPrint.Name = "toolStripMenuItemViewPrint";
			resources.ApplyResources(this.toolStripMenuItemViewPrint, "toolStripMenuItemViewPrint");
			this.toolStripMenuItemViewPrint.Click += new System.EventHandler(this.toolStripMenuItemViewDelete_Click);
			// 
			// pictureFormImage
			// 
			this.pictureFormImage.Image = global::App.Resources.ImageResources.form_red;
			resources.ApplyResources(this.pictureFormImage, "pictureFormImage");
			this.pictureFormImage.Name = "pictureFormImage";
			this.pictureFormImage.TabStop = false;
			// 
			// toolStripButtonNew
			// 
			this.toolStripButtonNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew});
			this.toolStripButtonNew.Image = global::App.Resources.ImageResources.form_red_edit;
			resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
			this.toolStripButtonNew.Name = "toolStripButtonNew";
			this.toolStripButtonNew.ButtonClick += new System.EventHandler(this.toolStripButtonNew_ButtonClick);
			// 
			// toolStripMenuItemNew
			// 
			this.toolStripMenuItemNew.Image = global::App.Resources.ImageResources.form_green;
			this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
			resources.ApplyResources(this.toolStripMenuItemNew, "toolStripMenuItemNew");
			this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
			// 
			// toolStripButtonOpenDB
			// 
			this.toolStripButtonOpenDB.Image = global::App.Resources.ImageResources.bottle_of_pills;
			resources.ApplyResources(this.toolStripButtonOpenDB, "toolStripButtonOpenDB");
			this.toolStripButtonOpenDB.Name = "toolStripButtonOpenDB";
			this.toolStripButtonOpenDB.Click += new System.EventHandler(this.toolStripButtonOpenDB_Click);
			// 
			// toolStripButtonGetDefaultForm
			// 
			this.toolStripButtonGetDefaultForm.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonGetDefaultForm.Image = global::App.Resources.ImageResources.pageSetup;
			resources.ApplyResources(this.toolStripButtonGetDefaultForm, "toolStripButtonGetDefaultForm");
			this.toolStripButtonGetDefaultForm.Name = "toolStripButtonGetDefaultForm";
			this.toolStripButtonGetDefaultForm.Click += new System.EventHandler(this.toolStripButtonGetDefaultForm_Click);
			// 
			// toolStripButtonSaveDefaultForm
			// 
			resources.ApplyResources(this.toolStripButtonSaveDefaultForm, "toolStripButtonSaveDefaultForm");
			this.toolStripButtonSaveDefaultForm.Image = global::App.Resources.ImageResources.view;
			this.toolStripButtonSaveDefaultForm.Name = "toolStripButtonSaveDefaultForm";
			// 
			// DrugsRecipesControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panelFormImage);
			this.Controls.Add(this.toolStripRecipes);
			this.Name = "DrugsRecipesControl";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panelFormImage.ResumeLayout(false);
			this.panelFormImage.PerformLayout();
			this.toolStripRecipes.ResumeLayout(false);
			this.toolStripRecipes.PerformLayout();
			this.contextMenuStripView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureFormImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
