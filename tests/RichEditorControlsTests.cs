/*
 * Covers the rich editor library. Template parameters written between "[#" and "#]" in RTF text
 * are found and replaced. The editor returns the plain text it is given and keeps it in its RTF.
 * Sticky notes are ordered and written out as SQL field text. A page heading survives binary
 * serialization, and choosing a saved heading in the heading dialog replaces the current one. Only
 * the last test shows a form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Brividor.RichEditorControls;
using Brividor.RichEditorControls.StickyNotes;
using Xunit;

namespace Brividor.Tests
{
	public class RichEditorControlsTests
	{
		[Fact]
		public void TemplateParametersAreFoundAndFilled()
		{
			// The name marker appears twice, so the lists below show that every occurrence counts.
			string content = @"{\rtf1 Dear [#name#], see you on [#d_date#]. Bye [#name#]}";
			List<string> parameters = TextTemplate.GetParameters(content);
			// Parameters come back in text order with duplicates kept, so "name" appears twice.
			Assert.Equal(new[] { "name", "d_date", "name" }, parameters.ToArray());

			// Each occurrence of a marker is replaced, including the repeated "[#name#]".
			string filled = TextTemplate.FillParameters(content, new Dictionary<string, string> { { "name", "Rossi" }, { "d_date", "May 3" } });
			Assert.Equal(@"{\rtf1 Dear Rossi, see you on May 3. Bye Rossi}", filled);
		}

		[Fact]
		public void EditorHoldsTheTextItIsGiven()
		{
			RichEditorControl editor = new RichEditorControl();
			editor.PlainText = "Dear Rossi";
			Assert.Equal("Dear Rossi", editor.PlainText);
			Assert.Contains("Dear Rossi", editor.RTFText);
		}

		[Fact]
		public void TextWithoutBothMarkersHasNoParameters()
		{
			// An opening marker with no closing "#]" is not a parameter, and plain square brackets
			// are not markers either.
			Assert.False(TextTemplate.HasParameters("[#open only"));
			Assert.Empty(TextTemplate.GetParameters("plain [bracket] text"));
		}

		[Fact]
		public void StickyNotesSortByDateThenImportance()
		{
			StickyNote early = new StickyNote(new StickyNoteSettings { dateTime = new DateTime(2024, 1, 1) });
			StickyNote lateLow = new StickyNote(new StickyNoteSettings { dateTime = new DateTime(2024, 2, 1), importance = Importance.Low });
			StickyNote lateHigh = new StickyNote(new StickyNoteSettings { dateTime = new DateTime(2024, 2, 1), importance = Importance.High });
			List<StickyNote> notes = new List<StickyNote> { lateLow, lateHigh, early };
			// The comparer orders by date first; notes on the same date put High importance before
			// Low.
			notes.Sort(new StickyNoteComparer());
			Assert.Same(early, notes[0]);
			Assert.Same(lateHigh, notes[1]);
			Assert.Same(lateLow, notes[2]);
		}

		[Fact]
		public void StickyNoteSqlFieldsWriteUndatedNoteAsNull()
		{
			// The date is left at its default, which is written as NULL.
			StickyNoteSettings settings = new StickyNoteSettings { bounds = new Rectangle(1, 2, 3, 4), plainText = "it's" };
			string fields = settings.GetSqlFields();
			Assert.Contains("DateTime = NULL", fields);
			// The Rectangle(1, 2, 3, 4) is written as left, top, right and bottom: 1, 2, 1 + 3 = 4
			// and 2 + 4 = 6.
			Assert.Contains("NoteBounds = '1;2;4;6'", fields);
			// The apostrophe is doubled, as a SQL string literal needs.
			Assert.Contains("PlainText = 'it''s'", fields);
		}

		[Fact]
		public void PageHeadingSurvivesSavingAndShrinksLargeImage()
		{
			// The bitmap is 400 by 300, much larger than the 40 by 30 image size it is given.
			HeadingInfo info = new HeadingInfo { headingName = "Studio", rtfText = @"{\rtf1 Dr. X}", rtfTextSize = new Size(200, 50), imageSize = new Size(40, 30), image = new Bitmap(400, 300) };
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, info);
			stream.Position = 0;
			HeadingInfo loaded = (HeadingInfo)formatter.Deserialize(stream);
			Assert.Equal("Studio", loaded.headingName);
			Assert.Equal(@"{\rtf1 Dr. X}", loaded.rtfText);
			// The total width is the text's 200 plus the image's 40, giving 240; the height is the
			// larger of 50 and 30, giving 50.
			Assert.Equal(new Size(240, 50), loaded.TotalSize);
			// After the round trip the image has been shrunk to the 40 by 30 image size.
			Assert.Equal(new Size(40, 30), loaded.image.Size);
		}

		[Fact]
		public void SavedHeadingWithoutImageDropsThePictureShownBefore()
		{
			HeadingInfo withImage = new HeadingInfo { headingName = "Studio", imageSize = new Size(40, 30), image = new Bitmap(40, 30) };
			HeadingInfo plain = new HeadingInfo { headingName = "Plain" };
			// The dialog starts on a heading with a picture; picking a saved heading without one
			// must leave no picture behind.
			using (HeadingDetailsDialog dialog = new HeadingDetailsDialog(withImage, "Heading"))
			{
				dialog.SavedHeadingInfos = new List<HeadingInfo> { plain };
				dialog.Show();
				// The saved heading is picked from the editor's load/save button, then OK.
				ToolStrip buttons = JobDialogs.Find<RichEditorControl>(dialog).ButtonToolStrip;
				((ToolStripSplitButton)buttons.Items[buttons.Items.Count - 1]).DropDown.Items[0].PerformClick();
				((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
				Assert.Null(dialog.HeadingInfo.image);
			}
		}
	}
}
