/*
 * The visit control's helper types are tested without a database. The list sorters and comparers
 * are internal, so they are made by reflection from their type names and driven through IComparer,
 * with their properties also set by reflection. Other tests cover the option defaults, the recent
 * media tags, reading old serialized detail settings, the search columns and the printable visit.
 * The last two tests make the control with FormatterServices, so its constructor never runs, and
 * then set only the fields or options that template filling and the found-visits dialog read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.MedicalVisitControl;
using Brividor.ClientClassLibrary;
using Brividor.RichEditorControls;
using VisitControl = Brividor.MedicalVisitControl.MedicalVisitControl;
using Xunit;

namespace Brividor.Tests
{
    public class MedicalVisitControlTests
    {
        /// <summary>
        /// Looks the type up by name under App.Appointments in MedicalVisit's assembly; the true
        /// passed to GetType throws if the name is missing, and the true passed to CreateInstance
        /// lets a non-public parameterless constructor be used.
        /// </summary>
        static IComparer Create(string typeName)
        {
            Type type = typeof(MedicalVisit).Assembly.GetType("App.Appointments." + typeName, true);
            return (IComparer)Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// The first column holds only the short date, while the Tag carries the full date and time
        /// that a sorter can compare.
        /// </summary>
        static ListViewItem VisitItem(DateTime when, string text)
        {
            MedicalVisit visit = new MedicalVisit();
            visit.DateTime = when;
            ListViewItem item = new ListViewItem(new[] { when.ToShortDateString(), text });
            item.Tag = visit;
            return item;
        }

        /// <summary>
        /// The media's first argument is its own ID and the fourth its visit's ID, as the ID
        /// comparers test below shows; here the visit is always 1.
        /// </summary>
        static ListViewItem MediaItem(int id, DateTime when)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = new VisitMedia(id, "", null, 1, when, "");
            return item;
        }

        [Fact]
        public void VisitListSortsByVisitDateOnFirstColumnAndByTextOtherwise()
        {
            IComparer sorter = Create("VisitListSorter");
            // Both visits fall on the same day, so their first-column texts are equal; the
            // ascending result can only come from the 9:00 and 10:00 times in the Tags.
            ListViewItem early = VisitItem(new DateTime(2020, 1, 2, 9, 0, 0), "b");
            ListViewItem late = VisitItem(new DateTime(2020, 1, 2, 10, 0, 0), "A");

            Assert.True(sorter.Compare(early, late) < 0);

            // The sorter is known only as IComparer, so SortDirection is set through reflection;
            // descending flips the sign of the same comparison.
            sorter.GetType().GetProperty("SortDirection").SetValue(sorter, SortOrder.Descending);
            Assert.True(sorter.Compare(early, late) > 0);

            sorter.GetType().GetProperty("SortDirection").SetValue(sorter, SortOrder.Ascending);
            // On column 1 the texts "A" and "b" are compared instead, so the later visit comes
            // first.
            sorter.GetType().GetProperty("SortColumn").SetValue(sorter, 1);
            Assert.True(sorter.Compare(late, early) < 0);
        }

        [Fact]
        public void VisitListCountsItemsWithoutVisitAsEqual()
        {
            IComparer sorter = Create("VisitListSorter");
            ListViewItem noVisit = new ListViewItem(new[] { "", "" });

            // An item whose Tag is no visit compares equal to a real visit, whatever that visit's
            // date is.
            Assert.Equal(0, sorter.Compare(noVisit, VisitItem(DateTime.Now, "")));
        }

        [Fact]
        public void MediaSortsByDateThenIdWithItemsWithoutMediaFirst()
        {
            IComparer comparer = Create("MediaDateComparer");
            DateTime day = new DateTime(2021, 5, 1);

            // Date decides before ID: media 9 on the 1st sorts ahead of media 1 on the 2nd.
            Assert.True(comparer.Compare(MediaItem(9, day), MediaItem(1, day.AddDays(1))) < 0);
            // On the same date the higher ID, 2, sorts after 1.
            Assert.True(comparer.Compare(MediaItem(2, day), MediaItem(1, day)) > 0);
            // An item with no media in its Tag sorts first, with exactly -1 or 1 as the result.
            Assert.Equal(-1, comparer.Compare(new ListViewItem(), MediaItem(1, day)));
            Assert.Equal(1, comparer.Compare(MediaItem(1, day), new ListViewItem()));
        }

        [Fact]
        public void MediaIsMatchedByVisitIdAndByMediaId()
        {
            IComparer byVisit = Create("VisitIdComparer");
            IComparer byMedia = Create("MediaIdComparer");
            VisitMedia media = new VisitMedia(5, "", null, 3, DateTime.Now, "");

            // These comparers match an object against an int key and give only 0 on a match or 1
            // otherwise; a non-media object gives 1, so no ordering is implied.
            Assert.Equal(0, byVisit.Compare(media, 3));
            Assert.Equal(1, byVisit.Compare(media, 4));
            Assert.Equal(1, byVisit.Compare("not media", 3));
            Assert.Equal(0, byMedia.Compare(media, 5));
            Assert.Equal(1, byMedia.Compare(media, 3));
        }

        [Fact]
        public void MediaIntroductionAnswersCancelWhenNotToBeShownAgain()
        {
            using (VisitMediaIntroductionDialog dialog = new VisitMediaIntroductionDialog())
            {
                dialog.Show();
                // With its check box clear, the accept button leaves the dialog's result OK.
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);

                // Only the dialog's direct children are searched; a check box nested inside a
                // panel would not be checked.
                foreach (Control control in dialog.Controls)
                {
                    if (control is CheckBox)
                        ((CheckBox)control).Checked = true;
                }
                // Once the check box is checked, the same button yields Cancel.
                dialog.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
        }
            [Fact]
        public void DefaultOptionsHold24DetailsOnTheirPanelsThen20Values()
        {
            // The 44 settings are 24 detail settings, indices 0 to 23, followed by 20 value
            // settings, indices 24 to 43.
            VisitDetailSettings[] all = new VisitControlOptions().DetailAndValuesSettings;

            Assert.Equal(44, all.Length);
            Assert.Equal(AllKindsOfVisitDetailsPanel.Chart, all[7].panel);
            Assert.Equal(AllKindsOfVisitDetailsPanel.Dismission, all[20].panel);
            Assert.Equal(VisitControlOptions.DefaultVisitDetailHeaders[3], all[3].text3);
            // The first value setting's detail type is 100, a number outside the detail types' 0
            // to 23 range.
            Assert.Equal((VisitDetailsType)100, all[24].detailType);
            Assert.Equal(AllKindsOfVisitDetailsPanel.Values, all[24].panel);
            Assert.False(all[43].generatesText);
        }

        [Fact]
        public void CompleteHeadersOfTheDefaultListFollowTheDetailTypes()
        {
            // The headers array is indexed by each detail type cast to int.
            string[] headers = new VisitControlOptions().AllKindsOfVisitsDetailsHeadersComplete;

            Assert.Equal(VisitControlOptions.DefaultVisitDetailHeaders[(int)VisitDetailsType.OperationPathology], headers[(int)VisitDetailsType.OperationPathology]);
            Assert.Equal(VisitControlOptions.DefaultVisitDetailHeaders[(int)VisitDetailsType.DismissionPathology], headers[(int)VisitDetailsType.DismissionPathology]);
        }

        [Fact]
        public void RecentMediaTagsPutTheNewestFirstWithoutRepeatsAndKeep80()
        {
            VisitControlOptions options = new VisitControlOptions();
            options.AddToRecentMediaTags(new[] { "a", "b" });
            // Adding "b", "c" after "a", "b" gives c, b, a: within a batch the last tag goes
            // first, and "b" moves up instead of appearing twice.
            options.AddToRecentMediaTags(new[] { "b", "c" });
            Assert.Equal(new[] { "c", "b", "a" }, options.RecentMediaTags);

            // From 100 new tags only 80 are kept, with the last one added, t99, at the front.
            options.AddToRecentMediaTags(Enumerable.Range(0, 100).Select(i => "t" + i).ToArray());
            Assert.Equal(80, options.RecentMediaTags.Count);
            Assert.Equal("t99", options.RecentMediaTags[0]);
        }

        [Fact]
        public void DetailSettingsStoredUnderTheOldTypeKeyAreStillRead()
        {
            // The stored values are built by hand and passed to the deserializing constructor,
            // using the key "DetailType" for the type.
            SerializationInfo info = new SerializationInfo(typeof(VisitDetailSettings), new FormatterConverter());
            info.AddValue("DetailType", 9);
            info.AddValue("panel", 1);
            info.AddValue("generalindex", 9);
            info.AddValue("text", "t");
            info.AddValue("imageIndex", 0);
            info.AddValue("height", 80);
            info.AddValue("quickInsertType", 0);
            info.AddValue("generatesText", true);

            VisitDetailSettings settings = new VisitDetailSettings(info, new StreamingContext());
            Assert.Equal((VisitDetailsType)9, settings.detailType);
            // Keys absent from the stored data leave text2 null and CustomListID 0.
            Assert.Null(settings.text2);
            Assert.Equal(0, settings.CustomListID);
        }

        [Fact]
        public void SearchColumnsLeaveOutFullMemoAndLetterAndSpreadDetailsOverOneColumnEach()
        {
            // The false list holds the on-screen columns and the true list the exported ones; only
            // the exported list carries the full memo and letter.
            SearchResultsFieldList columns = new SearchResultsFieldList(false);
            SearchResultsFieldList exported = new SearchResultsFieldList(true);

            Assert.DoesNotContain(columns, f => f.visitField == VisitField.MemoComplete || f.visitField == VisitField.LetterComplete);
            Assert.Contains(exported, f => f.visitField == VisitField.MemoComplete);
            Assert.Contains(exported, f => f.visitField == VisitField.LetterComplete);
            List<SearchResultsField> details = columns.FindAll(f => f.visitField == VisitField.VisitDetail);
            // The on-screen list has one column for each detail type, 0 to 23, in type order.
            Assert.Equal(Enumerable.Range(0, 24), details.Select(f => (int)f.detailType));
        }

        [Fact]
        public void PrintedVisitHidesEmptyDetailsAndCarriesEachValuesHistory()
        {
            VisitControlOptions options = new VisitControlOptions();
            MedicalVisit visit = new MedicalVisit();
            visit.ID = 1;
            visit.VisitDrugs = "aspirina";
            visit.Values[0] = 5;
            MedicalVisit earlier = new MedicalVisit();
            earlier.ID = 2;
            earlier.Values[0] = 3;

            // The visits list gives the order of each value's history, earlier first, so value 0
            // reads 3 then 5.
            PrintableMedicalVisit printable = new PrintableMedicalVisit(visit, options, new List<MedicalVisit> { earlier, visit });

            Assert.False(printable.DetailHidden[(int)VisitDetailsType.VisitDrugs]);
            // The printing array alternates header and text for each detail, so a detail's text
            // sits at twice its type plus one.
            Assert.Equal("aspirina", printable.HeadersAndDetailsForPrinting[(int)VisitDetailsType.VisitDrugs * 2 + 1]);
            // Therapies were never set, so that detail is marked hidden.
            Assert.True(printable.DetailHidden[(int)VisitDetailsType.VisitTherapies]);
            Assert.Equal(5, printable.PrintableValues[0].Value);
            Assert.Equal(new decimal[] { 3, 5 }, printable.PrintableValues[0].History.Select(h => h.Value));
        }

        [Fact]
        public void TemplatesGetThePatientAndDoctorFieldsFilled()
        {
            // The control's constructor runs the licence check, whose registry key is a hidden
            // string; the template filling only needs the control's fields.
            VisitControl control = (VisitControl)FormatterServices.GetUninitializedObject(typeof(VisitControl));
            {
                Patient patient = new Patient();
                patient.Surname = "Rossi";
                patient.Name = "Anna";
                // The control was never constructed, so the patient is put straight into its
                // private field.
                typeof(VisitControl).GetField("currentPatient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, patient);
                TextTemplate template = new TextTemplate();
                template.Content = "Gentile %[local_surname] %[local_name], %[doctor_surname]";

                // ReplaceTemplateParameters is private and is reached through reflection; the
                // surname and name placeholders take the patient's values.
                string text = (string)typeof(VisitControl).GetMethod("ReplaceTemplateParameters", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { template });

                // No doctor is attending, so the doctor's field stays as it is.
                Assert.Equal("Gentile Rossi Anna, %[doctor_surname]", text);
            }
        }

        /// <summary>
        /// Searches depth-first, each child before its descendants and before the next sibling, and
        /// returns the first ListView, or null if there is none.
        /// </summary>
        static ListView FindList(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ListView found = control as ListView ?? FindList(control);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void FoundVisitsAreListedOneRowEachWithTheVisibleFieldsInOrder()
        {
            VisitControl control = (VisitControl)FormatterServices.GetUninitializedObject(typeof(VisitControl));
            // Options is the only state the found-visits dialog gets from the uninitialized
            // control.
            control.Options = new VisitControlOptions();
            Patient patient = new Patient();
            patient.Surname = "Rossi";
            patient.Name = "Anna";
            MedicalVisit visit = new MedicalVisit();
            visit.DateTime = new DateTime(2024, 3, 4, 15, 30, 0);
            visit.Client = patient;
            visit.LocationID = 0xFF;
            visit.VisitDrugs = "aspirina";

            using (VisitsFoundDialog dialog = new VisitsFoundDialog(control, new List<MedicalVisit> { visit }))
            {
                ListView list = FindList(dialog);
                List<SearchResultsField> visible = control.Options.SearchResultsFieldsColumns.FindAll(f => f.visible);
                // One column is expected for each visible search field, in the options' order.
                Assert.Equal(visible.Count, list.Columns.Count);
                ListViewItem row = list.Items.Cast<ListViewItem>().Single();
                Assert.Same(visit, row.Tag);
                // The row's own text is the visit date in the "d" format, and subitem 1 its time,
                // 15:30.
                Assert.Equal(visit.DateTime.ToString("d"), row.Text);
                Assert.Equal("15:30", row.SubItems[1].Text);
                // Each field's cell is found at that field's index in the visible list, so a
                // change in column order moves the cells with it.
                Assert.Equal(visit.ClientFullName, row.SubItems[visible.FindIndex(f => f.visitField == VisitField.PatientFullName)].Text);
                Assert.Equal("aspirina", row.SubItems[visible.FindIndex(f => f.visitField == VisitField.VisitDetail && f.detailType == VisitDetailsType.VisitDrugs)].Text);
            }
        }
    }
}
