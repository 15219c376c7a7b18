/*
 * Lays out and draws a client's details on a bill as two columns of up to five rows, with captions
 * from options in a label panel and bill values in an info panel. SetClientInformation fills the
 * row texts and measures each string with the client panel's Graphics. It then computes per-row
 * positions and resizes the panels. DrawLabels and DrawInfo paint from those stored arrays, so
 * they must run after it. Row 0, the client name, is always shown, and the other rows appear only
 * when their value is non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    public class ClientLayout
    {
        /// <summary>
        /// Row count shared by every instance; the arrays are sized from it in the constructor, so
        /// changing it afterwards leaves them at the old length.
        /// </summary>
        public static int nRows = 5;

        /// <summary>
        /// Parallel arrays indexed by row: 0 client name, 1 notes, 2 address, 3 and 4 the two tax
        /// IDs.
        /// </summary>
        public string[] infoRows;
        public bool[] infoPresent;
        public string[] labelRows;
        
        /// <summary>
        /// Measured string sizes and top-left drawing points, filled by SetClientInformation and
        /// read by the Draw methods.
        /// </summary>
        public SizeF[] infoRowsSize;
        public SizeF[] labelRowsSize;
        public PointF[] labelPositions;
        public PointF[] infoPositions;

        public int stringMargin = 20;
        public int componentsMargin = 30;

        public Panel clientPanel;
        public Panel infoPanel;
        public Panel labelPanel;

        public BillConfigurationOptions options;

        public ClientLayout()
        {
            infoRows = new string[nRows];
            infoPresent = new bool[nRows];
            labelRows = new string[nRows];
            infoRowsSize = new SizeF[nRows];
            labelRowsSize = new SizeF[nRows];
            labelPositions = new PointF[nRows];
            infoPositions = new PointF[nRows];
        }

        /// <summary>
        /// Empties the row texts and sizes; labelRows[1] is reset here because SetClientInformation
        /// never assigns it.
        /// </summary>
        internal void ClearRows()
        {
            for (int i = 0; i < nRows; i++)
            {
                infoRows[i] = "";
                infoRowsSize[i] = new SizeF();
                labelRowsSize[i] = new SizeF();
            }
            labelRows[1] = "";
        }

        /// <summary>
        /// Requires clientPanel, infoPanel, labelPanel and options to be set; the font arrays need
        /// at least nRows - 1 entries because the last row reuses the font at index nRows - 2.
        /// </summary>
        public void SetClientInformation(Bill bill)
        {
            SizeF labelPanelSize = new SizeF();
            SizeF infoPanelSize = new SizeF();

            Graphics g = clientPanel.CreateGraphics();

            string clientInfo = bill.ClientSurname + " " + bill.ClientName;
            int clientInfoSize = clientInfo.Length;
            // Names longer than 30 characters are split over two lines. Example: a 22-character
            // surname and an 8-character name give 31 characters; half is 15, so the search for a
            // space starts at 12 and finds the one at 22, putting surname and name on separate
            // lines.
            if (clientInfoSize > 30)
            {
                if (bill.ClientSurname.Length < 20 && bill.ClientName.Length < 20)
                {
                    clientInfo = bill.ClientSurname + "\n" + bill.ClientName;
                }
                else
                {
                    int half = clientInfoSize / 2;
                    int sep = clientInfo.IndexOf(' ', half - 3);

                    // A space found before the last character becomes a newline; if no space is
                    // found the text stays on one line.
                    if (sep != -1)
                    {
                        if(sep < clientInfo.Length - 1)
                        {
                            clientInfo = clientInfo.Substring(0, sep) + "\n" + clientInfo.Substring(sep + 1);
                        }
                    }
                }
            }

            infoRows[0] = clientInfo;
            infoPresent[0] = true;

            infoRows[1] = bill.ClientNotes;
            // An optional row counts as present only when its value is non-null and non-empty;
            // absent rows take no height and are not drawn.
            infoPresent[1] = bill.ClientNotes != null && bill.ClientNotes != "";

            infoRows[2] = bill.ClientFullAddress;
            infoPresent[2] = bill.ClientFullAddress != null && bill.ClientFullAddress != "";

            infoRows[3] = bill.ClientTaxIDNumber;
            infoPresent[3] = bill.ClientTaxIDNumber != null && bill.ClientTaxIDNumber != "";

            infoRows[4] = bill.ClientTaxIDNumber2;
            infoPresent[4] = !string.IsNullOrEmpty(bill.ClientTaxIDNumber2);

            // Society clients get the society caption on the first row, other clients get the
            // client caption.
            if (bill.ClientIsSociety)
            {
                labelRows[0] = options.SocietyLabel;
            }
            else
            {
                labelRows[0] = options.ClientLabel;
            }
            labelRows[2] = options.AddressLabel;
            labelRows[3] = options.TaxID1Label;
            labelRows[4] = options.TaxID2Label;

            // calculate label size
            for (int i = 0; i < nRows - 1; i++)
            {
                // Every row is measured, present or not, but only present rows affect the panel
                // sizes below.
                labelRowsSize[i] = g.MeasureString(labelRows[i], options.ClientLabelFonts[i]);
            }
            labelRowsSize[nRows - 1] = g.MeasureString(labelRows[nRows - 1], options.ClientLabelFonts[nRows - 2]);


            // set label panel size
            labelPanelSize.Width = labelRowsSize[0].Width + stringMargin;
            // Row 0 always contributes. The width starts at its caption plus stringMargin, a wider
            // caption of a present row replaces it without that margin, and each further present
            // row adds its height plus stringMargin.
            labelPanelSize.Height = labelRowsSize[0].Height;
            for (int i = 1; i < nRows; i++)
            {
                if (infoPresent[i])
                {
                    if (labelRowsSize[i].Width > labelPanelSize.Width)
                    {
                        labelPanelSize.Width = labelRowsSize[i].Width;
                    }
                    labelPanelSize.Height += (labelRowsSize[i].Height + stringMargin);
                }
            }
            // Only the width of labelPanel is set; its height is left unchanged.
            labelPanel.Width = (int)labelPanelSize.Width;


            // calculate info size
            for (int i = 0; i < nRows - 1; i++)
            {
                infoRowsSize[i] = g.MeasureString(infoRows[i], options.ClientInfoFonts[i]);
            }

            infoRowsSize[nRows - 1] = g.MeasureString(infoRows[nRows -1], options.ClientInfoFonts[nRows - 2]);
         
            
            // set label positions
            for (int i = 0; i < nRows; i++)
            {
                labelPositions[i].X = labelPanel.Padding.Left;
            }
            // Each present row starts below the previous present row by the taller of that row's
            // caption and value plus stringMargin, so both columns use the same offsets and stay
            // aligned. Example: top padding 5, row 0 caption height 15, two-line name height 30
            // and margin 20 give the next present row Y = 5 + 30 + 20 = 55.
            float prev = labelPanel.Padding.Top;
            int prevIndex = 0;
            labelPositions[0].Y = prev;
            for (int i = 1; i < nRows; i++)
            {
                if (infoPresent[i])
                {
                    labelPositions[i].Y = prev;

                    // check the size of the previous strings
                    if (labelRowsSize[prevIndex].Height > infoRowsSize[prevIndex].Height)
                    {
                        labelPositions[i].Y += labelRowsSize[prevIndex].Height + stringMargin;
                    }
                    else
                    {
                        labelPositions[i].Y += infoRowsSize[prevIndex].Height + stringMargin;
                    }

                    prev = labelPositions[i].Y;
                    prevIndex = i;
                }
            }
            
            // set info panel size
            infoPanelSize.Width = infoRowsSize[0].Width;
            infoPanelSize.Height = infoRowsSize[0].Height;
            for (int i = 1; i < nRows; i++)
            {
                if (infoPresent[i])
                {
                    if (infoRowsSize[i].Width > infoPanelSize.Width)
                    {
                        infoPanelSize.Width = infoRowsSize[i].Width;
                    }
                    infoPanelSize.Height += (infoRowsSize[i].Height + stringMargin);
                }
            }

            // set info positions
            for (int i = 0; i < nRows; i++)
            {
                infoPositions[i].X = infoPanel.Padding.Left;
            }
            // Same stepping as the caption column, starting from the info panel's own top padding.
            prev = infoPanel.Padding.Top;
            prevIndex = 0;
            infoPositions[0].Y = prev;
            for (int i = 1; i < nRows; i++)
            {
                if (infoPresent[i])
                {
                    infoPositions[i].Y = prev;

                    // check the size of the previous strings
                    if (labelRowsSize[prevIndex].Height > infoRowsSize[prevIndex].Height)
                    {
                        infoPositions[i].Y += labelRowsSize[prevIndex].Height + stringMargin;
                    }
                    else
                    {
                        infoPositions[i].Y += infoRowsSize[prevIndex].Height + stringMargin;
                    }

                    prev = infoPositions[i].Y;
                    prevIndex = i;

                }
            }

            // The client panel fits both columns side by side plus horizontal padding and one
            // stringMargin. It is as tall as the taller column plus vertical padding and
            // stringMargin.
            clientPanel.Width = (int)infoPanelSize.Width + (int)labelPanelSize.Width + clientPanel.Padding.Horizontal + stringMargin;
            clientPanel.Height = clientPanel.Padding.Vertical + stringMargin;
            if (labelPanelSize.Height > infoPanelSize.Height)
            {
                clientPanel.Height += (int)labelPanelSize.Height;
            }
            else
            {
                clientPanel.Height += (int)infoPanelSize.Height;
            }
            // The Graphics from CreateGraphics is disposed here; Invalidate then requests a
            // repaint so drawing uses the new positions.
            g.Dispose();
            clientPanel.Invalidate();
        }

        /// <summary>
        /// Draws the captions of present rows at the stored positions, with the last row using the
        /// font at index nRows - 2 as in measuring.
        /// </summary>
        internal void DrawLabels(Graphics g)
        {
            for (int i = 0; i < nRows - 1; i++ )
            {
                if (infoPresent[i])
                {
                    g.DrawString(labelRows[i], options.ClientLabelFonts[i], Brushes.Black, labelPositions[i]);
                }
            }
            if (infoPresent[nRows - 1])
            {
                g.DrawString(labelRows[nRows - 1], options.ClientLabelFonts[nRows - 2], Brushes.Black, labelPositions[nRows - 1]);
            }
        }

        /// <summary>
        /// Draws the values of present rows in the info column's coordinates, matching the caption
        /// column row by row.
        /// </summary>
        internal void DrawInfo(Graphics g)
        {
            for (int i = 0; i < nRows - 1; i++)
            {
                if (infoPresent[i])
                {
                    g.DrawString(infoRows[i], options.ClientInfoFonts[i], Brushes.Black, infoPositions[i]);
                }
            }
            if (infoPresent[nRows -1])
            {
                g.DrawString(infoRows[nRows - 1], options.ClientInfoFonts[nRows - 2], Brushes.Black, infoPositions[nRows - 1]);
            }
        }


    }
}
