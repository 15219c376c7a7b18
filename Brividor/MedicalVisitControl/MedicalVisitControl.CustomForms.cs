/*
 * Lets visit media be dropped into the memo and letter editors, shows a help dialog for each tab
 * section, and loads visit custom form plugins from the registry as extra tabs. Plugin loading
 * first gathers registry key paths for the current doctor. It then loads each key's assembly,
 * creates the form control and wires its callbacks to this control's database and visit methods.
 * Finally it re-sorts the custom tabs and retags them. The other methods pass visit selection,
 * saving, deletion, cache clearing, doctor changes and shutdown to every form held in CustomForms.
 * WireEvents clears isInitializing and connects the visibility and tab handlers that trigger the
 * help dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;
using Brividor.ImageToolsLibrary;
using System.Collections.Generic;
using Brividor.VelriTra;
using Brividor.Prestations;
using Brividor.WarehouseClassLibrary;
using Brividor.DrugsAndRecipes;
using Brividor.VisitCustomFormsLibrary;
using System.Reflection;
using System.Drawing.Imaging;
using Brividor.CommonElleliaHelpers;
using Brividor.VelriTra.Drawing;
using Brividor.ModuleTemplateInterface;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
	public partial class MedicalVisitControl : UserControl, IMediaSupplier
	{
		#region Drag drop

		/// <summary>
		/// Accepts two kinds of drop. One is a thumbnail ListViewItem whose Tag is a VisitMedia.
		/// The other is text, which ProcessDroppedData turns into a media ID that is looked up in
		/// currentVisit.Medias. Data in any other format is ignored.
		/// </summary>
		private void HandleEditorDrop(RichEditorControl sender, DragEventArgs e)
		{
			// Check for file type
			if(e.Data.GetDataPresent(thumbnailBar.ThumbnailDragDataFormat.Name))
			{
				// Get dragged listviewitem
				ListViewItem draggedItem = e.Data.GetData(thumbnailBar.ThumbnailDragDataFormat.Name) as ListViewItem;
				// The thumbnail format was present but its payload is not a ListViewItem, so
				// nothing is inserted.
				if(draggedItem == null)
					{MessageBox.Show("InvalidData");return;}
				VisitMedia vm = draggedItem.Tag as VisitMedia;
				if(vm==null)
				{
					DialogResult result = MessageBox.Show("InvalidData");
					return;
				}
				InsertMediaAtDrop(sender, e, vm);
				return;
			}
			else if(e.Data.GetDataPresent(DataFormats.Text))
			{
				// The returned ID is matched against the current visit's media list below.
				int mediaId = ProcessDroppedData(e.Data);
				// The dropped data is stored as a new media; with no match, Find returns null and
				// that null is passed on for insertion.
				VisitMedia m = currentVisit.Medias.Find(vdm => vdm.ID == mediaId);
				InsertMediaAtDrop(sender, e, m);
			}
		}

		/// <summary>
		/// Puts the caret where the drop happened. Without Shift it inserts a media link; with
		/// Shift it embeds the image bytes loaded from the database.
		/// </summary>
		private void InsertMediaAtDrop(RichEditorControl sender, DragEventArgs e, VisitMedia selectedMedia)
		{
			int charIndex = sender.AdvRichEditComponent.GetCharIndexFromPosition(new Point(e.X,e.Y));
			// A zero-length selection places the caret at the drop character, so the link or image
			// is inserted there.
			sender.AdvRichEditComponent.Select(charIndex, 0);
			// ModifierKeys is read when the drop happens, so holding Shift while releasing chooses
			// embedding.
			if ((ModifierKeys & Keys.Shift) != Keys.Shift)
			{
				// Editors are told apart by reference; any sender other than memoEditor is treated
				// as the letter editor.
				if(sender==memoEditor)
					InsertMediaLink(EditorType.Memo, selectedMedia);
				else
					InsertMediaLink(EditorType.Letter, selectedMedia);
			}
			else
			{
				// A null media (NullReferenceException on ID) or bytes that are not an image both
				// throw inside this try and end up in the message box.
				try
				{
					Image img = ImageToolsHelper.ByteArrayToImage(database.GetMediaRaw(selectedMedia.ID));
					sender.AdvRichEditComponent.InsertImage(img);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "InvalidImage");
				}
			}
		}

		/// <summary>
		/// Only thumbnail drags get the Copy effect; for other formats Effect is left as it was.
		/// </summary>
		private void OnThumbnailDragEnter(object sender, DragEventArgs e)
		{
			// Check for file type
			if(e.Data.GetDataPresent(thumbnailBar.ThumbnailDragDataFormat.Name))
			{
				// Effect OK
				e.Effect = DragDropEffects.Copy;
				return;
			}
		}

		/// <summary>
		/// Passes the memo editor itself as sender so InsertMediaAtDrop picks the memo link type.
		/// </summary>
		private void tb_DragDrop(object sender, DragEventArgs e)
		{
			HandleEditorDrop(memoEditor, e);
		}

		/// <summary>
		/// Passes the inner letter editor control, which differs from memoEditor, so the letter
		/// link type is used.
		/// </summary>
		private void OnLetterDragDrop(object sender, DragEventArgs e)
		{
			HandleEditorDrop(letterEditor.LetterEditorControl, e);
		}

		#endregion

		#region Visible event handling

		/// <summary>
		/// Each call adds another subscription, so calling it twice would run the handlers twice.
		/// </summary>
		private void WireEvents()
		{
			isInitializing = false;
			VisibleChanged += new EventHandler(OnVisibilityChanged);
			mainTabs.SelectedIndexChanged += new EventHandler(OnTabSelectedIndexChanged);
		}

		/// <summary>
		/// Passing false lets the options and SectionEnabled decide whether a hint appears.
		/// </summary>
		private void OnTabSelectedIndexChanged(object sender, EventArgs e)
		{
			if(Visible)
				ShowHelpToolTips(false);
		}

		void OnVisibilityChanged(object sender, EventArgs e)
		{
			if(Visible)
				ShowHelpToolTips(false);
		}

		#endregion

		#region Help System Message Boxes

		/// <summary>
		/// Maps the selected tab to a hint section. Tab 1 is media (1), tabs 3 and above are
		/// details (2), and tabs 0 and 2 (and -1) are general (0). For example, SelectedIndex 4
		/// gives index 2, which shows the details dialog if AutoShowHintsDetails is on.
		/// </summary>
		public void ShowHelpToolTips(bool overrideSetting)
		{
			int index = 0;
			if (mainTabs.SelectedIndex == 1)
				index = 1;
			else if (mainTabs.SelectedIndex >= 3)
				index = 2;
			else
				index = 0;

			bool show = false;
			// With overrideSetting true, the dialog shows even if auto-hints are off or it was
			// already shown.
			if (overrideSetting)
				show = true;
			else
			{
				if (index == 0 && options.AutoShowHintsGeneral == true)
					show = true;
				else if (index == 1 && options.AutoShowHintsMedia == true)
					show = true;
				else if (index == 2 && options.AutoShowHintsDetails == true)
					show = true;
				// SectionEnabled marks a section whose dialog has already been shown, so automatic
				// calls never repeat it.
				if (SectionEnabled[index] == true)
					show = false;
			}
			
			if (show)
			{
				// The flag is set before the modal dialog opens, so an automatic call made while
				// it is open finds the section already marked.
				SectionEnabled[index] = true;

				DialogResult res;
				switch(index)
				{
					case 0:
						VisitIntroductionDialog vid = new VisitIntroductionDialog();
						res = vid.ShowDialog();
						// Cancel turns off automatic hints for this section in options; any other
						// result leaves the setting unchanged.
						if (res == DialogResult.Cancel)
							options.AutoShowHintsGeneral = false;
						vid.Dispose();
						break;
					case 1:
						VisitMediaIntroductionDialog vmid = new VisitMediaIntroductionDialog();
						res = vmid.ShowDialog();
						if (res == DialogResult.Cancel)
							options.AutoShowHintsMedia = false;
						vmid.Dispose();
						break;
					case 2:
						VisitDetailsIntroductionDialog vdid = new VisitDetailsIntroductionDialog();
						res = vdid.ShowDialog();
						if (res == DialogResult.Cancel)
							options.AutoShowHintsDetails = false;
						vdid.Dispose();
						break;
				}
			}
		}

		#endregion

		#region Visit Custom Forms

		/// <summary>
		/// Phase one collects key paths of the form
		/// HKLM\DefaultTitle\&lt;group&gt;\&lt;doctorIndex&gt;. Phase two turns each path into a
		/// tab. A failure in phase one is rethrown and loads nothing; a failure for one key in
		/// phase two only skips that key.
		/// </summary>
		private void LoadCustomFormPlugins(string registryName)
		{
			List<string> visitCustomFormControlRegKeys = new List<string>();
			LogHelper.LogMe("Finding Registry Keys for Visit Custom Forms");
			try
			{
				RegistryKey rk = null;
				try
				{
					rk = Registry.LocalMachine.OpenSubKey(this.DefaultTitle);
					if(rk == null)
						throw new Exception();// we just want to not fail, just fall into the catch block
				}
				catch
				{
					//the registry for visit custom forms is not set up, so we'll do it
					RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
					// The fallback creates or opens a subkey under SOFTWARE and enumerates that
					// instead. This needs write access to HKLM, yet the paths built below still
					// use DefaultTitle.
					rk = softwareKey.CreateSubKey("BrividorGroupInc");
					softwareKey.Close();
				}
				String [] subKeys = rk.GetSubKeyNames();
				foreach (string keyName in subKeys)
				{
					RegistryKey drk = null;
					drk = rk.OpenSubKey(keyName);
					foreach (string doctorIndex in drk.GetSubKeyNames())
					{
						int parsedDoctorIndex = 0;
						// A non-numeric subkey name parses to 0. If the current doctor's index is
						// 0, every subkey matches. Example: subkeys "3" and "7" with current
						// doctor 3 keep only "3".
						int.TryParse(doctorIndex, out parsedDoctorIndex);
						if (parsedDoctorIndex == database.MainDB.CurrentDoctor.DoctorIndex || database.MainDB.CurrentDoctor.DoctorIndex == 0)
						{
							String registryKey = String.Format(@"HKEY_LOCAL_MACHINE\{0}\{1}\{2}",DefaultTitle, keyName, doctorIndex);
							LogHelper.LogMe("Found Registry Key for Visit Custom Forms:" + registryKey);
							visitCustomFormControlRegKeys.Add(registryKey);
						}
					}
					if (drk != null)
						drk.Close();
				}
				rk.Close();
			}
			catch (Exception exc)
			{
				LogHelper.LogException("Visit Custom Forms: ERROR FINDING REGISTRY KEYS!", exc);
				// The error is logged and then rethrown, so the caller gets it and no forms load.
				throw exc;
			}

			List<string> visitCustomFormTypesFound = new List<string>();//to ensure no duplicated forms, which would cause other havoc, such as the two duplicate forms sharing file location for their media, which causes problems
			foreach (string keyName in visitCustomFormControlRegKeys)
			{
				string fullFormName = "";
				try
				{
					LogHelper.LogMe("Trying the registry key:" + keyName);
					// A missing value reads as "", and LoadFrom("") then throws into the per-key
					// catch.
					String componentPath = (String)Registry.GetValue(keyName, "LibraryFilePath", "");
					Assembly asm = Assembly.LoadFrom(componentPath);
					String componentFullName = (String)Registry.GetValue(keyName, "FormFullName", "");
					Type componentType = asm.GetType(componentFullName);
					// Only types whose immediate base type has this full name are accepted; a type
					// one level further down is skipped.
					if (componentType.BaseType.FullName != typeof(VisitCustomFormBaseControl).FullName)
						continue;
					
					LogHelper.LogMe("It's a visit custom form control so far, on registry key:" + keyName);
					// If two keys name the same type, the first one wins.
					if (visitCustomFormTypesFound.Contains(componentType.FullName))
						continue;
					visitCustomFormTypesFound.Add(componentType.FullName);
					
					LogHelper.LogMe("It's added to the list of found types, on registry key:" + keyName);
					VisitCustomFormBaseControl control = (VisitCustomFormBaseControl) asm.CreateInstance(componentType.FullName);
					TabPage tabPageesc;

					// FormName is read once as a probe; if it throws, the control is disposed and
					// skipped. Its type stays recorded, so later keys with the same type are not
					// retried.
					try
					{
						LogHelper.LogMe("Before FormName property is accessed:" + keyName);
						string test = control.FormName;
					}
					catch(Exception exc)
					{
						LogHelper.LogException("This crashed wen trying to get the form name of a visit custom form:", exc);
						control.Dispose();
						continue;
					}

					LogHelper.LogMe("Setting the Registering events, on registry key:" + keyName);
					// These handlers give the form access to this control's media storage, visit
					// data, database connections and lists.
					control.LoadMediaFromDatabaseFolder += new CustomFormMediaLoadHandler(ReadCustomFormMedia);
					control.SaveMediaToDatabaseFolder += new CustomFormMediaSaveHandler(StoreCustomFormMedia);
					control.AddImageIntoMediaArchive += new CustomFormMediaExportHandler(SaveImageMedia);
					control.DeleteMediaFromDatabaseFolder += new CustomFormMediaDeleteHandler(DeleteCustomFormMedia);
					control.GenerateRtf += new RtfGenerationHandler(InsertGeneratedText);
					control.SelectVisit += new SelectVisitHandler(ProcessVisitId);
					control.FillMainDBVisitInfoList += new MainDBVisitInfoListHandler(FillVisitDetails);
					control.CustomVisitMediaLinkAction += new MediaLinkToMainArchiveHandler(ExecuteMediaAction);
					control.CopyFromOtherVisitEvent += new OtherVisitHandler(SelectVisitId);
					control.GetMainDBVisitInfo += new MainDBVisitInfoHandler(GetMainDbVisitInfo);
					control.GetCurrentPatientVisits += new MainDBCurrentPatientVisitsInfoHandler(GetCurrentPatientVisits);
					control.GiveMeAConnection += new DBConnectionHandler(CreateDatabaseConnection);
					control.SaveCurrentVisit += new EventHandler(OnSaveCurrentVisit);
					control.ReloadCurrentVisit += new EventHandler(OnReloadCurrentVisit);
					control.SelectDrugInfo += new VisitCustomFormBaseControl.DrugInfoHandler(GetSelectedDrugInfo);
					control.QuickTextModified += new QuickTextModifiedInternalHandler(SaveQuickTextList);
					control.LoadCustomLists += new CustomListsHandler(GetCustomLists2);
					control.LoadCustomListEntries += new CustomListEntriesHandler(GetCustomListEntries3);
					control.GetVisitDetailsWithHeaders += new VisitDetailsWithHeadersHandler(GetVisitDetailsWithHeaders);

					LogHelper.LogMe("Done loading the events, now trying to set the db, on registry key:" + keyName);
					// If SetDatabase returns false, the form gets no tab and is not added to
					// CustomForms. This uses the user's default doctor index, while
					// UpdateCustomFormsDoctor later uses CurrentDoctor.
					if (control.SetDatabase(database.MainDB.CurrentUserDetails.DefaultUserDoctorIndex) == false)
						continue;
					
					LogHelper.LogMe("SetDB done, now settings up the page, on registry key:" + keyName);
					tabPageesc = new TabPage(control.FormName);
					tabPageesc.Tag = control;
					tabPageesc.AutoScroll = true;

					// Int32.MaxValue is the default priority and means append at the end.
					if (control.TabIndexPriority == Int32.MaxValue) //if the tab index is default, then put it at the end
					{
						mainTabs.TabPages.Add(tabPageesc);
					}
					else
					{
						// The new tab goes before the first custom tab with a lower priority.
						// Example: existing priorities 5 and 1 with a new 3 stop at the 1 and
						// insert there. Pages already retagged to the section enum are not custom
						// controls here, so they are passed over.
						int pos = 0;
						for(pos = 0; pos < mainTabs.TabPages.Count; pos++)
						{
							TabPage currentPage = mainTabs.TabPages[pos];
							if(currentPage.Tag is VisitCustomFormBaseControl && ((VisitCustomFormBaseControl)currentPage.Tag).TabIndexPriority < control.TabIndexPriority)
								break;//if the page is custom and it's priority is to low, then continue until we find a page
						}
						mainTabs.TabPages.Insert(pos, tabPageesc);
					}
					control.Top = control.Left = 2;
					tabPageesc.Controls.Add(control);
					tabPageesc.AutoScroll = true;
					tabIcons.Images.Add(control.FormIcon);
					// The icon was just appended, so the last image index belongs to it.
					tabPageesc.ImageIndex = tabIcons.Images.Count - 1;
					CustomForms.Add(control);
				}
				catch (Exception exc)
				{
					// A failure at any step is logged and the next key is tried.
					LogHelper.LogException("Failed to initialise a custom form:", exc);
				}
			}

			//put custom tabs where they fit in tabPage priorities
			List<TabPage> customTabPagesFound = new List<TabPage>();
			//first remove them
			foreach(TabPage currentPage in mainTabs.TabPages)
			{
				// Custom tabs are gathered first because removing pages while enumerating TabPages
				// would break the loop.
				if(currentPage.Tag is VisitCustomFormBaseControl)
					customTabPagesFound.Add(currentPage);
			}
			foreach(TabPage currentPage in customTabPagesFound)
				mainTabs.TabPages.Remove(currentPage);
			//which they are resorted
			customTabPagesFound.Sort(new VisitCustomFormTabPageComparer());
			// The sorted custom tabs go after all other tabs. Their Tag is then replaced by the
			// section value, so later loads and the priority scan above no longer treat them as
			// controls.
			mainTabs.TabPages.AddRange(customTabPagesFound.ToArray());
			//then they are marked so they aren't resorted in the future
			foreach(TabPage currentPage in mainTabs.TabPages)
if(currentPage.Tag is VisitCustomFormBaseControl) currentPage.Tag = MedicalVisitControlSection.CustomForms;
		}

		/// <summary>
		/// While printing, forms get doctor index 0. An exception from one form shows a message and
		/// the loop moves on to the next.
		/// </summary>
		public void UpdateCustomFormsDoctor()
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				try
				{
					if (isPrinting == false)
						form.SetDatabase(database.MainDB.CurrentDoctor.DoctorIndex);
					else
						form.SetDatabase(0);
				}
				catch (Exception exc)
				{
					DialogResult f = MessageBox.Show(exc.Message);
				}
			}
		}

		/// <summary>
		/// Each form is shut down in turn; an exception shows a message without stopping the rest.
		/// </summary>
		public void ShutdownCustomForms()
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				try
				{
					form.Shutdown();
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message);
				}
			}
		}

		/// <summary>
		/// Sets the current visit and its read-only state on all visit custom forms.
		/// </summary>
		private void ApplyVisitToForms(MedicalVisit currentMedicalVisit)
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				// currentMedicalVisit must not be null; forms become read-only when the visit is
				// shared by another doctor.
				form.SelectedVisitID = currentMedicalVisit.ID;
				form.ReadOnly = currentMedicalVisit.SharedByOtherDoctor;
			}
		}

		/// <summary>
		/// Unlike the doctor update and shutdown, these loops have no try, so a throwing form stops
		/// the forms after it.
		/// </summary>
		private void ClearCustomFormCaches()
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				form.ClearDataTableCache();
			}
		}

		private void SaveSelectedVisits()
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				form.SaveSelectedVisit();
			}
		}


		private void DeleteVisitFromForms(int visitID)
		{
			foreach(VisitCustomFormBaseControl form in this.CustomForms)
			{
				form.DeleteVisit(visitID);
			}
		}

		#region Visit Medical Forms Callbacks

		/// <summary>
		/// Returns null when no drug provider is attached or when the provider returns no drug.
		/// </summary>
		private Dictionary<String, String> GetSelectedDrugInfo()
		{
			Drug selectedDrug = null;
			if(drugRequested != null)
				selectedDrug = drugRequested();
			if (selectedDrug != null)
				return selectedDrug.ToStringDictionary();
			return null;
		}

		/// <summary>
		/// Builds one info entry per loaded visit, in the same order; the list is empty when there
		/// are no visits.
		/// </summary>
		private List<MainDatabaseVisitInfo> GetCurrentPatientVisits()
		{
			List<MainDatabaseVisitInfo> visitInfoList = new List<MainDatabaseVisitInfo>();
			foreach(MedicalVisit selectedVisit in visits)
			{
				visitInfoList.Add(BuildVisitInfo(selectedVisit));
			}
			return visitInfoList;
		}
		#endregion

		void SaveQuickTextList(int cusformID, Dictionary<String, String> list)
		{
			database.SaveQuickInsertList(cusformID, list);
		}

		string[] GetVisitDetailsWithHeaders(int visitID)
		{
			return database.GetVisitDetailsWithHeaders(visitID, this.options);
		}
		List<CustomListEntry> GetCustomListEntries3(int cusformID)
		{
			// The cast throws InvalidCastException if MainDB does not implement
			// ICustomListSupplier.
			return ((ICustomListSupplier)database.MainDB).GetCustomListEntries(cusformID);
		}
		List<CustomList> GetCustomLists2()
		{
			return ((ICustomListSupplier)database.MainDB).GetCustomLists(null);
		}
		//to refresh tabs when the visit is changed on other doctor's screens
		private void OnReloadCurrentVisit(object sender, EventArgs e)
		{
			ReloadVisitsSynchronous(true);
		}

		//to save the changed tabs when the visit is changed by another doctor
		private void OnSaveCurrentVisit(object sender, EventArgs e)
		{
			GetAndStoreCurrentVisit();
		}

		/// <summary>
		/// A new connection is created on each call and is not tracked here, so the caller has to
		/// close it.
		/// </summary>
		private SqlConnection CreateDatabaseConnection()
		{
			return database.MainDB.CreateNewConnection();
		}

		/// <summary>
		/// Built from currentVisit, so it follows whichever visit is currently loaded.
		/// </summary>
		private MainDatabaseVisitInfo GetMainDbVisitInfo()
		{
			return BuildVisitInfo(currentVisit);
		}
		#endregion

	}
}
