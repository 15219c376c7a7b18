/*
 * Shows a modal search form with four toggle-button filters (location, prescribing doctor, company
 * and tests) and turns the user's choices into a FindLabFileTestData. The constructor fills the
 * three combo boxes from the LabDatabase and its client supplier. When options are given, it can
 * also preset the location filter. Each toggle's CheckedChanged handler shows or hides its group
 * box, and the test group collects LabTest items through LabTestSelectionDialog. The find button
 * closes the form with OK, after a confirmation if no filter is on, and the caller then reads
 * FindData, which is rebuilt from the controls at that moment.
 */
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.LabInterfaceLibrary {
public class FindLabFileTestsDialog : Form {

    /// <summary>
    /// labDB must not be null, since its ClientSupplier and lists are read at once; options may be
    /// null.
    /// </summary>
    public FindLabFileTestsDialog( LabDatabase labDB, LabOptions options ) {
        InitializeComponent();
        _labDB = labDB;
        _clientSupplier = labDB.ClientSupplier;
        _options = options;
        // Combo boxes are filled once, at construction; later database changes are not reflected
        // while the dialog is open.
        _companyComboBox.Items.AddRange( _clientSupplier.GetCompanies().ToArray() );
        _labLocationComboBox.Items.AddRange( labDB.LabLocations.ToArray() );
        _doctorComboBox.Items.AddRange( labDB.LabPrescribingDoctors.ToArray() );

        // With no options the location filter starts unchecked and its group stays hidden.
        if ( options != null ) {
            SetupLabLocationComboBox( options.PresetLabLocationID );
        }
    }

    /* Properties ---------------------------------------------------------------------------------------------------------*/

    public FindLabFileTestData FindData {
        // Rebuilt from the controls on every read, so read it after the dialog closes and before
        // it is disposed.
        get {
            return GetFindData();
        }
    }


    /* Private Properties -----------------------------------------------------------------------------------------------*/

    private Boolean AtLeastOneCheckboxChecked {
        // Only the four filter toggles count here; the inverted-search box and the combo or list
        // contents are not looked at, so a toggle that is on with nothing chosen still passes.
        get {
            if ( _locationCheckBox.Checked ) {
                return true;
            }

            if ( _doctorCheckBox.Checked ) {
                return true;
            }

            if ( _companyCheckBox.Checked ) {
                return true;
            }

            if ( _testCheckbox.Checked ) {
                return true;
            }

            return false;
        }
    }

    /* --------------------------------------------------------------------------------------------------------------------*/


    private FindLabFileTestData GetFindData() {
        // Each call returns a new object. Fields for filters that are off are never assigned, so
        // the caller sees whatever FindLabFileTestData holds by default for them.
        FindLabFileTestData newFindData = new FindLabFileTestData();

        // A filter that is checked but has nothing selected leaves its ID unset, so it is not
        // counted as set here even though AtLeastOneCheckboxChecked treats it as set.
        if ( _locationCheckBox.Checked ) {
            LabLocation location = _labLocationComboBox.SelectedItem as LabLocation;
            if ( location != null ) {
                newFindData.LabLocationID = location.ID;
            }
        }
        if ( _doctorCheckBox.Checked ) {
            LabPrescribingDoctor doctor = _doctorComboBox.SelectedItem as LabPrescribingDoctor;
            if ( doctor != null ) {
                newFindData.PrescribingDoctorID = doctor.ID;
            }
        }
        if ( _companyCheckBox.Checked ) {
            Client company = _companyComboBox.SelectedItem as Client;
            if ( company != null ) {
                newFindData.CompanyID = company.ID;
            }
        }
        // Every item in the list box is sent, whether or not the inverted box is checked; an empty
        // list still yields an empty, non-null LabTestIDs when this filter is on. The inverted
        // flag is only read when the test filter is checked.
        if ( _testCheckbox.Checked ) {
            newFindData.LabTestIDs = new List<int>();
            // The foreach casts each list item to LabTest, so the list must only ever receive
            // LabTest objects, as testAddButton_Click does.
            foreach ( LabTest test in _testsNotIncludedListBox.Items ) {
                newFindData.LabTestIDs.Add( test.ID );
            }
            newFindData.InvertedTestSearch = _invertedTestSearchCheckBox.Checked;
        }
        return newFindData;
    }

    private void SetupLabLocationComboBox( int newLabLocationID ) {
        // Zero means no preset location, so the location filter stays off.
        if ( newLabLocationID == 0 ) {
            _locationCheckBox.Checked = false;
            return;
        }

        // Checking the box also shows the location group through its CheckedChanged handler.
        _locationCheckBox.Checked = true;
        foreach ( Object o in _labLocationComboBox.Items ) {
            // Assumes every item is a LabLocation; any other item type would make the cast null
            // and throw. If no ID matches, the box stays checked with no selection.
            if ( ( o as LabLocation ).ID == newLabLocationID ) {
                _labLocationComboBox.SelectedItem = o;
                break;
            }
        }
    }

    /// <summary>
    /// Only the no-filter case is handled here; with any filter checked, the button's
    /// DialogResult.OK closes the form unchanged.
    /// </summary>
    private void FindButton_Click( object sender, EventArgs e ) {
        // Example: with all four toggles off and the user answering Yes, DialogResult becomes OK
        // and the form closes with a FindData that has no filter set.
        if ( !AtLeastOneCheckboxChecked ) {
            if ( MessageBox.Show( A.Resources.NessunParametroSelezionatoSiÈSicuriDiVolerContinuare, A.Resources.Ricerca, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No ) {
                // Setting None overrides the find button's own OK result, so the form stays open
                // and the user can pick a filter.
                DialogResult = DialogResult.None;
                return;
            } else {
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// Every group box starts hidden in InitializeComponent, and these four handlers keep each
    /// one's visibility equal to its toggle's Checked state.
    /// </summary>
    private void locationCheckBox_CheckedChanged( object sender, EventArgs e ) {
        _locationGroupBox.Visible = _locationCheckBox.Checked;
    }

    private void doctorCheckBox_CheckedChanged( object sender, EventArgs e ) {
        _doctorGroupBox.Visible = _doctorCheckBox.Checked;
    }

    private void companyCheckBox_CheckedChanged( object sender, EventArgs e ) {
        _companyGroupBox.Visible = _companyCheckBox.Checked;
    }

    private void testCheckbox_CheckedChanged( object sender, EventArgs e ) {
        _testGroupBox.Visible = _testCheckbox.Checked;
    }

    private void testAddButton_Click( object sender, EventArgs e ) {
        // The selection dialog reads from the same LabDatabase the form was built with. Each
        // chosen LabTest object goes into the list as is, which is what lets GetFindData read its
        // ID later.
        LabTestSelectionDialog dialog = new LabTestSelectionDialog( _labDB, null );
        if ( dialog.ShowDialog() == DialogResult.OK ) {
            // Duplicates are not filtered; the same test can be added twice and its ID sent twice.
            if ( dialog.SelectedLabTest != null ) {
                _testsNotIncludedListBox.Items.Add( dialog.SelectedLabTest );
            }
        }
        // The selection dialog is disposed whatever the result; it is not disposed if ShowDialog
        // throws.
        dialog.Dispose();
    }


    /* --------------------------------------------------------------------------------------------------------------------*/

    protected override void Dispose( bool disposing ) {
        // Only managed components are released when disposing is true; the base Form then disposes
        // its child controls.
        if ( disposing ) {
            if ( components != null ) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    /* --------------------------------------------------------------------------------------------------------------------*/

    #region fields



    private IClientSupplier _clientSupplier;
    /// <summary>
    /// Stored from the constructor; the only option read is PresetLabLocationID, and that happens
    /// during construction.
    /// </summary>
    private LabOptions _options;
    /// <summary>
    /// Kept so the add button can open LabTestSelectionDialog on the same database.
    /// </summary>
    private LabDatabase _labDB;

    #endregion fields

    /* --------------------------------------------------------------------------------------------------------------------*/

    #region classes

    public delegate void FindLabFileDataHandler( FindLabFileData newFindData );

    #endregion classes


    /* --------------------------------------------------------------------------------------------------------------------*/

    private IContainer components;
    /// <summary>
    /// The cancel button carries DialogResult.Cancel and is the form's CancelButton, so Escape
    /// closes the form without calling GetFindData.
    /// </summary>
    private Button _cancelButton;
    /// <summary>
    /// As AcceptButton, Enter also triggers this button and goes through FindButton_Click's
    /// no-filter check.
    /// </summary>
    private Button _findButton;
    private CheckBox _locationCheckBox;
    private GroupBox _locationGroupBox;
    private CheckBox _doctorCheckBox;
    private GroupBox _doctorGroupBox;
    /// <summary>
    /// The test filter toggle is named with a lower-case "box", unlike the other three; both its
    /// handler and GetFindData read it.
    /// </summary>
    private CheckBox _testCheckbox;
    private GroupBox _companyGroupBox;
    private CheckBox _companyCheckBox;
    private GroupBox _testGroupBox;
    /// <summary>
    /// Read only when the test filter is on; it decides the InvertedTestSearch flag sent with the
    /// same LabTestIDs list.
    /// </summary>
    private CheckBox _invertedTestSearchCheckBox;
    private ComboBox _labLocationComboBox;
    private ComboBox _doctorComboBox;
    private ComboBox _companyComboBox;
    private Button _testAddButton;
    /// <summary>
    /// Its items are the tests sent as LabTestIDs whether the search is inverted or not. Items can
    /// only be added, through the add button; no remove control is wired here.
    /// </summary>
    private ListBox _testsNotIncludedListBox;

    /* --------------------------------------------------------------------------------------------------------------------*/

    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindLabFileTestsDialog));
            _cancelButton = new System.Windows.Forms.Button();
            _findButton = new System.Windows.Forms.Button();
            _locationCheckBox = new System.Windows.Forms.CheckBox();
            _locationGroupBox = new System.Windows.Forms.GroupBox();
            _labLocationComboBox = new System.Windows.Forms.ComboBox();
            _doctorCheckBox = new System.Windows.Forms.CheckBox();
            _doctorGroupBox = new System.Windows.Forms.GroupBox();
            _doctorComboBox = new System.Windows.Forms.ComboBox();
            _companyCheckBox = new System.Windows.Forms.CheckBox();
            _companyGroupBox = new System.Windows.Forms.GroupBox();
            _companyComboBox = new System.Windows.Forms.ComboBox();
            _testCheckbox = new System.Windows.Forms.CheckBox();
            _testGroupBox = new System.Windows.Forms.GroupBox();
            _testsNotIncludedListBox = new System.Windows.Forms.ListBox();
            _testAddButton = new System.Windows.Forms.Button();
            _invertedTestSearchCheckBox = new System.Windows.Forms.CheckBox();

            _locationGroupBox.SuspendLayout();
            _doctorGroupBox.SuspendLayout();
            _companyGroupBox.SuspendLayout();
            _testGroupBox.SuspendLayout();
            SuspendLayout();

            _cancelButton.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom ) ) );
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.ImeMode = ImeMode.NoControl;
            _cancelButton.Location = new Point(239, 367);
            _cancelButton.Name = "cancelButton";
            _cancelButton.Size = new Size(107, 32);
            _cancelButton.TabIndex = 38;
            _cancelButton.Text = A.Resources.Cancel;
            _cancelButton.UseVisualStyleBackColor = true;

            _findButton.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom ) ) );
            _findButton.DialogResult = DialogResult.OK;
            _findButton.Image = ( (Image)( ( A.Resources.view2 ) ) );
            _findButton.ImageAlign = ContentAlignment.MiddleLeft;
            _findButton.ImeMode = ImeMode.NoControl;
            _findButton.Location = new Point(65, 367);
            _findButton.Name = "findButton";
            _findButton.Size = new Size(107, 32);
            _findButton.TabIndex = 37;
            _findButton.Text = A.Resources.Find;
            _findButton.UseVisualStyleBackColor = true;
            _findButton.Click += new EventHandler( FindButton_Click );

            _locationCheckBox.Appearance = Appearance.Button;
            _locationCheckBox.Font = new Font( A.Resources.Tahoma, 8.25f );
            _locationCheckBox.Image = ( (Image)( ( A.Resources.hospital1 ) ) );
            _locationCheckBox.ImageAlign = ContentAlignment.TopCenter;
            _locationCheckBox.ImeMode = ImeMode.NoControl;
            _locationCheckBox.Location = new Point(12, 24);
            _locationCheckBox.Name = "hospitalCheckBox";
            _locationCheckBox.Size = new Size(65, 61);
            _locationCheckBox.TabIndex = 43;
            _locationCheckBox.Text = A.Resources.Location;
            _locationCheckBox.TextAlign = ContentAlignment.BottomCenter;
            _locationCheckBox.CheckedChanged += new EventHandler( locationCheckBox_CheckedChanged );

            _locationGroupBox.Controls.Add( _labLocationComboBox );
            _locationGroupBox.Location = new Point(96, 19);
            _locationGroupBox.Name = "hospitalGroupBox";
            _locationGroupBox.Size = new Size(298, 66);
            _locationGroupBox.TabIndex = 44;
            _locationGroupBox.TabStop = false;
            _locationGroupBox.Text = A.Resources.LabLocation;
            _locationGroupBox.Visible = false;

            _labLocationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _labLocationComboBox.FormattingEnabled = true;
            _labLocationComboBox.Location = new Point(26, 28);
            _labLocationComboBox.Name = "hospitalComboBox";
            _labLocationComboBox.Size = new Size(254, 21);
            _labLocationComboBox.TabIndex = 0;

            _doctorCheckBox.Appearance = Appearance.Button;
            _doctorCheckBox.Font = new Font( A.Resources.Tahoma, 8.25f );
            _doctorCheckBox.Image = ( (Image)( ( A.Resources.doctor ) ) );
            _doctorCheckBox.ImageAlign = ContentAlignment.TopCenter;
            _doctorCheckBox.ImeMode = ImeMode.NoControl;
            _doctorCheckBox.Location = new Point(12, 96);
            _doctorCheckBox.Name = "doctorCheckBox";
            _doctorCheckBox.Size = new Size(65, 61);
            _doctorCheckBox.TabIndex = 45;
            _doctorCheckBox.Text = A.Resources.DoctorString;
            _doctorCheckBox.TextAlign = ContentAlignment.BottomCenter;
            _doctorCheckBox.CheckedChanged += new EventHandler( doctorCheckBox_CheckedChanged );

            _doctorGroupBox.Controls.Add( _doctorComboBox );
            _doctorGroupBox.Location = new Point(96, 91);
            _doctorGroupBox.Name = "doctorGroupBox";
            _doctorGroupBox.Size = new Size(298, 66);
            _doctorGroupBox.TabIndex = 46;
            _doctorGroupBox.TabStop = false;
            _doctorGroupBox.Text = A.Resources.PrescribingDoctor;
            _doctorGroupBox.Visible = false;

            _doctorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _doctorComboBox.FormattingEnabled = true;
            _doctorComboBox.Location = new Point(26, 22);
            _doctorComboBox.Name = "doctorComboBox";
            _doctorComboBox.Size = new Size(254, 21);
            _doctorComboBox.TabIndex = 1;

            _companyCheckBox.Appearance = Appearance.Button;
            _companyCheckBox.Font = new Font( A.Resources.Tahoma, 8.25f );
            _companyCheckBox.Image = ( (Image)( ( A.Resources.officebuilding ) ) );
            _companyCheckBox.ImageAlign = ContentAlignment.TopCenter;
            _companyCheckBox.ImeMode = ImeMode.NoControl;
            _companyCheckBox.Location = new Point(12, 170);
            _companyCheckBox.Name = "companyCheckBox";
            _companyCheckBox.Size = new Size(65, 61);
            _companyCheckBox.TabIndex = 45;
            _companyCheckBox.Text = A.Resources.Company;
            _companyCheckBox.TextAlign = ContentAlignment.BottomCenter;
            _companyCheckBox.CheckedChanged += new EventHandler( companyCheckBox_CheckedChanged );

            _companyGroupBox.Controls.Add( _companyComboBox );
            _companyGroupBox.Location = new Point(96, 165);
            _companyGroupBox.Name = "companyGroupBox";
            _companyGroupBox.Size = new Size(298, 66);
            _companyGroupBox.TabIndex = 46;
            _companyGroupBox.TabStop = false;
            _companyGroupBox.Text = A.Resources.CompanyOrAgreement;
            _companyGroupBox.Visible = false;

            _companyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _companyComboBox.FormattingEnabled = true;
            _companyComboBox.Location = new Point(26, 27);
            _companyComboBox.Name = "companyComboBox";
            _companyComboBox.Size = new Size(254, 21);
            _companyComboBox.TabIndex = 1;

            _testCheckbox.Appearance = Appearance.Button;
            _testCheckbox.Font = new Font( A.Resources.Tahoma, 8.25f );
            _testCheckbox.Image = ( (Image)( ( A.Resources.potion_blue1 ) ) );
            _testCheckbox.ImageAlign = ContentAlignment.TopCenter;
            _testCheckbox.ImeMode = ImeMode.NoControl;
            _testCheckbox.Location = new Point(12, 242);
            _testCheckbox.Name = "testCheckbox";
            _testCheckbox.Size = new Size(65, 61);
            _testCheckbox.TabIndex = 47;
            _testCheckbox.Text = A.Resources.Test;
            _testCheckbox.TextAlign = ContentAlignment.BottomCenter;
            _testCheckbox.CheckedChanged += new EventHandler( testCheckbox_CheckedChanged );

            _testGroupBox.Controls.Add( _invertedTestSearchCheckBox );
            _testGroupBox.Controls.Add( _testsNotIncludedListBox );
            _testGroupBox.Controls.Add( _testAddButton );
            _testGroupBox.Location = new Point(96, 237);
            _testGroupBox.Name = "testGroupBox";
            _testGroupBox.Size = new Size(298, 124);
            _testGroupBox.TabIndex = 48;
            _testGroupBox.TabStop = false;
            _testGroupBox.Text = A.Resources.TestIncluded;
            _testGroupBox.Visible = false;

            _testsNotIncludedListBox.FormattingEnabled = true;
            _testsNotIncludedListBox.Location = new Point(26, 16);
            _testsNotIncludedListBox.Name = "testsNotIncludedListBox";
            _testsNotIncludedListBox.Size = new Size(228, 82);
            _testsNotIncludedListBox.TabIndex = 4;

            _testAddButton.Image = ( (Image)( ( A.Resources.add2 ) ) );
            _testAddButton.Location = new Point(260, 16);
            _testAddButton.Name = "testAddButton";
            _testAddButton.Size = new Size(32, 23);
            _testAddButton.TabIndex = 3;
            _testAddButton.UseVisualStyleBackColor = true;
            _testAddButton.Click += new EventHandler( testAddButton_Click );

            _invertedTestSearchCheckBox.AutoSize = true;
            _invertedTestSearchCheckBox.Location = new Point(26, 101);
            _invertedTestSearchCheckBox.Name = "invertedTestSearchCheckBox";
            _invertedTestSearchCheckBox.Size = new Size(229, 17);
            _invertedTestSearchCheckBox.TabIndex = 5;
            _invertedTestSearchCheckBox.Text = A.Resources.InvertedSearchNotIncludingTheseTests;
            _invertedTestSearchCheckBox.UseVisualStyleBackColor = true;

            AcceptButton = _findButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancelButton;
            ClientSize = new Size(411, 411);
            Controls.Add( _testCheckbox );
            Controls.Add( _testGroupBox );
            Controls.Add( _companyCheckBox );
            Controls.Add( _doctorCheckBox );
            Controls.Add( _companyGroupBox );
            Controls.Add( _doctorGroupBox );
            Controls.Add( _locationCheckBox );
            Controls.Add( _locationGroupBox );
            Controls.Add( _cancelButton );
            Controls.Add( _findButton );
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ( (Icon)( resources.GetObject( A.Resources.ThisIcon ) ) );
            MaximizeBox = false;
            Name = "FindDialog";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = A.Resources.FindLabTestsInFiles;
            _locationGroupBox.ResumeLayout( false );
            _doctorGroupBox.ResumeLayout( false );
            _companyGroupBox.ResumeLayout( false );
            _testGroupBox.ResumeLayout( false );
            _testGroupBox.PerformLayout();
            ResumeLayout( false );
        }

    /* --------------------------------------------------------------------------------------------------------------------*/
} }
