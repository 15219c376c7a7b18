/*
 * Shows a list of found lab files in a modal dialog and lets the user pick one, print or export
 * them, bill them or view their tests. The constructor hands the list to a LabFileListControl and
 * wires its events; when a row is edited there, the change is written straight to the LabDatabase.
 * The export paths read either the current selection or the full list given to the constructor.
 * Billing goes out through the BillLabFileList event, and the dialog closes with Cancel.
 */
using Brividor.VelriTra.Office;
using Brividor.GenericDatabaseLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using A;
using Brividor.LabInterfaceLibrary.Reports;
using Brividor.RichEditorControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.LabInterfaceLibrary
{
	using Resources = A.Resources;
	public class LabFilesFoundDialog : Form
	{
		private LabDatabase labDatabase;

		private LabOptions options;

		/// <summary>
		/// Search criteria; used only to build a date-range title for the tests report.
		/// </summary>
		private FindLabFileData findData;

		/// <summary>
		/// The full list given to the constructor. The spreadsheet export uses this list, not the
		/// selection.
		/// </summary>
		private List<LabFile> labFileList;

		private IContainer components;

		private Button printButton;

		private Button cancelButton;

		private Button okButton;

		private LabFileListControl labFileListControl;

		private Button modifyButton;

		private Button billButton;

		private ToolStripButton urgentToolStripButton;

		private ToolStripButton printedToolStripButton;

		private ToolStripButton handedToolStripButton;

		private ToolStripButton sendByEmailToolStripButton;

		private ToolStripButton modifyUrgentToolStripButton;

		private ToolStripButton modifyPrintedToolStripButton;

		private ToolStripButton modifyHandedToolStripButton;

		private ToolStripButton modifySendByEmailToolStripButton;

		private ToolStripButton stopMarkingToolStripButton;

		private CheckBox multiSelectCheckBox;

		private Button selectAllButton;

		private CheckBox editLabFilesCheckBox;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LabFile SelectedLabFile => labFileListControl.SelectedLabFile;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<LabFile> SelectedLabFiles => labFileListControl.SelectedList;

		public event LabFilesHandler BillLabFileList;

		/// <summary>
		/// InitializeComponent must run first so the list control exists. Single selection is then
		/// forced, replacing the designer's MultiSelect = true, until the multi-select box is
		/// checked.
		/// </summary>
		public LabFilesFoundDialog(List<LabFile> labFileList, FindLabFileData findData, LabDatabase labDB, LabOptions options)
		{
			InitializeComponent();
			this.findData = findData;
			this.options = options;
			labDatabase = labDB;
			this.labFileList = labFileList;
			labFileListControl.SetLabFileList(labFileList);
			labFileListControl.SelectionOK += IsSelectedOK;
			labFileListControl.LabFileModified += LabFileModified;
			labFileListControl.MultiSelect = false;
		}

		/// <summary>
		/// Handles edits made in the list control and saves each one at once. The database's result
		/// is passed back to the control.
		/// </summary>
		private bool LabFileModified(LabFile labFile)
		{
			return labDatabase.ModifyLabFile(labFile);
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Closes the dialog with OK only when a file is selected; otherwise the dialog stays open.
		/// </summary>
		private void IsSelectedOK(object sender, EventArgs e)
		{
			if (labFileListControl.SelectedLabFile != null)
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// The button's own DialogResult is applied before Click runs, so this handler's value
		/// decides. With nothing selected, the dialog closes as Cancel.
		/// </summary>
		private void OK_Click(object sender, EventArgs e)
		{
			if (labFileListControl.SelectedLabFile != null)
			{
				base.DialogResult = DialogResult.OK;
				return;
			}
			base.DialogResult = DialogResult.Cancel;
		}

		private void Print_Click(object sender, EventArgs e)
		{
			OnExportSelected();
		}

		private void OnExportSelected()
		{
			// The list order fixes ReportIndex: 0 files report, 1 tests grouped by location, 2
			// tests grouped by company, 3 first pages.
			ExportFormatDialog dlg = new ExportFormatDialog(TargetExportFormat.PlainText | TargetExportFormat.Report, new string[4]
			{
				Resources.LabFilesReport,
				Resources.LabTestsReport + " - " + Resources.LabLocation,
				Resources.LabTestsReport + " - " + Resources.Company,
				Resources.FirstPageOfReport
			});
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				switch (dlg.TargetExportFormat)
				{
					case TargetExportFormat.PlainText:
						OnPrintSelectedToRtf();
						break;
					// The two spreadsheet outputs both go through the spreadsheet export,
					// passing 0 or 1 as the format argument.
					case TargetExportFormat.Excel1:
						OnPrintSelectedXps(0);
						break;
					case TargetExportFormat.Excel2:
						OnPrintSelectedXps(1);
						break;
					case TargetExportFormat.Report:
						switch (dlg.ReportIndex)
						{
							case 0:
								OnPrintSelectedFilesReport();
								break;
							case 1:
								OnPrintSelectedTestsReport(findData, LabFile.LabFileField.LocationName);
								break;
							case 2:
								OnPrintSelectedTestsReport(findData, LabFile.LabFileField.CompanyName);
								break;
							case 3:
								OnPrintSelectedFirstPageReports();
								break;
						}
						break;
				}
			}
			dlg.Dispose();
		}

		private void OnPrintSelectedFilesReport()
		{
			LabFileListReportDialog dlg = new LabFileListReportDialog(SelectedLabFiles);
			DialogResult dlgResult = dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// A title is set only when both date bounds were given. For example, a set MinDate with
		/// MaxDate left at DateTime.MaxValue gives a null title.
		/// </summary>
		private void OnPrintSelectedTestsReport(FindLabFileData findTestsData, LabFile.LabFileField labFileField)
		{
			List<LabFileTest> lst = GetSelectedTests();
			string title = null;
			if (findTestsData != null && findTestsData.MinDate != DateTime.MinValue && findTestsData.MaxDate != DateTime.MaxValue)
			{
				title = string.Format(Resources.LabFileTestsBetweenDatesReport, findTestsData.MinDate.ToShortDateString(), findTestsData.MaxDate.ToShortDateString());
			}
			LabFileTestReportDialog dlg = new LabFileTestReportDialog(lst, labFileField, title);
			DialogResult dlgResult = dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Each selected file gets its own auto-printing dialog. Printed is read right after Show
		/// returns; only when it is true is the file flagged as printed and saved.
		/// </summary>
		private void OnPrintSelectedFirstPageReports()
		{
			foreach (LabFile selectedLabFile in labFileListControl.SelectedList)
			{
				LabFileFirstPageReportDialog labFilePrintDlg = new LabFileFirstPageReportDialog(selectedLabFile, options)
				{
					AutoPrintAndClose = true
				};
				labFilePrintDlg.Show();
				if (labFilePrintDlg.Printed)
				{
					selectedLabFile.Printed = true;
					bool modified = labDatabase.ModifyLabFile(selectedLabFile);
				}
				labFilePrintDlg.Dispose();
			}
		}

		private void OnPrintSelectedToRtf()
		{
			RichEditorForm dlg = new RichEditorForm(Resources.LabFileExport);
			RichEditorControls.AdvRichTextBox rtb = dlg.EditorControl.AdvRichEditComponent;
			foreach (LabFile labFile in SelectedLabFiles)
			{
				// The heading line is appended as RTF in the caption font, and the details follow
				// as plain text, so each file forms one block ended by a separator.
				rtb.AppendTextAsRtf(string.Format(Resources.LabFileN0Date1LabLocation2, labFile.Number, labFile.Date.ToShortDateString(), labFile.Location.Name), SystemFonts.CaptionFont);
				rtb.AppendText(string.Format(Resources.Patient0Company1PrescribingDoctor2ReadyForPickUp3Urgent4Printed5Handed6, labFile.PatientFullName, labFile.CompanyName, labFile.PrescribingDoctorName, labFile.ReadyForPickup.ToShortDateString(), labFile.UrgentString, labFile.PrintedString, labFile.HandedString));
				rtb.InsertSeparatorLine();
			}
			DialogResult dlgResult = dlg.ShowDialog();
			dlg.Dispose();
		}

		private void OnPrintSelectedXps(int format)
		{
			string[] headers = new string[17]
			{
				Resources.NumberString,
				Resources.Date,
				Resources.ReadyForPickup,
				Resources.Location,
				Resources.Patient,
				Resources.TaxID,
				Resources.WorkingPlace,
				Resources.PrescribingDoctor,
				Resources.Notes,
				Resources.Urgent,
				Resources.Printed,
				Resources.Handed,
				Resources.SendByEmail,
				Resources.Billed,
				Resources.TotalPrice,
				Resources.Tests,
				Resources.TestsNotes
			};
			// One row per lab file and one column per header. The writes below must stay in header
			// order, because colIndex only counts up.
			object[,] objData = new object[labFileList.Count, headers.Length];
			int colIndex = 0;
			int rowIndex = 0;
			foreach (LabFile labFile in labFileList)
			{
				colIndex = 0;
				objData[rowIndex, colIndex++] = labFile.Number;
				objData[rowIndex, colIndex++] = labFile.Date;
				objData[rowIndex, colIndex++] = labFile.ReadyForPickup;
				objData[rowIndex, colIndex++] = labFile.LocationName;
				// The Patient column holds the company name when the file has a company, and the
				// patient's name otherwise.
				if (labFile.HasCompany)
				{
					objData[rowIndex, colIndex++] = labFile.CompanyName;
				}
				else
				{
					objData[rowIndex, colIndex++] = labFile.Patient.FullName;
				}
				objData[rowIndex, colIndex++] = labFile.PatientTaxIDNumber;
				objData[rowIndex, colIndex++] = labFile.PatientWorkplace;
				objData[rowIndex, colIndex++] = labFile.PrescribingDoctorName;
				objData[rowIndex, colIndex++] = labFile.Notes;
				objData[rowIndex, colIndex++] = labFile.UrgentString;
				objData[rowIndex, colIndex++] = labFile.PrintedString;
				objData[rowIndex, colIndex++] = labFile.HandedString;
				objData[rowIndex, colIndex++] = labFile.SendByEmailString;
				// A file with no bill shows the NotAvailable text instead of a bill number.
				if (labFile.Bill != null)
				{
					objData[rowIndex, colIndex++] = labFile.Bill.Number;
				}
				else
				{
					objData[rowIndex, colIndex++] = Resources.NotAvailable;
				}
				objData[rowIndex, colIndex++] = labFile.TotalPriceString;
				objData[rowIndex, colIndex++] = labFile.TestCount;
				objData[rowIndex, colIndex++] = labFile.TestsNotes;
				rowIndex++;
			}
			ImportExportOptions opts = new ImportExportOptions();
			ImportExportOptions optResult = ExcelExporter.Export(objData, headers, opts);
		}

		/// <summary>
		/// More than 30 selected files (31 or more) needs a Yes before billing goes ahead.
		/// </summary>
		private void Bill_Click(object sender, EventArgs e)
		{
			if (SelectedLabFiles.Count > 30 && MessageBox.Show(string.Format(Resources.AreYouSureYouWantToBill0LabFiles, SelectedLabFiles.Count), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			List<LabFile> billedLabFiles = SelectedLabFiles.FindAll((LabFile lf) => lf.BillID != 0);
			// If some files already have a bill, the user chooses: Yes bills every selected file,
			// No bills only the unbilled ones, and Cancel stops and keeps the dialog open.
			// Example: 5 selected with 2 billed shows 2 and 3, and No passes the 3 unbilled files.
			if (billedLabFiles.Count > 0)
			{
				List<LabFile> notBilledLabFile = SelectedLabFiles.FindAll((LabFile lf) => lf.BillID == 0);
				DialogResult dlgResult = MessageBox.Show(string.Format(Resources._0LabFilesAreAlreadyBilledAnd1AreWithoutBillDoYouWantToIncludeAlreadyBilledLabFiles, billedLabFiles.Count, notBilledLabFile.Count), Resources.Warning2, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (dlgResult)
				{
					case DialogResult.No:
						// DialogResult is set before the event is raised, so the modal dialog
						// closes after this handler returns.
						base.DialogResult = DialogResult.Cancel;
						BillLabFileList(notBilledLabFile);
						return;
					case DialogResult.Cancel:
						return;
				}
			}
			base.DialogResult = DialogResult.Cancel;
			BillLabFileList(SelectedLabFiles);
		}

		private void ShowAllTests_Click(object sender, EventArgs e)
		{
			LabFileTestsFoundDialog dlg = new LabFileTestsFoundDialog(GetSelectedTests(), options);
			DialogResult dlgResult = dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Joins the tests of all selected files in selection order. An empty selection gives an
		/// empty list.
		/// </summary>
		private List<LabFileTest> GetSelectedTests()
		{
			List<LabFileTest> tests = new List<LabFileTest>();
			foreach (LabFile currLabFile in SelectedLabFiles)
			{
				tests.AddRange(currLabFile.LabFileTests.ToArray());
			}
			return tests;
		}

		private void LabFileList_ItemClicked(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Select All is only useful with multi-select on, so its visibility follows the check box.
		/// </summary>
		private void MultiSelect_CheckedChanged(object sender, EventArgs e)
		{
			labFileListControl.MultiSelect = multiSelectCheckBox.Checked;
			selectAllButton.Visible = multiSelectCheckBox.Checked;
		}

		private void SelectAll_Click(object sender, EventArgs e)
		{
			labFileListControl.SelectAll();
		}

		private void EditLabFiles_CheckedChanged(object sender, EventArgs e)
		{
			// Lets the list control change the files' flags. Each change goes through
			// LabFileModified and is saved.
			labFileListControl.EditFlags = editLabFilesCheckBox.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes, positions and texts come from the form's resources. AcceptButton and CancelButton
		/// tie Enter and Esc to the OK and Cancel buttons. modifyButton runs Bill_Click and
		/// billButton runs ShowAllTests_Click.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LabFilesFoundDialog));
			printButton = new Button();
			cancelButton = new Button();
			okButton = new Button();
			modifyButton = new Button();
			billButton = new Button();
			urgentToolStripButton = new ToolStripButton();
			printedToolStripButton = new ToolStripButton();
			handedToolStripButton = new ToolStripButton();
			sendByEmailToolStripButton = new ToolStripButton();
			modifyUrgentToolStripButton = new ToolStripButton();
			modifyPrintedToolStripButton = new ToolStripButton();
			modifyHandedToolStripButton = new ToolStripButton();
			modifySendByEmailToolStripButton = new ToolStripButton();
			stopMarkingToolStripButton = new ToolStripButton();
			labFileListControl = new LabFileListControl();
			multiSelectCheckBox = new CheckBox();
			selectAllButton = new Button();
			editLabFilesCheckBox = new CheckBox();
			SuspendLayout();
			resources.ApplyResources(printButton, "printButton");
			printButton.Image = Resources.printer21;
			printButton.Name = "printButton";
			printButton.UseVisualStyleBackColor = true;
			printButton.Click += Print_Click;
			resources.ApplyResources(cancelButton, "cancelButton");
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Name = "cancelButton";
			cancelButton.UseVisualStyleBackColor = true;
			resources.ApplyResources(okButton, "okButton");
			okButton.DialogResult = DialogResult.OK;
			okButton.Image = Resources.scientist1;
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += OK_Click;
			resources.ApplyResources(modifyButton, "modifyButton");
			modifyButton.Image = Resources.currency_euro1;
			modifyButton.Name = "modifyButton";
			modifyButton.UseVisualStyleBackColor = true;
			modifyButton.Click += Bill_Click;
			resources.ApplyResources(billButton, "billButton");
			billButton.Image = Resources.potion_blue1;
			billButton.Name = "billButton";
			billButton.UseVisualStyleBackColor = true;
			billButton.Click += ShowAllTests_Click;
			urgentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(urgentToolStripButton, "urgentToolStripButton");
			urgentToolStripButton.Name = "urgentToolStripButton";
			urgentToolStripButton.Text = Resources.MarkUrgent;
			printedToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(printedToolStripButton, "printedToolStripButton");
			printedToolStripButton.Name = "printedToolStripButton";
			printedToolStripButton.Text = Resources.MarkPrinted;
			handedToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(handedToolStripButton, "handedToolStripButton");
			handedToolStripButton.Name = "handedToolStripButton";
			handedToolStripButton.Text = Resources.MarkHanded;
			sendByEmailToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(sendByEmailToolStripButton, "sendByEmailToolStripButton");
			sendByEmailToolStripButton.Name = "sendByEmailToolStripButton";
			sendByEmailToolStripButton.Text = Resources.MarkSendByEmail;
			modifyUrgentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(modifyUrgentToolStripButton, "modifyUrgentToolStripButton");
			modifyUrgentToolStripButton.Name = "modifyUrgentToolStripButton";
			modifyUrgentToolStripButton.Tag = "U";
			modifyUrgentToolStripButton.Text = Resources.MarkUrgent;
			modifyPrintedToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(modifyPrintedToolStripButton, "modifyPrintedToolStripButton");
			modifyPrintedToolStripButton.Name = "modifyPrintedToolStripButton";
			modifyPrintedToolStripButton.Tag = "P";
			modifyPrintedToolStripButton.Text = Resources.MarkPrinted;
			modifyHandedToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(modifyHandedToolStripButton, "modifyHandedToolStripButton");
			modifyHandedToolStripButton.Name = "modifyHandedToolStripButton";
			modifyHandedToolStripButton.Tag = "H";
			modifyHandedToolStripButton.Text = Resources.MarkHanded;
			modifySendByEmailToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(modifySendByEmailToolStripButton, "modifySendByEmailToolStripButton");
			modifySendByEmailToolStripButton.Name = "modifySendByEmailToolStripButton";
			modifySendByEmailToolStripButton.Tag = "E";
			modifySendByEmailToolStripButton.Text = Resources.MarkSendByEmail;
			stopMarkingToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(stopMarkingToolStripButton, "stopMarkingToolStripButton");
			stopMarkingToolStripButton.Name = "stopMarkingToolStripButton";
			stopMarkingToolStripButton.Tag = "S";
			stopMarkingToolStripButton.Text = Resources.StopMarking;
			resources.ApplyResources(labFileListControl, "labFileListControl");
			labFileListControl.InvalidateListViewOnce = true;
			labFileListControl.MultiSelect = true;
			labFileListControl.Name = "labFileListControl";
			labFileListControl.ItemClicked += LabFileList_ItemClicked;
			resources.ApplyResources(multiSelectCheckBox, "multiSelectCheckBox");
			multiSelectCheckBox.Name = "multiSelectCheckBox";
			multiSelectCheckBox.UseVisualStyleBackColor = true;
			multiSelectCheckBox.CheckedChanged += MultiSelect_CheckedChanged;
			resources.ApplyResources(selectAllButton, "selectAllButton");
			selectAllButton.Name = "selectAllButton";
			selectAllButton.UseVisualStyleBackColor = true;
			selectAllButton.Click += SelectAll_Click;
			resources.ApplyResources(editLabFilesCheckBox, "editLabFilesCheckBox");
			editLabFilesCheckBox.Name = "editLabFilesCheckBox";
			editLabFilesCheckBox.UseVisualStyleBackColor = true;
			editLabFilesCheckBox.CheckedChanged += EditLabFiles_CheckedChanged;
			AcceptButton = okButton;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			Controls.Add(editLabFilesCheckBox);
			Controls.Add(selectAllButton);
			Controls.Add(multiSelectCheckBox);
			Controls.Add(billButton);
			Controls.Add(modifyButton);
			Controls.Add(labFileListControl);
			Controls.Add(printButton);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "LabFilesFoundDialog";
			SizeGripStyle = SizeGripStyle.Hide;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
