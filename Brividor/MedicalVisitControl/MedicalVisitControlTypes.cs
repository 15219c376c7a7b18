using System;
using System.Collections.Generic;
using System.Drawing;

using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.GenericDatabaseLibrary;
using Brividor.WeeklyScheduleControl;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// The files list carries attachment paths for the mail along with the body, recipient address,
	/// recipient name and subject.
	/// </summary>
	public delegate void SendEmailHandler(string body, string to, string name, string subject, List<string> files);
	public delegate List<CustomList> CustomListsHandler();
	public delegate void AppointmentHandler(Brividor.AppointmentClassLibrary.Appointment appointment);
	public delegate void PatientHandler(Patient patient);

	/// <summary>
	/// Areas of the visit control that options and layout can refer to.
	/// </summary>
	[Serializable]
	public enum MedicalVisitControlSection
	{
		Memo,
		Media,
		Letter,
		VisitDetails,
		ThumbnailBar,
		Values,
		CustomForms,
	}
	
	[Serializable]
	public enum AllKindsOfVisitDetailsPanel
	{
		Visit,
		Chart,
		Operation,
		Dismission,
		Values,
	};
	
	[Serializable]
	public enum VisitField
	{
		VisitDate,
		VisitTime,
		VisitDuration,
		VisitLocation,
		VisitDescription,
		PatientFullName,
		PatientGender,
		PatientBirthDate,
		PatientBirthPlace,
		PatientProfession,
		PatientPhone,
		PatientMobilePhone,
		PatientOfficePhone,
		PatientAddress,
		PatientTaxID,
		PatientTaxID2,
		PatientSSNumber,
		PatientEmail,
		VisitDetail,
		MemoFirstLine,
		MemoComplete,
		LetterFirstLine,
		LetterComplete,
	}

	/// <summary>
	/// IMediaThumbnailDatabase non svolge questo role, in quanto il suo
	/// metodo di caricamento dei thumbnail e' specifico per la gestione dei pazienti.
	/// Qui si possono implementare thumbnail che non siano di pazienti.
	/// </summary>
	public interface IMedicalMediaDatabase
	{
		/// <summary>
		/// Aggiunge un file di media alla visita.
		/// </summary>
		int AddThumbnailAndMediaToVisit(int visitID, int doctorIndex, byte[] byteArray, Image thumbnail, string description, string longDescription, string[] tags, MediaType mediaType, string extension, string mediaFileName);

		/// <summary>
		/// Modifica un'immagine di media della visita.
		/// </summary>
		void ModifyThumbnailAndImageToVisit(int mediaID, byte[] byteArray, Image thumbnail, string descriptionstring, string longDescription, string[] tags);

		/// <summary>
		/// loadFromDB asks whether the media content is fetched from the database rather than only
		/// from what is already held.
		/// </summary>
		VisitMedia GetVisitMedia(int mediaID, bool loadFromDB);

		VisitMedia GetVisitMedia(int mediaID);

		/// <summary>
		/// Cancella un media di una visita.
		/// </summary>
		bool DeleteThumbnailAndMedia(int mediaID);

		/// <summary>
		/// Aggiorna i dati di un media
		/// </summary>
		bool ModifyMedia(int mediaID, string newTitle, string newDescription, string[] tags);

		/// <summary>
		/// Aggiorna i dati di un media, ed associa la nuova immagine al media.
		/// </summary>
		bool ModifyMedia(int mediaID, System.Drawing.Image thumbnail, string newTitle, string newDescription, string[] tags);

		/// <summary>
		/// Recupera file del media salvato in un campo del database, in
		/// formato RAW.
		/// </summary>
		byte[] GetMediaRaw(int mediaID);

		/// <summary>
		/// Richiede il media specificato dall'id.
		/// </summary>
		bool VisitMediaRequest(int mediaID);

		
		/// <summary>
		/// Returns false when the media could not be written to fileName.
		/// </summary>
		bool SaveMediaFileToDisk(int mediaID, string fileName);
		bool AddMediaToDatabase(byte[] data, string fileName, int doctorIndex);
		/// <summary>
		/// Media stored by file name are keyed per doctor, so the same name under two doctors is
		/// two separate entries.
		/// </summary>
		byte[] GetMediaFromDatabase(string fileName, int doctorIndex);
		byte[] GetMediaFromDatabase(int mediaID);
		bool DeleteMediaInDatabase(string fileName, int doctorIndex);

		/// <summary>
		/// Cancella la cache di allegati ad un cliente, esegue un cancellazione ricorsiva delle cartelle del filesystem che contengono 
		/// gli allegati
		/// </summary>
		void DeleteAllClientMediaFromFileSystem(int clientID);

		/// <summary>
		/// Each result carries its patient along with the media, so search results can list media
		/// across patients.
		/// </summary>
		List<VisitMediaPlusPatient> FindVisitMedia(FindVisitMediaData findData);
	}

	/// <summary>
	/// Interfaccia per un controller relativo al managing delle visite mediche.
	/// </summary>
	public interface IMedicalVisitDatabase : IMedicalMediaDatabase
	{
		/// <summary>
		/// Evento scatenato quando una visita della cache viene modificato.
		/// </summary>
		event VisitHandler VisitModified;

		/// <summary>
		/// Evento scatenato quando una visita della cache viene eliminata.
		/// </summary>
		event VisitIDHandler VisitDeleted;

		/// <summary>
		/// Evento scatenato quando la pagina selezionata e' cambiata.
		/// </summary>
		event EventHandler PageChanged;

		/// <summary>
		/// Evento scatenato quando la tabella in qualche modo viene modificata.
		/// </summary>
		event DatabaseTableHandler DatabaseModified;

		/// <summary>
		/// Controllo che gestisce le visite.
		/// </summary>
		MedicalVisitControl VisitsControl { get; set;}

		/// <summary>
		/// La scheduleControl
		/// </summary>
		ScheduleControl ScheduleControl { set; }

		/// <summary>
		/// Un riferimento alla libreria che si occupa dello scheduling
		/// </summary>
		IScheduleDatabase ScheduleDB { get;set;}

		/// <summary>
		/// Un riferimento alla libreria che gestire i pazienti.
		/// </summary>
		IClientSupplier ClientSupplier { get; set; }

		/// <summary>
		/// Un riferimento alla libreria che gestire le prestazioni sanitrie.
		/// </summary>
		IMainDatabase MainDB { get; }

		/// <summary>
		/// Crea una nuova visita.
		/// </summary>
		bool CreateNewVisit();

		/// <summary>
		/// The doctor whose lists, settings and media the calls with a doctorIndex are expected to
		/// work with.
		/// </summary>
		Doctor CurrentDoctor { get; set; }

		/// <summary>
		/// Modifica i dati di una visita.
		/// </summary>
		bool ModifyVisit(MedicalVisit visit);

		/// <summary>
		/// Elimina la visita.
		/// </summary>
		bool DeleteVisit(MedicalVisit visit);

		/// <summary>
		/// Recupera la visita
		/// </summary>
		MedicalVisit GetVisit(int visitID);

		/// <summary>
		/// Toglie una visita da un appuntamento.
		/// </summary>
		bool DetachVisitFromAppointment(Brividor.AppointmentClassLibrary.Appointment appointment);

		/// <summary>
		/// Richiede le visite per un determinato cliente.
		/// </summary>
		bool ClientVisitsRequest(Client client, int visitID, bool forceReload);

		/// <summary>
		/// Starts a search described by findData; FindVisitsHelper returns the matching visits as a
		/// list instead.
		/// </summary>
		bool FindVisitsRequest(FindVisitData findData);
		
		/// <summary>
		/// Tenta di prendere la lista delle visite dalla cache.
		/// Se non ci sono visite per il cliente selezionato chiede visite al DB e le restituisce.
		/// </summary>
		List<MedicalVisit> GetClientMedicalVisits(int clientid, bool forceReload);

		/// <summary>
		/// Ritorna l'elenco delle visite mediche del cliente prendendolo dalla cache, a meno che medicalVisitList
		/// sia null.
		/// </summary>
		List<MedicalVisit> GetClientSharedMedicalVisits(int clientid, int excludeDoctorIndex);

		/// <summary>
		/// Rimuove la visita dal dataset e successivamente le aggiornera'
		/// </summary>
		bool RemoveMedicalVisitFromDataSet(int appointmentID);

		/// <summary>
		/// Drops all cached visits of one client, so the next request for that client loads them
		/// again.
		/// </summary>
		void RemoveClientVisitsFromDataSet(int clientID);

		/// <summary>
		/// Esegue un commit di tutti i cambiamenti pendenti
		/// </summary>
		bool CommitChanges();

		/// <summary>
		/// Carica visite mediche dal database in maniera non asincrona, identificati dall'ID del cliente.
		/// </summary>
		List<MedicalVisit> LoadVisitsSynchronous(int clientID, bool clearCache);

		/// <summary>
		/// Controlla la cache e la svuota in caso che i campi contengano automaticamente troppi elementi.
		/// </summary>
		void CheckCacheLevel();

		/// <summary>
		/// Empties the whole visit cache, unlike CheckCacheLevel, which clears it only when it has
		/// grown too large.
		/// </summary>
		void ClearCache();

		/// <summary>
		/// Returns the visits matching findVisitData as a list.
		/// </summary>
		List<MedicalVisit> FindVisitsHelper(FindVisitData findVisitData);

		/// <summary>
		/// Salva la lista delle entries della lista di info rapide
		/// </summary>
		void SaveQuickInsertList(int customListID, Dictionary<String, String> quickTextEntries);

		/// <summary>
		/// Recupresa la lista delle quickInfos relativa a un dottore.
		/// Restituisce una lista chiave-valore
		/// </summary>
		/// <param name="listName">output</param>
		Dictionary<String, String> GetQuickInsertList(int customListID, int doctorIndex, out String listName);

		/// <summary>
		/// Creates the starting quick-text lists that the options refer to for the given doctor.
		/// </summary>
		void CreateDefaultVisitCustomLists(VisitControlOptions visitControlOptions, int doctorIndex);


		/// <summary>
		/// Restituisce i settaggi dei dettagli visualizzati nella finestra delle visite
		/// </summary>
		VisitDetailSettings[] LoadDetailAndValuesSettings(int doctorIndex);

		/// <summary>
		/// Salva le customLists e i session preferences
		/// </summary>
		void SaveVisitDetailSettings(VisitControlOptions options, int doctorIndex);

		/// <summary>
		/// Partendo dalle opzioni passate come parametro
		/// e dalla visita specificata, restituisce un array di stringhe
		/// contenenti informazioni relative a campi compilati dall'utente
		/// </summary>
		String[] GetVisitDetailsWithHeaders(int visitID, VisitControlOptions options);
	}

	/// <summary>
	/// The category of a quick-text list; None marks a list with no category.
	/// </summary>
	[Serializable]
	public enum QuickInsertType
	{
		None,
		VisualExam,
		StrumentalExam,
		Drugs,
		Therapies,
		Operations,
		PrecedentDiseases,
		PrecedentOperations,
		Anamnesis,
		Allergies,
		Pathologies,
		OperationsDetails,
		PathologyCodes,
		OperationCodes,
		GeneratedDRGs,
		NextCheckups,
		Signatures
	}

	/// <summary>
	/// Encoding used when an image is saved; Png keeps the pixels exactly, Jpeg gives smaller files
	/// at some loss.
	/// </summary>
	[Serializable]
	public enum ImageSaveFormat
	{
		Png,
		Jpeg,
	}

	[Serializable]
	public enum VisitDeleteBehaviour
	{
		Ask,
		AlwaysDelete,
		AlwaysDetach,
		NeverDelete,
	}
}
