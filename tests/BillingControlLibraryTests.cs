/*
 * Checks the electronic invoice export and the built-in total row layouts without a database. The
 * first test builds a one-line refund in memory and exports it into a throwaway temp folder. It
 * then loads the single XML file and checks the document type, the number, the client fields in
 * upper case, the street number taken out of the address, and the VAT summary. The folder is
 * removed in the finally block even when an assertion fails. The second test only reads flags and
 * the first row of two preset factories.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Xunit;

namespace Brividor.Tests
{
    [Collection("Forms")]
    public class BillingControlLibraryTests
    {
        [Fact]
        public void ElectronicInvoiceXmlCarriesTypeNumberAndVatSummary()
        {
            // A Guid in the folder name keeps repeated or parallel runs apart; the export folder
            // sits under it, so the recursive file search finds only this run's output.
            string root = Path.Combine(Path.GetTempPath(), "b010-fe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            try
            {
                Bill bill = new Bill(0);
                // A refund is what the assertion on TipoDocumento expects to come out as TD04.
                bill.Type = BillType.Refund;
                bill.Number = 42;
                bill.Date = new DateTime(2024, 3, 5);
                bill.ClientName = "Mario";
                bill.ClientSurname = "Rossi";
                // The tax ID and province are given in lower case so the later assertions prove
                // that the export upper-cases them.
                bill.ClientTaxIDNumber = "rssmra80a01h501u";
                // The number after the comma is expected back alone in NumeroCivico, so the export
                // has to split the street from its number.
                bill.ClientAddress = "Via Roma, 12";
                bill.ClientPostalCode = "00100";
                bill.ClientCity = "Roma";
                bill.ClientProvince = "rm";
                BillItem item = new BillItem(0);
                item.Description = "Visita";
                item.Quantity = 1;
                // The line's figures agree with each other: 100 at 22% gives 22 of tax and 122 in
                // all, which the summary assertions expect as 100.00 and 22.00.
                item.UnitPrice = 100;
                item.Amount = 100;
                item.VatPercent = 22;
                item.AmountPlusVat = 122;
                bill.Items.Add(item);
                bill.FinalTotal = 122;

                FatturaElettronicaOptions options = new FatturaElettronicaOptions();
                options.UseClientPEC = false;
                options.ExportFolder = Path.Combine(root, "fe");
                options.PartitaIVAPaese = "IT";
                options.PartitaIVA = "01234567890";
                // With a counter of "7", the file name ends in _00007, padded to five digits, and
                // the export advances the options' counter to "8".
                options.ProgressivoInvio = "7";

                XmlExportHelper.ExportFattureElettroniche(bill, options, null, false);

                string[] files = Directory.GetFiles(root, "*.xml", SearchOption.AllDirectories);
                // One bill must give exactly one file; Single fails on zero or on more than one.
                Assert.Single(files);
                Assert.EndsWith("IT01234567890_00007.xml", files[0]);
                Assert.Equal("8", options.ProgressivoInvio);

                XmlDocument doc = new XmlDocument();
                using (FileStream stream = File.OpenRead(files[0]))
                    doc.Load(stream);
                Assert.Equal("TD04", doc.SelectSingleNode("//TipoDocumento").InnerText);
                Assert.Equal("42", doc.SelectSingleNode("//DatiGeneraliDocumento/Numero").InnerText);
                Assert.Equal("RSSMRA80A01H501U", doc.SelectSingleNode("//CessionarioCommittente//CodiceFiscale").InnerText);
                Assert.Equal("12", doc.SelectSingleNode("//CessionarioCommittente/Sede/NumeroCivico").InnerText);
                Assert.Equal("RM", doc.SelectSingleNode("//CessionarioCommittente/Sede/Provincia").InnerText);
                // The schema's amounts take a dot as the decimal separator.
                Assert.Equal("100.00", doc.SelectSingleNode("//DatiRiepilogo/ImponibileImporto").InnerText);
                Assert.Equal("22.00", doc.SelectSingleNode("//DatiRiepilogo/Imposta").InnerText);
            }
            finally
            {
                // The recursive delete also removes the export subfolder and its file.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void BuiltInLayoutsMarkStampAndRitenutaRows()
        {
            // The stamp preset flags a stamp row and no discount row.
            TotalRowsPreset bollo = TotalRowsPreset.CreateSimpleBolloPreset();
            Assert.True(bollo.ContainsStamp);
            Assert.False(bollo.ContainsDiscount);

            TotalRowsPreset ritenuta = TotalRowsPreset.CreateSimpleRitenutaPreset();
            Assert.False(ritenuta.ContainsStamp);
            // The withholding preset's first row is a percent operation holding 20 as its custom
            // value.
            Assert.Equal(Operation.Percent, ritenuta.totalRows[0].OperationToPerform);
            Assert.Equal(20, ritenuta.totalRows[0].CustomValue);
        }
    }
}
