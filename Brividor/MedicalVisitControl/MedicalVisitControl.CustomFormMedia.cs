/*
 * Turns the current patient and visits into flat visit records, lets the user pick another visit,
 * carries out media actions on the thumbnail bar and the database, puts generated RTF into editors
 * or new dialogs, and stores custom-form media in the database. Custom-form media are stored under
 * a name built from the visit ID, form name, doctor index, media index and extension. Load, save
 * and delete build that name with the same format string, so they only find each other's entries
 * while the three formats stay identical. Add, Delete and Modify media actions are refused while
 * isPrinting is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.RichEditorControls;
using Brividor.VisitCustomFormsLibrary;
using System.Drawing;
using System.Drawing.Printing;
using Brividor.ExtendedElleliaControls;

namespace Brividor.MedicalVisitControl
{
  public partial class MedicalVisitControl : UserControl, IMediaSupplier
  {
    #region ADAPTATION TO MAIN DESKTOP
    /// <summary>
    /// Builds a new record from two independent sources: patient fields come from CurrentPatient,
    /// not from the visit, and visit fields come from the argument. When either source is null, its
    /// group of fields keeps the record's default values.
    /// </summary>
    private MainDatabaseVisitInfo BuildVisitInfo(MedicalVisit visit)
    {
      MainDatabaseVisitInfo visitInfo = new MainDatabaseVisitInfo();
      Patient patient = CurrentPatient;
      if (patient != null)
      {
        visitInfo.patientAddress = patient.Address;
        visitInfo.patientPostalCode = patient.PostalCode;
        visitInfo.patientCity = patient.City;
        visitInfo.patientProvince = patient.Province;
        visitInfo.patientBirthDate = patient.BirthDate;
        visitInfo.patientID = patient.ID;
        // Only Gender.Male gives true here; every other Gender value gives false.
        visitInfo.patientIsMale = (patient.Gender == Gender.Male);
        visitInfo.patientMobileNumber = patient.MobileNumber;
        visitInfo.patientName = patient.Name;
        visitInfo.patientPhone = patient.PhoneNumber;
        visitInfo.patientProfession = patient.Profession;
        visitInfo.patientReferral = patient.Referral;
        visitInfo.patientSurname = patient.Surname;
        visitInfo.patientTaxIDNumber = patient.TaxIDNumber;
        visitInfo.patientTaxIDNumber2 = patient.TaxIDNumber2;
        visitInfo.patientBirthPlace = patient.BirthPlace;
        visitInfo.patientSSNumber = patient.SSNumber;
        visitInfo.patientOtherID = patient.OtherID;
        visitInfo.patientOfficeNumber = patient.OfficeNumber;
        visitInfo.patientEmail = patient.Email;
        visitInfo.patientCreationDate = patient.CreationDate;
      }
      if (visit != null)
      {
        visitInfo.visitDateTime = visit.DateTime;
        visitInfo.visitDescription = visit.Description;
        visitInfo.visitDurationMinutes = visit.DurationMinutes;
        visitInfo.visitID = visit.ID;
      }
      return visitInfo;
    }
    /// <summary>
    /// Returns 0 when there are fewer than two visits, when the dialog is not closed with OK, or
    /// when OK is pressed with no visit selected. Otherwise it returns the ID of the chosen visit.
    /// </summary>
    private int SelectVisitId()
    {
      if (visits.Count < 2)
        return 0;
      int retValue = 0;
      // The list is copied so that removing the current visit only hides it from the dialog. The
      // visits field is left unchanged. For example, with three visits and one of them current,
      // the dialog lists two.
      List<MedicalVisit> visitColl = new List<MedicalVisit>(visits);
      if (currentVisit != null)
        visitColl.Remove(currentVisit);
      VisitsFoundDialog searchDialog = new VisitsFoundDialog(this, visitColl);
      if (searchDialog.ShowDialog() == DialogResult.OK)
      {
        if (searchDialog.SelectedVisit != null)
          retValue = searchDialog.SelectedVisit.ID;
      }
      // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
      searchDialog.Dispose();
      return retValue;
    }
    /// <summary>
    /// cvm.databaseID is read into visitID before the switch. GetMediaFromID and Save use that
    /// value as the media ID. Add writes the new ID back into cvm.databaseID so the caller can
    /// refer to it later. GetPageSettings and any unlisted action return None. GetMediaFromID and
    /// Save still run while printing.
    /// </summary>
    private ActionResultCode ExecuteMediaAction(CustomVisitMedia cvm, ActionType actionRequested)
    {
      int visitID = cvm.databaseID;
      switch (actionRequested)
      {
        case ActionType.Add:
          if (isPrinting)
            return ActionResultCode.Error;
          cvm.databaseID = AddImageFromPath(cvm.fileName, cvm.description, false);
          return ActionResultCode.Ok;
        case ActionType.Delete:
          if (isPrinting)
            return ActionResultCode.Error;
          // Removal goes through the thumbnail bar, using the VisitMedia found for the ID.
          VisitMedia TVM = FindMediaById(cvm.databaseID);
          thumbnailBar.RemoveThumbnail(TVM);
          return ActionResultCode.Ok;
        case ActionType.GetMediaFromID:
          cvm.mediaData = database.GetMediaRaw(visitID);
          return ActionResultCode.Ok;
        case ActionType.Modify:
          if (isPrinting)
            return ActionResultCode.Error;
          // Exceptions are caught and stored in cvm.actionException, so the caller gets Error
          // together with the cause instead of a thrown exception. The database is updated before
          // the thumbnail, so the thumbnail is only renamed once ModifyMedia has returned without
          // throwing.
          try
          {
            VisitMedia TVM2 = FindMediaById(cvm.databaseID);
            thumbnailBar.FindThumbnail(TVM2);
            database.ModifyMedia(cvm.databaseID, cvm.name, cvm.description, null);
            thumbnailBar.ModifyThumbnail(TVM2, cvm.name, null);
          }
          catch (Exception ex)
          {
            cvm.actionException = ex;
            return ActionResultCode.Error;
          }
          return ActionResultCode.Ok;
        case ActionType.Save:
          try
          {
            // An ID with no matching media returns Error and leaves actionException unset. Only an
            // exception fills actionException.
            VisitMedia TVM3 = FindMediaById(visitID);
            if (TVM3 != null)
              HandleMediaChanged(TVM3);
            else
              return ActionResultCode.Error;
          }
          catch (Exception ex)
          {
            cvm.actionException = ex;
            return ActionResultCode.Error;
          }
          return ActionResultCode.Ok;
        case ActionType.GetPageSettings:
        default:
          return ActionResultCode.None;
      }
    }
    #endregion
    #region SAVE/LOAD INTERFACE
    /// <summary>
    /// Collects every visit ID and fetches all of them with a single FindVisitsHelper query. It
    /// then matches the results back to the records by ID. Records with no matching visit keep
    /// their current values. The method returns true even when nothing matched. Any exception
    /// returns false, possibly after some records were already updated.
    /// </summary>
    private bool FillVisitDetails(List<MainDatabaseVisitInfo> visitInfos)
    {
      try
      {
        FindVisitData fdv = new FindVisitData();
        fdv.visitIDRange = new List<int>();
        foreach (MainDatabaseVisitInfo visit in visitInfos)
        {
          fdv.visitIDRange.Add(visit.visitID);
        }
        List<MedicalVisit> foundVisits = database.FindVisitsHelper(fdv);
        foreach (MainDatabaseVisitInfo visit in visitInfos)
        {
          foreach (MedicalVisit medVisit in foundVisits)
          {
            if (medVisit.ID == visit.visitID)
            {
              visit.patientBirthDate = medVisit.ClientBirthDate;
              visit.patientID = medVisit.ClientID;
              visit.patientName = medVisit.ClientFirstName;
              visit.patientSurname = medVisit.ClientSurname;
              visit.visitDateTime = medVisit.DateTime;
              visit.visitDescription = medVisit.Description;
              visit.visitDurationMinutes = medVisit.DurationMinutes;
              if (medVisit.Client != null)
              {
                // The three type checks are independent rather than else-if. A client that matches
                // more than one type therefore fills every matching group of fields.
                if (medVisit.Client is GenericClient)
                {
                  GenericClient genClient = (GenericClient)medVisit.Client;
                  // Every Gender value except Female counts as male here.
                  visit.patientIsMale = (genClient.Gender != Gender.Female);
                  visit.patientBirthPlace = genClient.BirthPlace;
                  visit.patientCreationDate = genClient.CreationDate;
                  visit.patientAddress = genClient.Address;
                  visit.patientPostalCode = genClient.PostalCode;
                  visit.patientCity = genClient.City;
                  visit.patientProvince = genClient.Province;
                  visit.patientEmail = genClient.Email;
                  visit.patientMobileNumber = genClient.MobileNumber;
                  visit.patientOfficeNumber = genClient.OfficeNumber;
                  visit.patientPhone = genClient.PhoneNumber;
                  visit.patientProfession = genClient.Profession;
                  visit.patientReferral = genClient.Referral;
                }
                if (medVisit.Client is BillingClient)
                {
                  BillingClient billClient = (BillingClient)medVisit.Client;
                  visit.patientTaxIDNumber = billClient.TaxIDNumber;
                  visit.patientTaxIDNumber2 = billClient.TaxIDNumber2;
                }
                if (medVisit.Client is Patient)
                {
                  Patient patient = (Patient)medVisit.Client;
                  visit.patientSSNumber = patient.SSNumber;
                  visit.patientOtherID = patient.OtherID;
                }
              }
            }
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }
    private bool ProcessVisitId(int visitID)
    {
      return SelectVisitItem(visitID, 0, false);
    }
    #endregion
    #region IMPLEMENTATION
    /// <summary>
    /// For Letter and Memo, the RTF either replaces or is appended to the embedded editor,
    /// depending on the options. Table spacing is then set, the caret moves to the end, and that
    /// section is shown. NewLetter and LetterEditor open modal dialogs and then dispose them. The
    /// method returns true in every case.
    /// </summary>
    private bool InsertGeneratedText(TextGenerationInfo textInfo)
    {
      EditorType typ = textInfo.editorType;
      string generatedText = textInfo.rtfGenerated;
      PageSettings pageSettings = textInfo.pageSettings;
      switch (typ)
      {
        case EditorType.Letter:
          if (options.appendLetterAutogeneratedText)
            letterEditor.LetterEditorControl.AdvRichEditComponent.AppendRTFToRTF(generatedText);
          else
            letterEditor.LetterEditorControl.AdvRichEditComponent.Rtf = generatedText;
          letterEditor.LetterEditorControl.AdvRichEditComponent.SetTableSpaceBeforeAndAfter(textInfo.tableParagraphHeight, textInfo.tableParagraphHeight);
          // Selecting from TextLength with length 0 puts the caret after the inserted text with
          // nothing selected.
          letterEditor.LetterEditorControl.AdvRichEditComponent.Select(letterEditor.LetterEditorControl.AdvRichEditComponent.TextLength, 0);
          this.SelectSection(MedicalVisitControlSection.Letter);
          break;
        case EditorType.Memo:
          if (options.appendMemoAutogeneratedText)
            memoEditor.AdvRichEditComponent.AppendRTFToRTF(generatedText);
          else
            memoEditor.AdvRichEditComponent.Rtf = generatedText;
          memoEditor.AdvRichEditComponent.SetTableSpaceBeforeAndAfter(textInfo.tableParagraphHeight, textInfo.tableParagraphHeight);
          memoEditor.AdvRichEditComponent.Select(memoEditor.AdvRichEditComponent.TextLength, 0);
          this.SelectSection(MedicalVisitControlSection.Memo);
          break;
        case EditorType.NewLetter:
          RichEditorForm rcf = new RichEditorForm();
          rcf.RTFText = generatedText;
          // With no page settings supplied, a new letter falls back to the memo page settings. The
          // letter editor falls back to the letter page settings.
          if (pageSettings == null)
            rcf.EditorControl.PageSettings = options.MemoPageSettings;
          else
            rcf.EditorControl.PageSettings = pageSettings;
          rcf.EditorControl.AdvRichEditComponent.SetTableSpaceBeforeAndAfter(textInfo.tableParagraphHeight, textInfo.tableParagraphHeight);
          DialogResult dr = rcf.ShowDialog();
          rcf.Dispose();
          break;
        case EditorType.LetterEditor:
          LetterDialog letterd = new LetterDialog();
          if (pageSettings == null)
            letterd.LetterControl.LetterEditorControl.PageSettings = options.LetterPageSettings;
          else
            letterd.LetterControl.LetterEditorControl.PageSettings = pageSettings;
          letterd.LetterControl.LetterEditorControl.RTFText = generatedText;
          letterd.HeadingInfo = options.LetterHeadingInfo;
          letterd.FooterInfo = options.LetterFooterInfo;
          letterd.LetterControl.UseCustomString = false;
          letterd.LetterControl.UseDate = textInfo.printDate;
          letterd.LetterControl.UseLetterPlace = textInfo.printPlace;
          letterd.LetterControl.UsePageNumber = textInfo.printPageNumber;
          letterd.LetterControl.HeadingOnFirstPageOnly = options.LetterHeadingOnFirstPage;
          // The signature request in the dialog's editor is handled by this control's
          // OnRequestSignatureClick.
          letterd.LetterControl.LetterEditorControl.SetupSignatureRequest(new EventHandler(OnRequestSignatureClick));
          letterd.LetterControl.LetterEditorControl.AdvRichEditComponent.SetTableSpaceBeforeAndAfter(textInfo.tableParagraphHeight, textInfo.tableParagraphHeight);
          letterd.ShowDialog();
          letterd.Dispose();
          break;
      }
      return true;
    }
    private byte[] ReadCustomFormMedia(
                    string customFormName,
                    int doctorIndex,
                    int visitID,
                    int mediaIndex,
                    string extension)
    {
      return LoadCustomFormMedia(customFormName, doctorIndex, visitID, mediaIndex, extension);
    }
    public byte[] LoadCustomFormMedia(
                    string customFormName,
                    int doctorIndex,
                    int visitID,
                    int mediaIndex,
                    string extension)
    {
      // For example, visitID 12, form "Exam", doctor 1, media 3 and extension ".jpg" give
      // "#12_media-Exam_1_3.jpg". The extension is appended directly, so it must carry its own
      // dot.
      string fullName = string.Format("#{0}_media-{1}_{2}_{3}{4}", visitID, customFormName, doctorIndex, mediaIndex, extension);
      return database.GetMediaFromDatabase(fullName, doctorIndex);
    }
    private bool StoreCustomFormMedia(
                    byte[] media,
                    string customFormName,
                    int doctorIndex,
                    int visitID,
                    int mediaIndex,
                    string extension)
    {
      return SaveCustomFormMedia(media, customFormName, doctorIndex, visitID, mediaIndex, extension);
    }
    /// <summary>
    /// Only media, mediaName and extension are used. The bytes are decoded into an Image and added
    /// to the visit under mediaName, with a file name such as "scan_media-.png" for mediaName
    /// "scan" and extension ".png". The method returns true whatever AddImageToVisit returns.
    /// </summary>
    private bool SaveImageMedia(
                      byte[] media,
                      string mediaName,
                      string customFormName,
                      int doctorIndex,
                      int visitID,
                      string extension)
    {
      Image image = ImageToolsHelper.ByteArrayToImage(media);
      int retValue = AddImageToVisit(mediaName, false, image, mediaName + "_media-" + extension);
      image.Dispose();
      return true;
    }
    public bool SaveCustomFormMedia(
                byte[] media,
                string customFormName,
                int doctorIndex,
                int visitID,
                int mediaIndex,
                string extension)
    {
      // Must use the same format as LoadCustomFormMedia and DeleteCustomFormMedia, or saved media
      // can no longer be found or deleted.
      string fullName = string.Format("#{0}_media-{1}_{2}_{3}{4}", visitID, customFormName, doctorIndex, mediaIndex, extension);
      return database.AddMediaToDatabase(media, fullName, doctorIndex);
    }
    private bool DeleteCustomFormMedia(
                  string customFormName,
                  int doctorIndex,
                  int visitID,
                  int mediaIndex,
                  string extension)
    {
      string fullName = string.Format("#{0}_media-{1}_{2}_{3}{4}", visitID, customFormName, doctorIndex, mediaIndex, extension);
      return database.DeleteMediaInDatabase(fullName, doctorIndex);
    }
    #endregion
    #region DELEGATE FUNCTIONS
    /// <summary>
    /// With no callback set, raising the change does nothing.
    /// </summary>
    internal void RaiseVisitsChanged(List<MedicalVisit> vtd)
    {
      if (visitsCallback != null)
        visitsCallback(vtd);
    }
    #endregion
    #region EVENT HANDLERS
    /// <summary>
    /// The current visit and the interface options are stored first, so the report dialog works
    /// from the latest edits.
    /// </summary>
    private void OnReportClick(object sender, EventArgs e)
    {
      GetAndStoreCurrentVisit();
      StoreInterfaceOptions();
      VisitReportDialog vrd = new VisitReportDialog(currentVisit, options, visits);
      vrd.ShowDialog();
      vrd.Dispose();
    }
    private void OnNewLetterClick(object sender, EventArgs e)
    {
      LetterControl lc = CreateLetterTab();
      // Selecting the last index shows the tab page at the end of mainTabs once the new letter tab
      // has been created.
      mainTabs.SelectedIndex = mainTabs.TabPages.Count - 1;
    }
    #endregion
  }
}
