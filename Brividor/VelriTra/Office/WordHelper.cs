/*
 * Refreshes the fields in an open Word document. It updates the fields in each story range, each
 * table of contents, the headers and footers of each section, and text boxes, both those in the
 * document's shape collection and those anchored within sentences. It then switches the active
 * window's view twice, ending in print preview.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

namespace Brividor.VelriTra.Office
{
    public static class WordHelper
    {
        public static void UpdateAllFields(Document document)
        {
            foreach (Microsoft.Office.Interop.Word.Range xRange in document.StoryRanges)
            {
                xRange.Fields.Update();
            }

            foreach (TableOfContents tableOfContents in document.TablesOfContents)
            {
                tableOfContents.Update();
            }

            foreach (Section section in document.Sections)
            {
                foreach (HeaderFooter footer in section.Footers)
                {
                    // Each footer and header range is selected before its fields update, so the
                    // selection moves as the loop runs.
                    footer.Range.Select();
                    footer.Range.Fields.Update();
                }
                foreach (HeaderFooter header in section.Headers)
                {
                    header.Range.Select();
                    header.Range.Fields.Update();
                }
            }

            foreach (Microsoft.Office.Interop.Word.Shape shape in document.Shapes)
            {
                // HasText is an integer, not a bool, so only text boxes whose value is above zero
                // are updated.
                if (shape.Type == MsoShapeType.msoTextBox && shape.TextFrame.HasText > 0)
                    shape.TextFrame.TextRange.Fields.Update();
            }

            foreach (Microsoft.Office.Interop.Word.Range sentence in document.Sentences)
            {
                // Sentences with no anchored shapes are skipped before their shapes are
                // enumerated.
                if (sentence.ShapeRange.Count <= 0)
                    continue;
                foreach (Microsoft.Office.Interop.Word.Shape shape in sentence.ShapeRange)
                {
                    if (shape.Type != MsoShapeType.msoTextBox)
                        continue;
                    shape.TextFrame.TextRange.Fields.Update();
                }
            }

            // Both assignments act on the application's active window, which need not belong to
            // this document.
            document.Application.ActiveWindow.View.Type = WdViewType.wdMasterView;
            document.Application.ActiveWindow.View.Type = WdViewType.wdPrintPreview;
        }
    }
}
