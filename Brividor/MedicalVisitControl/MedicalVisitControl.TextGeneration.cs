/*
 * Shows a recorded visit in the form's boxes, clears those boxes, and turns the visit's details
 * and values into text for letters and memos. Per-doctor field settings are loaded once per doctor
 * index and kept in VisitDetailCache. The leading DetailsCount entries lay out the detail boxes
 * and the following ValuesCount entries configure the value controls. Text is produced in two
 * ways: the Build*SectionText methods return plain StringBuilder text, and GenerateTextInEditor
 * writes RTF into the memo, an existing letter or a new letter dialog. Both read fixed index
 * ranges of AllKindOfVisitDetailsSettings: 0–4, 5–11, 12–17 and 18–23.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Data;
using System.Linq;

using Brividor.DorriVio;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra;
using Brividor.RichEditorControls;
using Brividor.ImageToolsLibrary;
using Brividor.DrugsAndRecipes;
using Brividor.WarehouseClassLibrary;
using Brividor.VisitCustomFormsLibrary;


namespace Brividor.MedicalVisitControl
{
	public partial class MedicalVisitControl : UserControl, IMediaSupplier
	{
		private void SetCurrentScheduleForCustomFormSettings(MedicalVisit selectedVisit)
		{
			// The layout is rebuilt only when the doctor index changes. selectedVisitIndex holds a
			// doctor index, so showing another visit by the same doctor keeps the current layout.
			if (this.selectedVisitIndex != selectedVisit.DoctorIndex)
			{
				this.selectedVisitIndex = selectedVisit.DoctorIndex;
				VisitDetailSettings[] allDetailsSettings;

				// Settings are loaded from the database at most once per doctor index, and later
				// visits by that doctor reuse the cached array.
				if (this.VisitDetailCache.ContainsKey(selectedVisit.DoctorIndex))
					allDetailsSettings = this.VisitDetailCache[selectedVisit.DoctorIndex];
				else
				{
					allDetailsSettings = this.database.LoadDetailAndValuesSettings(selectedVisit.DoctorIndex);
					this.VisitDetailCache[selectedVisit.DoctorIndex] = allDetailsSettings;
				}
				
				// The loaded array must hold at least DetailsCount + ValuesCount entries, or one
				// of the Array.Copy calls throws.
				VisitDetailSettings[] detailsSettings = new VisitDetailSettings[MedicalVisit.DetailsCount];
				Array.Copy(allDetailsSettings, 0, detailsSettings, 0, MedicalVisit.DetailsCount);
				LayoutVisitDetails(detailsSettings);

				VisitDetailSettings[] valuesSettings = new VisitDetailSettings[MedicalVisit.ValuesCount];
				// Value settings start right after the detail settings, at offset DetailsCount in
				// the same array.
				Array.Copy(allDetailsSettings, MedicalVisit.DetailsCount, valuesSettings, 0, MedicalVisit.ValuesCount);
				ApplyDetailSettings(valuesSettings);
			}
		}

		private void ShowRecordedVisit(MedicalVisit selectedVisit)
		{
			// Settings are applied first so that the boxes filled below use the layout of this
			// visit's doctor.
			SetCurrentScheduleForCustomFormSettings(selectedVisit);

            // Each box gets the visit property on its own line. The pairing written here is what
            // counts, not the box names, so keep the pairs when editing.
            glucoseBox.TextBoxContent						= selectedVisit.ChartPrecedentDiseases;

            respirationBox.TextBoxContent					= selectedVisit.ChartPrecedentOperations;


            oxygenBox.TextBoxContent						= selectedVisit.ChartAnamnesis;
            temperatureBox.TextBoxContent					= selectedVisit.ChartAllergies;
            followUpBox.TextBoxContent						= selectedVisit.ChartStrumentalExams;
            painBox.TextBoxContent							= selectedVisit.ChartVisualExam;

            bloodPressureBox.TextBoxContent					= selectedVisit.VisitDrugs;
            pulseBox.TextBoxContent							= selectedVisit.VisitProposedOperation;
            weightBox.TextBoxContent						= selectedVisit.VisitStrumentalExams;
            complaintBox.TextBoxContent						= selectedVisit.VisitVisualExam;
			heightBox.TextBoxContent						= selectedVisit.VisitTherapies;

            smokingBox.TextBoxContent						= selectedVisit.DismissionDrugs;
            alcoholBox.TextBoxContent						= selectedVisit.DismissionOperation;
			exerciseBox.TextBoxContent						= selectedVisit.DismissionPathology;
            referralBox.TextBoxContent						= selectedVisit.DismissionTherapies;
            procedureBox.TextBoxContent						= selectedVisit.DismissionNextCheckup;
            allergyBox.TextBoxContent						= selectedVisit.OperationDescription;
            medicationBox.TextBoxContent					= selectedVisit.OperationOperation;
			diagnosisBox.TextBoxContent						= selectedVisit.OperationPathology;
            treatmentNotesBox.TextBoxContent				= selectedVisit.OperationPathologyCode;
            diagnosisNotesBox.TextBoxContent				= selectedVisit.OperationOperationCode;
			vitalsNotesBox.TextBoxContent					= selectedVisit.OperationGeneratedDRG;

            followUpDateBox.TextBoxContent					= selectedVisit.DismissionSignature;

			nextVisitTextBox.Text							= selectedVisit.ChartNotes;
		}

		private void ShowRecordedVisitValues(MedicalVisit selectedVisit)
		{
			// One value control per entry. selectedVisit.Values must have at least
			// valueControls.Length items, or the indexer throws.
			for (int i = 0; i < this.valueControls.Length; ++i)
			{
				this.valueControls[i].Value = selectedVisit.Values[i];
			}
		}

		private void ClearFieldsWithoutChangingEditModes()
		{
            // The chained assignment sets every listed box to an empty string and leaves edit
            // modes alone.
            glucoseBox.TextBoxContent =
				respirationBox.TextBoxContent =
				oxygenBox.TextBoxContent = 
				temperatureBox.TextBoxContent = 
				followUpBox.TextBoxContent =
                painBox.TextBoxContent =
            
                bloodPressureBox.TextBoxContent =
				pulseBox.TextBoxContent = 
				weightBox.TextBoxContent = 
				heightBox.TextBoxContent = 
                complaintBox.TextBoxContent =
            
                smokingBox.TextBoxContent =
                alcoholBox.TextBoxContent =
                exerciseBox.TextBoxContent =
                referralBox.TextBoxContent =
                procedureBox.TextBoxContent =
            
                followUpDateBox.TextBoxContent =
            
				allergyBox.TextBoxContent = 
				medicationBox.TextBoxContent =
				diagnosisBox.TextBoxContent = 
				treatmentNotesBox.TextBoxContent =
				diagnosisNotesBox.TextBoxContent =
				vitalsNotesBox.TextBoxContent =
				nextVisitTextBox.Text =
				 
				"";
		}

		/// <summary>
		/// Plain-text version. It appends the heading (text3), then the section text, then an
		/// optional separator and blank line. It adds nothing when generatesText is false or the
		/// section text is empty. It returns the builder so the callers can chain it.
		/// </summary>
		private StringBuilder AddCustomFormFieldForTextGeneration(StringBuilder builder, VisitDetailSettings currentSetting)
		{
			// The section text is fetched before the generatesText check. An empty result skips
			// the field even when it is enabled.
			String txt = GetSectionText(currentSetting.detailType);

			if (currentSetting.generatesText)
			{
				if (txt.Length > 0)
				{
					string to_display = currentSetting.text3;
					if (this.options.NewLineAfterHeadingInLetterCreation)
						builder = builder.AppendLine(to_display);
					else
						builder = builder.Append(to_display);

					// The "\n" plus AppendLine's own line break leaves a blank line after each
					// entry's text.
					builder = builder.AppendLine(txt + "\n");

					if (this.options.SeparatorBetweenEntriesInTextGeneration)
						builder = builder.AppendLine("".PadLeft(40, '_'));

					if (this.options.ExtraSpaceBetweenEntriesInLetterCreation)
						builder = builder.AppendLine();
				}

			}

			return builder;
		}

		/// <summary>
		/// RTF version of the method above. It writes a coloured heading, which is bold if the
		/// option is set, then the indented body and the same optional separator and spacing.
		/// </summary>
		private void AddCustomFormFieldForTextGeneration(AdvRichTextBox editor, EditorType editorType, VisitDetailSettings currentSetting)
		{
			String txt = GetSectionText(currentSetting.detailType);

			if (currentSetting.generatesText)
			{
				if (txt.Length > 0)
				{
					string to_display = currentSetting.text3;

					if (options.BoldFontForFieldHeadings)
					{
						// The bold heading font copies the family and size of the memo or letter
						// font. It is disposed right after the append. Any other editor type, such
						// as NewLetter, uses the memo font.
						Font tempFont = null;

						switch (editorType)
						{
							case EditorType.Memo:
								tempFont = new Font(options.MemoFont.FontFamily, options.MemoFont.Size, FontStyle.Bold);
								break;

							case EditorType.Letter:
								tempFont = new Font(options.LetterFont.FontFamily, options.LetterFont.Size, FontStyle.Bold);
								break;

							default:
								tempFont = new Font(options.MemoFont.FontFamily, options.MemoFont.Size, FontStyle.Bold);
								break;
						}
						editor.AppendTextAsRtf(to_display, tempFont, this.options.HeadingTextColour);

						tempFont.Dispose();

					}
					else
					{
						// Without bold headings the editor's current font is used, and only the
						// heading colour changes.
						editor.AppendTextAsRtf(to_display, editor.Font, this.options.HeadingTextColour);
					}



					if (this.options.NewLineAfterHeadingInLetterCreation)
						editor.AppendTextAsRtf("\r\n");

					// Multiline text is split on CRLF so that the indentation is set and reset
					// around every line. For example, "a\r\nb" is written as "a\r\n" then "b\r\n".
					// A trailing CRLF adds one more empty line.
					if (txt.Contains("\r\n"))
					{
						string[] txt_split = txt.Split(new string[] { "\r\n" }, StringSplitOptions.None);

						foreach (string t in txt_split)
						{
							editor.SetLineIndentation(this.options.DetailTextIndentationMillimeters);

							editor.AppendTextAsRtf(t + "\r\n");
							editor.ResetIndentation();
						}
					}
					else
					{
						// Single-line text ends with "\n" instead of CRLF.
						editor.SetLineIndentation(this.options.DetailTextIndentationMillimeters);
						editor.AppendTextAsRtf(txt + "\n");
						editor.ResetIndentation();
					}

					if (this.options.SeparatorBetweenEntriesInTextGeneration)
						editor.AppendTextAsRtf("".PadLeft(40, '_') + "\r\n");

					if (this.options.ExtraSpaceBetweenEntriesInLetterCreation)
						editor.AppendTextAsRtf("\r\n");
				}
			}

		}

		/// <summary>
		/// Writes one numeric value as a heading line "text: " followed by value, text2 and an
		/// optional " text3". For example, text "Weight", value 70, text2 "kg" and empty text3 give
		/// "Weight: 70kg".
		/// </summary>
		private void AddStandardFieldForTextGeneration(AdvRichTextBox editor, EditorType editorType, int index)
		{

			// Reads options.VisitValuesSettings, not the per-doctor cached settings. The index
			// must be valid for both that array and valueControls.
			if (options.VisitValuesSettings[index].generatesText)
			{
				// text2 is joined to the value with no space, while text3 is preceded by a space.
				String to_append = valueControls[index].Value.ToString() + options.VisitValuesSettings[index].text2;

				if (!String.IsNullOrEmpty(options.VisitValuesSettings[index].text3))
				{
					to_append += String.Format(" {0}", options.VisitValuesSettings[index].text3);
				}

				string to_display = options.VisitValuesSettings[index].text + ": ";

				if (options.BoldFontForFieldHeadings)
				{
					Font tempFont = null;

					switch (editorType)
					{
					case EditorType.Memo:
						tempFont = new Font(options.MemoFont.FontFamily, options.MemoFont.Size, FontStyle.Bold);
						break;

					case EditorType.Letter:
						tempFont = new Font(options.LetterFont.FontFamily, options.LetterFont.Size, FontStyle.Bold);
						break;

					default:
						tempFont = new Font(options.MemoFont.FontFamily, options.MemoFont.Size, FontStyle.Bold);
						break;
					}
					editor.AppendTextAsRtf(to_display, tempFont, this.options.HeadingTextColour);

					tempFont.Dispose();

				}
				else
				{
					editor.AppendTextAsRtf(to_display, editor.Font, this.options.HeadingTextColour);
				}

				editor.AppendTextAsRtf(to_append + "\r\n");
			}
		}

		/// <summary>
		/// Covers settings 0–4, in the same order as the Section1DefaultsToVisit branch of
		/// GenerateTextInEditor.
		/// </summary>
		internal StringBuilder BuildChartSectionText()
		{
			StringBuilder current_text = new StringBuilder();

			for (int i = 0; i < 5; ++i)
			{
				VisitDetailSettings currentSetting = this.options.AllKindOfVisitDetailsSettings[i];

				current_text = AddCustomFormFieldForTextGeneration(current_text, currentSetting);
			}
			return current_text;
		}

		internal StringBuilder BuildVisitSectionText()
		{
			StringBuilder current_text = new StringBuilder();
			// Covers settings 5–11, matching the Section2DefaultsToChart branch.
			for (int i = 5; i < 12; ++i)
			{
				VisitDetailSettings currentSetting = this.options.AllKindOfVisitDetailsSettings[i];

				current_text = AddCustomFormFieldForTextGeneration(current_text, currentSetting);
			}
			return current_text;
		}

		internal StringBuilder BuildDismissionSectionText()
		{
			StringBuilder current_text = new StringBuilder();
			// Covers settings 12–17, matching the Section3DefaultsToOperation branch.
			for (int i = 12; i < 18; ++i)
			{
				VisitDetailSettings currentSetting = this.options.AllKindOfVisitDetailsSettings[i];

				current_text = AddCustomFormFieldForTextGeneration(current_text, currentSetting);
			}
			return current_text;
		}

		internal StringBuilder BuildPatientSectionText()
		{
			StringBuilder current_text = new StringBuilder();

			// The heading and the patient's surname and name are written only when the heading box
			// has text. The fields 18–23 are added either way.
			if (this.headingTextBox.Text.Length > 0)
			{
				current_text = current_text.Append(this.headingTextBox.Text);

				if (this.options.NewLineAfterHeadingInLetterCreation)
					current_text = current_text.AppendLine();

				current_text = current_text.AppendLine(this.client.Surname + " " + this.client.Name + "\n");

				if (this.options.ExtraSpaceBetweenEntriesInLetterCreation)
					current_text = current_text.AppendLine();
			}
			for (int i = 18; i < 24; ++i)
			{
				VisitDetailSettings currentSetting = this.options.AllKindOfVisitDetailsSettings[i];
				current_text = AddCustomFormFieldForTextGeneration(current_text, currentSetting);
			}
			return current_text;
		}

		/// <summary>
		/// Picks a target editor, then either appends at its end or clears it. It writes one
		/// section, optionally justifies only the new text, and finally shows the result.
		/// requestedPageIndex -1 means the user is asked which letter to use.
		/// </summary>
		private void GenerateTextInEditor(EditorType type, VisitSectionType sectionToGenerate, int requestedPageIndex = -1)
		{
			RichEditorForm frm = null;
			AdvRichTextBox editorBox = null;

			bool addText = false;
			bool justify = false;
			int pageIndex = -1;
			int startPosition = 0;

			switch (type)
			{
				case EditorType.Letter:
					{
						addText = this.options.appendLetterAutogeneratedText;
						justify = this.options.justifyLetterAutogeneratedText;
						// If the letter chooser also returns -1, the method returns before any
						// editor is touched.
						if (requestedPageIndex == -1)
						{
							requestedPageIndex = ChooseLetterIndex();
						}

						if (requestedPageIndex == -1)
							return;


						editorBox = GetLetterByIndex(requestedPageIndex).LetterEditorControl.AdvRichEditComponent;
						// Letter tabs start at tab index 2, and the memo uses tab 0.
						pageIndex = 2 + requestedPageIndex;

						break;
					}
				case EditorType.Memo:
					{
						editorBox = memoEditor.AdvRichEditComponent;

						addText = this.options.appendMemoAutogeneratedText;
						justify = this.options.justifyMemoAutogeneratedText;
						pageIndex = 0;

						break;
					}
				case EditorType.NewLetter:
					{
						// A new letter uses the memo font and the memo justify option. addText
						// stays false, so the editor is cleared. pageIndex stays -1, so the form
						// is shown as a dialog at the end.
						frm = new RichEditorForm(this.client.FullName);
						editorBox = frm.EditorControl.AdvRichEditComponent;

						frm.EditorFont = this.options.MemoFont;

						justify = this.options.justifyMemoAutogeneratedText;

						break;
					}

				default:
					{
						break;
					}
			}

			if (addText)
			{
				// startPosition marks where the generated text begins, so that justification later
				// covers only that text.
				startPosition = editorBox.TextLength;
				editorBox.Select(startPosition, 0);
			}
			else
			{
				startPosition = 0;
				// When not appending, the existing content is discarded and justification starts
				// at 0.
				editorBox.Clear();
			}

			switch (sectionToGenerate)
			{
			case VisitSectionType.Section1DefaultsToVisit: 
				{
						for (int i = 0; i < 5; ++i)
							AddCustomFormFieldForTextGeneration(editorBox, type, this.options.AllKindOfVisitDetailsSettings[i]);
				}

				break;
			case VisitSectionType.Section2DefaultsToChart: 
				{
						for (int i = 5; i < 12; ++i)
							AddCustomFormFieldForTextGeneration(editorBox, type, this.options.AllKindOfVisitDetailsSettings[i]);
				}

				break;
			case VisitSectionType.Section3DefaultsToOperation: 
				{

						for (int i = 12; i < 18; ++i)
							AddCustomFormFieldForTextGeneration(editorBox, type, this.options.AllKindOfVisitDetailsSettings[i]);
				}

				break;
			case VisitSectionType.Section4DefaultsToDismission: 
				{
						
						// Same patient heading as BuildPatientSectionText, but written as RTF with
						// no heading colour or bold.
						if (this.headingTextBox.Text.Length > 0)
						{
							editorBox.AppendTextAsRtf(this.headingTextBox.Text);
							if (this.options.NewLineAfterHeadingInLetterCreation)
								editorBox.AppendTextAsRtf("\r\n");

							editorBox.AppendTextAsRtf(this.client.Surname + " " + this.client.Name + "\n");

							if (this.options.ExtraSpaceBetweenEntriesInLetterCreation)
								editorBox.AppendTextAsRtf("\r\n");
						}

						for (int i = 18; i < 24; ++i)
							AddCustomFormFieldForTextGeneration(editorBox, type, this.options.AllKindOfVisitDetailsSettings[i]);
				}

				break;
			case VisitSectionType.Section5Values: 
				{

						// Values are written in control order, one line each, and each is skipped
						// when its generatesText is false.
						for (int i = 0; i < MedicalVisit.ValuesCount; ++i)
							AddStandardFieldForTextGeneration(editorBox, type, i);
				}

				break;
			}

			if (justify)
			{
				// Selects from startPosition to the end. For example, appending to 100 characters
				// of text that grow to 250 justifies 150 characters.
				editorBox.Select(startPosition, editorBox.TextLength - startPosition);
				editorBox.SelectionAlignment = TextAlign.Justify;
			}

			// The caret moves to the end with an empty selection, so the justify selection is not
			// left active.
			editorBox.Select(editorBox.TextLength, 0);

			// Existing memo and letter pages are brought to the front. A new letter is shown
			// modally and disposed once it closes.
			if (pageIndex != -1)
			{
				this.mainTabs.SelectedIndex = pageIndex;
			}
			else
			{
				if (type == EditorType.NewLetter)
				{
					frm.ShowDialog();
					frm.Dispose();
				}
			}
		}
	}

}
