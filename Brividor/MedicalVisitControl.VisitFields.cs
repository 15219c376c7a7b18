/*
 * Moves a visit's text sections and numeric values between a MedicalVisit and the editors on this
 * control, and copies chosen sections from another visit picked in a dialog.
 * ResolveQuickInsertList gets a doctor's quick-insert list for a text box. If there is none, it
 * lets the user create or pick one, stores the new ID in the box and in the per-section settings,
 * and saves those settings. The copy handlers call GetAndStoreCurrentVisit first, then open
 * VisitsFoundDialog preselected on currentVisit, then call the Load* methods for the chosen
 * sections. SaveTextBoxesToVisit and SaveValuesToVisit go the other way, turning empty text into
 * null. Most other handlers only forward a UI event to a section loader or an editor reload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using App.Appointments;
using Brividor.AppointmentClassLibrary;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.Prestations;
using Brividor.VisitCustomFormsLibrary;
using App;

namespace Brividor
{
	namespace MedicalVisitControl
	{
		public partial class MedicalVisitControl : UserControl, IMediaSupplier
		{

            /// <summary>
            /// Returns the entries for txt's quick-insert list, or null when the user cancels or
            /// when printing finds no list; type is set by the database lookup.
            /// </summary>
            private Dictionary<string, string> ResolveQuickInsertList(TextBoxWithQuickInsert txt, out string type) {
                Dictionary<string, string> list = database.GetQuickInsertList( txt.QuickInsertID, currentVisit.DoctorIndex, out type);
                // A missing list or a missing type is each enough to start resolving the list.
                if (list == null || type == null)
                {
                    // While printing, only a warning naming the visit's doctor is shown and null
                    // is returned, with no chance to choose a list.
                    if (isPrinting) {
                        MessageBox.Show (string.Format(EncodedStringTable.ReadString(28156), Doctor.GetByDoctorIndex (currentVisit.DoctorIndex).FullNameNoTitle), LocalizedResources.WarningString, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return null;
                    } else {
                        // prendo il tipo di visit dettaglio
                        VisitDetailsType vdt = GetVisitDetailsType (txt);
                        // prendo il nome di chiave per il default
                        string defaultCustomListName = VisitControlOptions.GetDefaultQuickInsertTypeName (VisitControlOptions.GetDefaultQuickInsertType(vdt));
                        // Answering No creates a new list named after the default quick-insert
                        // type of this section; Yes opens a selection among the existing custom
                        // lists.
                        if (MessageBox.Show (LocalizedResources.NoDetailListString, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                            CustomListDialog dlg = new CustomListDialog (false);
                            dlg.CustomList = new CustomList {
                                DoctorIndex = currentVisit.DoctorIndex,
                                    Name = defaultCustomListName,
                                    Notes = "",
                            };

                            // Cancel returns before anything is created or any settings are
                            // changed.
                            if (dlg.ShowDialog () == DialogResult.Cancel) {
                                return null;
                            }
                            // The edited list is read from the dialog before it is disposed.
                            CustomList customList = dlg.CustomList;
                            dlg.Dispose ();

                            ((ICustomListSupplier)database.MainDB).CreateCustomList (customList, false);
                            // The new ID is stored both in the text box and in the section
                            // settings, so later lookups for this section find it without asking
                            // again.
                            txt.QuickInsertID = customList.ID;

                            options.GetVisitDetailsSettings (vdt).CustomListID = customList.ID;

                            // A list that was just created has no entries, so an empty dictionary
                            // is returned instead of querying again.
                            list = new Dictionary<string, string> ();
                        } else {
                            CustomListSelectionDialog dlg = new CustomListSelectionDialog (((ICustomListSupplier)database.MainDB).GetCustomLists (null));

                            if (dlg.ShowDialog () == DialogResult.OK) {
                                txt.QuickInsertID = dlg.SelectedCustomList.ID;

                                options.GetVisitDetailsSettings (vdt).CustomListID = dlg.SelectedCustomList.ID;

                                // Reloads using the chosen ID; a null result here is returned as
                                // it is.
                                list = database.GetQuickInsertList (txt.QuickInsertID, currentVisit.DoctorIndex, out type);
                                dlg.Dispose ();
                            } else {
                                dlg.Dispose ();
                                return null;
                            }
                        }
                        // Reached only after a list was created or selected, so that the updated
                        // CustomListID is saved for this doctor.
                        database.SaveVisitDetailSettings (options, currentVisit.DoctorIndex);
                    }
                }
                return list;
            }

            /// <summary>
            /// Saves the given entries under list ID id through the database object.
            /// </summary>
            private void SaveQuickInsertItems (int id, Dictionary<string, string> list) {
                database.SaveQuickInsertList (id, list);
            }

            /// <summary>
            /// Shared handler: clears ReadOnly on whichever TextBox raised the event; any other
            /// sender is ignored.
            /// </summary>
            private void EnableTextBoxEditing(object sender, EventArgs e) {
				TextBox txt = sender as TextBox;

				if (txt != null) txt.ReadOnly = false;
			}

			/// <summary>
			/// Counterpart of EnableTextBoxEditing: sets ReadOnly on the sending TextBox and
			/// ignores any other sender.
			/// </summary>
			private void DisableTextBoxEditing(object sender, EventArgs e) {
				TextBox txt = sender as TextBox;

				if (txt != null) txt.ReadOnly = true;
			}

			/// <summary>
			/// Only sets the flag; nothing in this file clears it.
			/// </summary>
			private void MarkContentChanged(object sender, EventArgs e) {
				hasUnsavedChanges = true;
			}

			/// <summary>
			/// These handlers each forward one UI event to a single section loader and use neither
			/// argument.
			/// </summary>
			private void RunLinkedActionOne(object sender, EventArgs e) {
				LoadLetterFirstSection ();
			}

			private void RunLinkedActionTwo(object sender, EventArgs e) {
				LoadDetailsSecondSection ();
			}

			private void RunLinkedActionThree(object sender, EventArgs e) {
				LoadDetailsThirdSection ();
			}

			private void RunLinkedActionFour(object sender, EventArgs e) {
				LoadLetterFourthSection ();
			}

			/// <summary>
			/// Copies the sections selected in options.CopyVisitFlags from another visit that the
			/// user picks. GetAndStoreCurrentVisit is called before the dialogs and again after
			/// loading, so the copy is bracketed by two stores.
			/// </summary>
			private void CopyVisitWithOptions(object sender, EventArgs e) {
				MedicalVisit visit = null;

				// With fewer than two visits there is nothing else to copy from, so no dialog is
				// shown.
				if (visits.Count < 2) {
					return;
				}

				GetAndStoreCurrentVisit ();

				VisitsFoundDialog dlg = new VisitsFoundDialog (this, visits);

				dlg.SelectedVisit = currentVisit;

				// Any result other than OK leaves visit null, and the check below then ends the
				// method.
				if (dlg.ShowDialog () == DialogResult.OK) {
					visit = dlg.SelectedVisit;
				}
				dlg.Dispose ();

				if (visit == null) {
					return;
				}

				CopyVisitDialog copyDlg = new CopyVisitDialog (this);

				// Only Cancel aborts; any other result goes on to the copy.
				if (copyDlg.ShowDialog () == DialogResult.Cancel) {
					copyDlg.Dispose ();
					return;
				}
				copyDlg.Dispose ();

				int bit = 0;

				// Bit order of CopyVisitFlags, lowest bit first: memo, letter, visit, chart,
				// operation, discharge, values. bit is post-incremented, so reordering or
				// removing a test shifts every later section onto the wrong bit. Example: flags
				// 0b1010 copies the letter and the chart.
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadMemoIntoEditor (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadLetterIntoEditor (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadVisitFields (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadChartFields (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadOperationFields (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadDismissionFields (visit);
				}
				if (Convert.ToBoolean (options.CopyVisitFlags & (1 << bit++))) {
					LoadValueFields (visit);
				}

				// Stores again so the sections just loaded into the editors are captured.
				GetAndStoreCurrentVisit ();
			}

			/// <summary>
			/// If assigning the RTF throws, a fixed message from the string table is shown as plain
			/// text instead; the catch takes any exception.
			/// </summary>
			private void LoadMemoIntoEditor(MedicalVisit visit) {
				try {
					memoEditor.RTFText = visit.Memo;
				} catch {
					memoEditor.PlainText = EncodedStringTable.ReadString (28533);
				}
			}

			/// <summary>
			/// The letter editor uses the same fallback as the memo: on any exception, a fixed
			/// message as plain text.
			/// </summary>
			private void LoadLetterIntoEditor(MedicalVisit visit) {
				try {
					letterEditor.LetterEditorControl.RTFText = visit.Letter;
				} catch {
					letterEditor.LetterEditorControl.PlainText = EncodedStringTable.ReadString (28533);
				}
			}

			/// <summary>
			/// Box-to-property pairs here must match those in SaveTextBoxesToVisit; changing one
			/// side only moves text into a different field on the next save.
			/// </summary>
			private void LoadDismissionFields(MedicalVisit visit) {
				// dismission pane
				smokingBox.TextBoxContent = visit.DismissionDrugs;
				alcoholBox.TextBoxContent = visit.DismissionOperation;
				exerciseBox.TextBoxContent = visit.DismissionPathology;
				referralBox.TextBoxContent = visit.DismissionTherapies;
				procedureBox.TextBoxContent = visit.DismissionNextCheckup;
				followUpDateBox.TextBoxContent = visit.DismissionSignature;
			}

			/// <summary>
			/// Operation pane: the pairs must match SaveTextBoxesToVisit, as for the dismission
			/// pane.
			/// </summary>
			private void LoadOperationFields(MedicalVisit visit) {
				// doctor operation pane
				allergyBox.TextBoxContent = visit.OperationDescription;
				medicationBox.TextBoxContent = visit.OperationOperation;
				diagnosisBox.TextBoxContent = visit.OperationPathology;
				treatmentNotesBox.TextBoxContent = visit.OperationPathologyCode;
				diagnosisNotesBox.TextBoxContent = visit.OperationOperationCode;
				vitalsNotesBox.TextBoxContent = visit.OperationGeneratedDRG;
			}

			/// <summary>
			/// ChartNotes goes into a plain TextBox through Text rather than TextBoxContent, which
			/// is the same special case used in GetSectionText and SaveTextBoxesToVisit.
			/// </summary>
			private void LoadChartFields(MedicalVisit visit) {
				// chart pane
				temperatureBox.TextBoxContent = visit.ChartAllergies;
				oxygenBox.TextBoxContent = visit.ChartAnamnesis;
				glucoseBox.TextBoxContent = visit.ChartPrecedentDiseases;
				respirationBox.TextBoxContent = visit.ChartPrecedentOperations;
				followUpBox.TextBoxContent = visit.ChartStrumentalExams;
				painBox.TextBoxContent = visit.ChartVisualExam;
				nextVisitTextBox.Text = visit.ChartNotes;
			}

			/// <summary>
			/// Visit pane: box-to-property pairs must match SaveTextBoxesToVisit.
			/// </summary>
			private void LoadVisitFields(MedicalVisit visit) {
				// visit pane
				complaintBox.TextBoxContent = visit.VisitVisualExam;
				weightBox.TextBoxContent = visit.VisitStrumentalExams;
				bloodPressureBox.TextBoxContent = visit.VisitDrugs;
				heightBox.TextBoxContent = visit.VisitTherapies;
				pulseBox.TextBoxContent = visit.VisitProposedOperation;
			}

			/// <summary>
			/// Copies MedicalVisit.ValuesCount entries by index, so valueControls and visit.Values
			/// must each hold at least that many or indexing throws.
			/// </summary>
			private void LoadValueFields(MedicalVisit visit) {
				for (int x = 0; x < MedicalVisit.ValuesCount; x++) {
					valueControls [x].Value = visit.Values [x];
				}
			}

			/// <summary>
			/// Uses the same guard and dialog as CopyVisitWithOptions but loads only the chart
			/// pane, and it does not store again after loading.
			/// </summary>
			private void CopyChartFromSelectedVisit(object sender, EventArgs e) {
				if (visits.Count < 2) {
					return;
				}

				GetAndStoreCurrentVisit ();

				VisitsFoundDialog dlg = new VisitsFoundDialog (this, visits);

				dlg.SelectedVisit = currentVisit;

				if (dlg.ShowDialog () == DialogResult.OK) {
					if (dlg.SelectedVisit != null) {
						MedicalVisit visit = dlg.SelectedVisit;

						// only the chart pane
						LoadChartFields (visit);
					}
				}
				dlg.Dispose ();
			}

			/// <summary>
			/// Same pattern as CopyChartFromSelectedVisit, limited to the visit pane.
			/// </summary>
			private void CopyVisitFieldsFromSelected(object sender, EventArgs e) {
				if (visits.Count < 2) {
					return;
				}

				GetAndStoreCurrentVisit ();

				VisitsFoundDialog dlg = new VisitsFoundDialog (this, visits);

				dlg.SelectedVisit = currentVisit;

				if (dlg.ShowDialog () == DialogResult.OK) {
					if (dlg.SelectedVisit != null) {
						MedicalVisit visit = dlg.SelectedVisit;

						// only the visit pane
						LoadVisitFields (visit);
					}
				}
				dlg.Dispose ();
			}

			/// <summary>
			/// Same pattern, limited to the numeric values.
			/// </summary>
			private void CopyValuesFromSelectedVisit(object sender, EventArgs e) {
				if (visits.Count < 2) {
					return;
				}

				GetAndStoreCurrentVisit ();

				VisitsFoundDialog dlg = new VisitsFoundDialog (this, visits);

				dlg.SelectedVisit = currentVisit;

				if (dlg.ShowDialog () == DialogResult.OK) {
					if (dlg.SelectedVisit != null) {
						MedicalVisit visit = dlg.SelectedVisit;

						LoadValueFields (visit);
					}
				}

				dlg.Dispose ();
			}

			/// <summary>
			/// Unlike the other copy handlers, there is no two-visit check, so the dialog always
			/// opens. OperationOperation and OperationPathology go into alcoholBox and exerciseBox,
			/// which SaveTextBoxesToVisit writes back as DismissionOperation and
			/// DismissionPathology.
			/// </summary>
			private void CopyOperationFromSelectedVisit (object sender, EventArgs e) {
				GetAndStoreCurrentVisit ();

				VisitsFoundDialog dlg = new VisitsFoundDialog (this, visits);

				dlg.SelectedVisit = currentVisit;

				if (dlg.ShowDialog () == DialogResult.OK) {
					if (dlg.SelectedVisit != null) {
						MedicalVisit visit = dlg.SelectedVisit;

						alcoholBox.TextBoxContent = visit.OperationOperation;
						exerciseBox.TextBoxContent = visit.OperationPathology;
					}
				}
				dlg.Dispose ();
			}

			/// <summary>
			/// More forwarders, each calling one memo, letter or details section loader.
			/// </summary>
			private void RunLinkedActionFive(object sender, EventArgs e) {
				LoadMemoFirstSection ();
			}

			private void RunLinkedActionSix(object sender, EventArgs e) {
				LoadDetailsFirstSection ();
			}

			private void RunLinkedActionSeven(object sender, EventArgs e) {
				LoadMemoSecondSection ();
			}

			private void RunLinkedActionEight(object sender, EventArgs e) {
				LoadLetterSecondSection ();
			}

			private void RunLinkedActionNine(object sender, EventArgs e) {
				LoadMemoThirdSection ();
			}

			private void RunLinkedActionTen(object sender, EventArgs e) {
				LoadLetterThirdSection ();
			}

			private void RunLinkedActionEleven(object sender, EventArgs e) {
				LoadDetailsFourthSection ();
			}

			private void RunLinkedActionTwelve(object sender, EventArgs e) {
				LoadMemoFourthSection ();
			}

			private void RunLinkedActionThirteen(object sender, EventArgs e) {
				LoadDetailsFifthSection ();
			}

			private void RunLinkedActionFourteen(object sender, EventArgs e) {
				LoadMemoFifthSection ();
			}

			private void RunLinkedActionFifteen(object sender, EventArgs e) {
				LoadLetterFifthSection ();
			}

			/// <summary>
			/// Each handler reloads one editor type: Memo, Letter or NewLetter.
			/// </summary>
			private void OpenEditorTypeZero(object sender, EventArgs e) {
				ReloadEditorContent (EditorType.Memo);
			}

			private void OpenEditorTypeOne(object sender, EventArgs e) {
				ReloadEditorContent (EditorType.Letter);
			}

			private void OpenEditorTypeTwo(object sender, EventArgs e) {
				ReloadEditorContent (EditorType.NewLetter);
			}

			/// <summary>
			/// controls is indexed by the enum's integer value. Every type except ChartNotes must
			/// have a TextBoxWithQuickInsert at that index, or the cast throws. ChartNotes is a
			/// plain TextBox and is read directly.
			/// </summary>
			private string GetSectionText(VisitDetailsType type) {
				if (type != VisitDetailsType.ChartNotes) {
					return ((TextBoxWithQuickInsert)controls [(int)type]).TextBoxContent;
				}
				return nextVisitTextBox.Text;
			}

			/// <summary>
			/// Inverse of the Load* methods. Each box is written to the property it was loaded
			/// from, and empty text is stored as null.
			/// </summary>
			private void SaveTextBoxesToVisit(MedicalVisit visit) {
				visit.VisitProposedOperation = NullIfEmpty (pulseBox.TextBoxContent);
				visit.VisitDrugs = NullIfEmpty (bloodPressureBox.TextBoxContent);
				visit.VisitStrumentalExams = NullIfEmpty (weightBox.TextBoxContent);
				visit.VisitTherapies = NullIfEmpty (heightBox.TextBoxContent);
				visit.VisitVisualExam = NullIfEmpty (complaintBox.TextBoxContent);
				visit.ChartAllergies = NullIfEmpty (temperatureBox.TextBoxContent);
				visit.ChartAnamnesis = NullIfEmpty (oxygenBox.TextBoxContent);
				visit.ChartPrecedentDiseases = NullIfEmpty (glucoseBox.TextBoxContent);
				visit.ChartPrecedentOperations = NullIfEmpty (respirationBox.TextBoxContent);
				visit.ChartVisualExam = NullIfEmpty (painBox.TextBoxContent);
				visit.ChartStrumentalExams = NullIfEmpty (followUpBox.TextBoxContent);
				visit.ChartNotes = NullIfEmpty (nextVisitTextBox.Text);
				visit.DismissionDrugs = NullIfEmpty (smokingBox.TextBoxContent);
				visit.DismissionOperation = NullIfEmpty (alcoholBox.TextBoxContent);
				visit.DismissionPathology = NullIfEmpty (exerciseBox.TextBoxContent);
				visit.DismissionTherapies = NullIfEmpty (referralBox.TextBoxContent);
				visit.DismissionNextCheckup = NullIfEmpty (procedureBox.TextBoxContent);
				visit.DismissionSignature = NullIfEmpty (followUpDateBox.TextBoxContent);
				visit.OperationDescription = NullIfEmpty (allergyBox.TextBoxContent);
				visit.OperationOperation = NullIfEmpty (medicationBox.TextBoxContent);
				visit.OperationPathology = NullIfEmpty (diagnosisBox.TextBoxContent);
				visit.OperationPathologyCode = NullIfEmpty (treatmentNotesBox.TextBoxContent);
				visit.OperationOperationCode = NullIfEmpty (diagnosisNotesBox.TextBoxContent);
				visit.OperationGeneratedDRG = NullIfEmpty (vitalsNotesBox.TextBoxContent);
			}

			/// <summary>
			/// Only zero-length text becomes null, so "" gives null while " " is kept as " ". A
			/// null argument throws on Length.
			/// </summary>
			private string NullIfEmpty(string text) {
				if (text.Length == 0) {
					return null;
				}
				return text;
			}

			/// <summary>
			/// Loops over valueControls.Length, unlike LoadValueFields which uses
			/// MedicalVisit.ValuesCount, so visit.Values must have at least as many entries as
			/// there are controls.
			/// </summary>
			private void SaveValuesToVisit(MedicalVisit visit) {
				for (int x = 0; x < valueControls.Length; x++) {
					visit.Values [x] = valueControls [x].Value;
				}
			}

        }
    }
}
