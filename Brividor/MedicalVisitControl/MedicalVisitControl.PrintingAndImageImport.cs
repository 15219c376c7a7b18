/*
 * Fills document-template placeholders with visit, patient and doctor data, prints the memo
 * editor's text page by page, swaps links for images while the memo or the letter is printed, and
 * imports image files as attachments of the current visit. BuildFieldValues returns a dictionary
 * keyed by placeholder, while BuildTagValues returns values in the order of the tags it is given.
 * HookPrintEvents must run before the memo is printed: OnBeginPrint resets the counters that
 * OnPrintPage advances and may build the temporary notesEditor that OnEndPrint disposes. Letter
 * printing keeps the replaced RTF in savedRtf between its begin and end handlers. ImportImageFiles
 * loads each chosen file through LoadImageFile and hands it to AddImageToVisit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using Brividor;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.VelriTra;
using Brividor.ExtendedElleliaControls;
using Brividor.AppointmentClassLibrary;
using Brividor.ScheduleDatabaseLibrary;
using Brividor.VisitCustomFormsLibrary;
using Brividor.RichEditorControls;

using App.Appointments;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
	public partial class MedicalVisitControl : UserControl, IMediaSupplier
	{
            /// <summary>
            /// Which visit data is used depends on Visible. A hidden control with a current visit
            /// takes the scheduling date and the doctor from that visit, and any other case uses
            /// LastRefreshTime and attendingDoctor. When the patient or the doctor is null, their
            /// keys are left out of the result, so a lookup of those keys will not find them.
            /// </summary>
            Dictionary<string, string> BuildFieldValues ()
		{
			Dictionary<string, string> r = new Dictionary<string, string>();
			// Dictionary.Add throws on a repeated key, so every TemplatePlaceholders field used here must be
			// distinct.
			r.Add (TemplatePlaceholders.VisitDate, DateTime.Now.ToShortDateString());
			r.Add (TemplatePlaceholders.VisitTime, DateTime.Now.ToShortTimeString());
			Doctor doctor;

			if (currentVisit != null && !Visible)
			{
                    r.Add (TemplatePlaceholders.SchedulingDate, currentVisit.DateTime.ToShortDateString());

                    doctor = Doctor.GetByDoctorIndex(currentVisit.DoctorIndex);
			}
			else
			{
				r.Add (TemplatePlaceholders.SchedulingDate, LastRefreshTime.ToShortDateString());

                    doctor = attendingDoctor;
			}

            // A visible control reads the patient from CurrentClient, so a client that is not a
            // Patient gives null here; a hidden one uses currentPatient.
            Patient p = Visible ? CurrentClient as Patient : currentPatient;

            if (p != null)
            {
                r.Add(TemplatePlaceholders.PatientLastName, p.Surname);
                r.Add(TemplatePlaceholders.PatientFirstName, p.Name);
                r.Add(TemplatePlaceholders.PatientFullName, p.FullName);
                // Birth date uses the fixed _ddmmyyyy pattern, while CreationDate below uses the
                // culture's default ToString.
                r.Add(TemplatePlaceholders.PatientBirthDate, p.BirthDate.ToString(TemplatePlaceholders._ddmmyyyy));
                // Gender becomes the text of a bool: "True" for Male, "False" for any other value.
                r.Add(TemplatePlaceholders.PatientGender, (p.Gender == Gender.Male).ToString());
                r.Add(TemplatePlaceholders.PatientBirthPlace, p.BirthPlace);
                r.Add(TemplatePlaceholders.PatientProfession, p.Profession);
                r.Add(TemplatePlaceholders.PatientReferral, p.Referral);
                r.Add(TemplatePlaceholders.PatientCreationDate, p.CreationDate.ToString());
                r.Add(TemplatePlaceholders.PatientEmail, p.Email);
                r.Add(TemplatePlaceholders.PatientPEC, p.PEC);
                r.Add(TemplatePlaceholders.PatientAddress, p.Address);
                r.Add(TemplatePlaceholders.PatientPostalCode, p.PostalCode);
                r.Add(TemplatePlaceholders.PatientCity, p.City);
                r.Add(TemplatePlaceholders.PatientProvince, p.Province);
                // Separators in the full address are turned into commas for the template.
                r.Add(TemplatePlaceholders.PatientFullAddress, p.FullAddress.Replace(Separators.sep, Separators.comma));
                r.Add(TemplatePlaceholders.PatientNationality, p.Nationality);
                r.Add(TemplatePlaceholders.PatientPhone, p.PhoneNumber);
                r.Add(TemplatePlaceholders.PatientCellPhone, p.MobileNumber);
                r.Add(TemplatePlaceholders.PatientOfficePhone, p.OfficeNumber);
                r.Add(TemplatePlaceholders.PatientTaxID, p.TaxIDNumber);
                r.Add(TemplatePlaceholders.PatientTaxID2, p.TaxIDNumber2);
                r.Add(TemplatePlaceholders.PatientFiscalCode, p.SSNumber);
                r.Add(TemplatePlaceholders.PatientEHICCode, p.OtherID);
                r.Add(TemplatePlaceholders.PatientInsuranceAsl,p.InsuranceAsl);
                r.Add(TemplatePlaceholders.PatientInsuranceName, p.InsuranceName);
                r.Add(TemplatePlaceholders.PatientInsuranceType, p.InsuranceType);
            }

            if (doctor != null)
            {
                r.Add(TemplatePlaceholders.DoctorTitle, doctor.Title);
                r.Add(TemplatePlaceholders.DoctorFullname, doctor.FullName);
                r.Add(TemplatePlaceholders.DoctorLastname, doctor.Surname);
                // DoctorName takes FullName, the same value as DoctorFullname.
                r.Add(TemplatePlaceholders.DoctorName, doctor.FullName);
                r.Add(TemplatePlaceholders.DoctorBirthDate, doctor.BirthDate.ToShortDateString());
                r.Add(TemplatePlaceholders.DoctorBirthPlace, doctor.BirthPlace);
                r.Add(TemplatePlaceholders.DoctorProfession, doctor.Profession);
                r.Add(TemplatePlaceholders.DoctorTaxID1, doctor.TaxID1);
                r.Add(TemplatePlaceholders.DoctorTaxID2, doctor.TaxID2);
                r.Add(TemplatePlaceholders.DoctorEmail, doctor.Email);
                // DoctorFullAddress receives only the street field.
                r.Add(TemplatePlaceholders.DoctorFullAddress, doctor.AddressStreet);
                r.Add(TemplatePlaceholders.DoctorPostalCode, doctor.AddressPostalCode);
                r.Add(TemplatePlaceholders.DoctorCity, doctor.AddressCity);
                r.Add(TemplatePlaceholders.DoctorProvince, doctor.AddressProvince);
                r.Add(TemplatePlaceholders.DoctorPhone, doctor.Phone);
                r.Add(TemplatePlaceholders.DoctorCellPhone, doctor.Mobile);
            }
		
		return r;
		}

		/// <summary>
		/// Takes the memo editor's RTF print document and detaches the editor's own printing
		/// handlers, so that the three handlers below decide the header, footer and page breaks.
		/// </summary>
		private void HookPrintEvents ()
		{
			printDocument = memoEditor.PrintDocumentRTF;
			memoEditor.RemoveDefaultPrintingHandlers ();

			printDocument.BeginPrint += new PrintEventHandler (OnBeginPrint);
			printDocument.PrintPage += new PrintPageEventHandler (OnPrintPage);
            printDocument.EndPrint += new PrintEventHandler(OnEndPrint);
		}

		private void OnBeginPrint (object sender, PrintEventArgs e)
		{
			// printedChars is the character offset where the next page begins, and columnCount is
			// the page number shown in the footer; both restart at zero for each print job.
			printedChars = columnCount = 0;
            if (options.substituteLinksWithImagesWhenPrinting)
            {
                // Link substitution is done on a separate editor so that the memo on screen keeps
                // its links; OnEndPrint disposes this copy.
                notesEditor = new AdvRichTextBox();
                notesEditor.Rtf = SubstituteLinksWithImages(memoEditor.AdvRichEditComponent.Rtf);
            }

		}
        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            if (notesEditor != null)
            {
                notesEditor.Dispose();
                notesEditor = null;
            }
        }

		private void OnPrintPage (object sender, PrintPageEventArgs e)
		{
			float firstLineHeight;
			
			// Scale from device pixels to hundredths of an inch; at 600 DPI it is about 0.167, so
			// the 30 used below adds a gap of 5 units.
			double inchesToPixels = 100.0f / e.Graphics.DpiX;

			string headString = string.Format (TemplatePlaceholders.VisitFormPrintPageHeader, client.Surname, client.Name, LocalizedResources.BornString, client.BirthDate);
			
			e.Graphics.DrawString (headString, options.MemoDatePageAndNameFont, System.Drawing.Brushes.Black,
														e.MarginBounds.Left, e.MarginBounds.Top);

			// The page number is incremented before it is formatted, so the first page shows 1.
			string footString = string.Format (TemplatePlaceholders.VisitFormPrintPageFooter, LocalizedResources.DateString, currentVisit.DateTime, 
									LocalizedResources.PageString, ++columnCount);
			SizeF footerStringSize = e.Graphics.MeasureString (footString, options.MemoDatePageAndNameFont);
			
			// The footer text is right-aligned at the top margin, on the same line as the header.
			e.Graphics.DrawString (footString, options.MemoDatePageAndNameFont, System.Drawing.Brushes.Black,
														e.MarginBounds.Right - footerStringSize.Width, e.MarginBounds.Top);
			// Height of the header line plus a gap; the body text starts below it.
			firstLineHeight = (float) (footerStringSize.Height + 30 * inchesToPixels);

			RectangleF rect = new RectangleF();
			// 14.4 turns hundredths of an inch into twips (1440 per inch): a left margin of 100
			// becomes 1440, one inch.
			rect.X = (int)(e.MarginBounds.Left * 14.4);
			rect.Y = (int)(e.MarginBounds.Top * 14.4);
			rect.Width = (int)((e.MarginBounds.Right - e.MarginBounds.Left) * 14.4);
			rect.Height = (int)((e.MarginBounds.Bottom - e.MarginBounds.Top) * 14.4);

			// Moving the top down and reducing the height by the same amount keeps the bottom edge
			// at the bottom margin.
			rect.Y += (float)(firstLineHeight * 14.4);
			rect.Height -= (float) (firstLineHeight * 14.4);

            AdvRichTextBox ritb = null;
            if (options.substituteLinksWithImagesWhenPrinting)
                ritb = notesEditor;
            else
                ritb = memoEditor.AdvRichEditComponent;

            // Print returns the offset of the first character that did not fit, and the next page
            // starts from that offset.
            this.printedChars = ritb.Print(this.printedChars, ritb.TextLength, rect, e);

			// While text remains, HasMorePages makes the print loop call this handler again with
			// printedChars carried over.
			if (printedChars < ritb.TextLength)
			{
                e.HasMorePages = true;
			}
			else
			{
                e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Returns one value per tag, in the order of source; an unknown tag adds an empty string
		/// so the positions still match. Name fields are read from client, and the remaining fields
		/// from client cast to Patient. Dates are added as DateTime objects, not as text.
		/// </summary>
		private object[] BuildTagValues (string[] source)
		{
                Patient p = client as Patient;

			List<object> obj = new List<object>();

			foreach (string aux in source)
			{
				if (aux == TemplatePlaceholders.PatientName)
				{
					// Full name is the surname, then the separator, then the first name.
					obj.Add (client.Surname + Separators.sep + client.Name);
				}
				else if (aux == TemplatePlaceholders.PatientLastName)
				{
					obj.Add (client.Surname);
				}
				else if (aux == TemplatePlaceholders.PatientFirstName)
				{
					obj.Add (client.Name);
				}
				else if (aux == TemplatePlaceholders.PatientAddress)
				{
					obj.Add (p.Address);
				}
                    else if (aux == TemplatePlaceholders.PatientFullAddress)
                    {
                        obj.Add(p.FullAddress);
                    }
				else if (aux == TemplatePlaceholders.PatientPostalCode)
				{
					obj.Add (p.PostalCode);
				}
				else if (aux == TemplatePlaceholders.PatientCity)
				{
					obj.Add (p.City);
				}
				else if (aux == TemplatePlaceholders.PatientProvince)
				{
					obj.Add (p.Province);
				}
				else if (aux == TemplatePlaceholders.PatientTaxID)
				{
					obj.Add (p.TaxIDNumber);
				}
				else if (aux == TemplatePlaceholders.PatientTaxID2)
				{
					obj.Add (p.TaxIDNumber2);
				}
				else if (aux == TemplatePlaceholders.PatientBirthDate)
				{
					obj.Add (p.BirthDate);
				}
				else if (aux == TemplatePlaceholders.PatientBirthPlace)
				{
					obj.Add (p.BirthPlace);
				}
                    else if (aux == TemplatePlaceholders.PatientPhone)
                    {
                        obj.Add(p.PhoneNumber);
                    }
                    else if (aux == TemplatePlaceholders.PatientCellPhone)
                    {
                        obj.Add(p.MobileNumber);
                    }
                    else if (aux == TemplatePlaceholders.PatientOfficePhone)
                    {
                        obj.Add(p.OfficeNumber);
                    }
				else if (aux == TemplatePlaceholders.PatientEmail)
				{
					obj.Add (p.Email);
				}
				else if (aux == TemplatePlaceholders.PatientPEC)
				{
					obj.Add (p.PEC);
				}
				else if (aux == TemplatePlaceholders.PatientProfession)
				{
					obj.Add (p.Profession);
				}
				else if (aux == TemplatePlaceholders.PatientReferral)
				{
					obj.Add (p.Referral);
				}
				else if (aux == TemplatePlaceholders.PatientCreationDate)
				{
					obj.Add (p.CreationDate);
				}					
				else if (aux == TemplatePlaceholders.PresenceFlag)
				{
					// True only when the current visit is the same object as the first entry of
					// visits.
					if (currentVisit == visits [0])
						obj.Add (true);
					else
						obj.Add (false);
				}
                    else if (aux == TemplatePlaceholders.SchedulingDate)
                    {
                        obj.Add(currentVisit.DateTime);
                    }
                    else
                        obj.Add("");
			}

			return obj.ToArray ();
		}

			
		/// <summary>
		/// Opens a non-modal DetachedForm with the RTF of the memo or of the letter; for any other
		/// editor type no form is created. OnDetachedFormClosed runs when the form is closed.
		/// </summary>
		private void ShowDetachedEditor(EditorType newType)
		{
			 DetachedForm detachedForm = null;

			switch (newType)
			{
				case EditorType.Memo:

                    detachedForm = new DetachedForm(this, memoEditor.RTFText);
					break;

				case EditorType.Letter:

                    detachedForm = new DetachedForm(this, letterEditor.LetterEditorControl.RTFText);
					
					break;

				default:
					return;
			}
			detachedForm.FormClosed += new FormClosedEventHandler (OnDetachedFormClosed);
			detachedForm.Show ();
		}

		private void HookLetterPrintEvents ()
		{
			letterEditor.BeginPrinting += new PrintEventHandler (OnLetterBeginPrinting);
			letterEditor.EndPrinting += new PrintEventHandler (OnLetterEndPrinting);
		}

		/// <summary>
		/// savedRtf is non-null only when OnLetterBeginPrinting replaced the links, so the letter
		/// is restored only in that case.
		/// </summary>
		private void OnLetterEndPrinting (object sender, PrintEventArgs e)
		{
            if (savedRtf != null)
            {
			    letterEditor.LetterEditorControl.RTFText = savedRtf;
            }
		}

		/// <summary>
		/// Unlike memo printing, the substitution here changes the letter editor itself, so the
		/// original RTF is kept for OnLetterEndPrinting. Clearing savedRtf in the other branch
		/// stops text from an earlier job from being restored.
		/// </summary>
		void OnLetterBeginPrinting (object sender, PrintEventArgs e)
		{
            if (options.substituteLinksWithImagesWhenPrinting)
            {
                savedRtf = letterEditor.LetterEditorControl.RTFText;
                letterEditor.LetterEditorControl.RTFText = SubstituteLinksWithImages(savedRtf);
            }
            else
            {
                savedRtf = null;
            }
		}

		private bool ImportImageFiles ()
		{
			// With an empty tempDir, each thumbnail name starts with the separator alone.
			return ImportImageFiles ("", "");
		}
		
		/// <summary>
		/// Returns false when there is no current visit or the dialog is not confirmed with OK.
		/// Otherwise it returns true only if every file loads and AddImageToVisit returns non-zero
		/// for each one.
		/// </summary>
		private bool ImportImageFiles (string initialDirectory, string tempDir)
		{
			if (currentVisit == null)
				return false;

			LogHelper.LogMe ("Nuova immagine allegata");

			OpenFileDialog ofd;
			ofd = new OpenFileDialog ();
			ofd.InitialDirectory = initialDirectory;

            ofd.Filter = "Tutti i Files |*.*|Jpeg Files (*.jpg) | *.jpg | Bitmaps (*.bmp) | *.bmp";
			ofd.Multiselect = true;
			DialogResult ofdResult = ofd.ShowDialog ();

			// FileNames is read before the dialog is disposed.
			string [] files = ofd.FileNames;
			ofd.Dispose ();
				
			if (ofdResult != DialogResult.OK)
				return false;

			bool ret = true;
			string thumbName;
			foreach (string file in files)
			{
				thumbName = "";
				
				LogHelper.LogMe("Tentativo di aggiungere " + file);
                
				try
				{
					// The directory is cut at the last backslash and the last four characters are
					// dropped: "C:\img\scan.jpg" gives "scan". If the second Substring throws, the
					// name keeps only the directory removed.
					thumbName = file;
					thumbName = thumbName.Substring (thumbName.LastIndexOf('\\')+1);
					thumbName = thumbName.Substring (0, thumbName.Length - 4);
				}
				catch{}

				thumbName = tempDir + Separators.sep + thumbName;
				Image newImagePointer = null;
				try
				{
					newImagePointer = LoadImageFile (file);
				}
				catch (Exception graphicsException)
				{
					string messageText = TemplatePlaceholders.FileCanNotBeOpened + file + " => " + graphicsException.Message;
					MessageBox.Show (this, messageText, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ret = false;
					LogHelper.LogMe (messageText);
					database.MainDB.LogErrorSilent (graphicsException);
                   continue;
                }
				// A zero result from AddImageToVisit also makes the overall result false.
				ret &= AddImageToVisit (thumbName, options.ShowMediaPreview, newImagePointer, file) != 0;
			}
               
			return ret;
		}

		/// <summary>
		/// Loads the file, copies it through a GDI bitmap handle into a new Image, then disposes
		/// the loaded bitmap, which releases the file that Image.FromFile keeps open. FromHbitmap
		/// makes its own copy, so the handle is deleted in finally. A metafile makes the cast to
		/// Bitmap throw, and that exception reaches the caller.
		/// </summary>
		private Image LoadImageFile (string imagePath)
		{
			Bitmap loadedBitmap = null;
			IntPtr newBitmapPointer = IntPtr.Zero;
			Image newImage = null;

			try
			{
				loadedBitmap = (Bitmap) Image.FromFile(imagePath);
				newBitmapPointer = loadedBitmap.GetHbitmap();
				newImage = Image.FromHbitmap (newBitmapPointer);

				try
				{
					// copy property items
					foreach (PropertyItem propitem in loadedBitmap.PropertyItems)
					{
						// Metadata property items are copied one by one; any failure stops the
						// copying without stopping the load.
						newImage.SetPropertyItem(propitem);
					}
				}
				catch { }

				if (newImage == null)
					throw new Exception (TemplatePlaceholders.ImageCanNotBeLoaded);
			}
			finally
			{
				if (loadedBitmap != null)
					loadedBitmap.Dispose ();
				
                    if (newBitmapPointer != IntPtr.Zero)
					DeleteObject(newBitmapPointer);
			}

			return newImage;
		}

	}
}
