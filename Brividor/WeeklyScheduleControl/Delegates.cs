namespace Brividor.WeeklyScheduleControl
{
    using System;
    using System.Collections.Generic;

    using AppointmentClassLibrary;

    using ClientClassLibrary;

    using GenericDatabaseLibrary;

    using Prestations;

    /// <summary>
    /// Delegado del evento Alert
    /// </summary>
    /// <param name="appointment">Cita que lanza el aviso de alarma</param>
    /// <param name="alertTime">Momento de inicio de la cita con la que se ha lanzado el aviso de alarma</param>
    /// <param name="audioToo">Hay que lanzar un sonido adicional con el aviso</param>
    /// <param name="showDialog">Hay que mostrar un diálogo al lanzar el aviso</param>
    /// <returns>True si la alarma es efectiva. False si no es así</returns>
    public delegate bool AppointmentAlertHandler(Appointment appointment, DateTime alertTime, bool audioToo, bool showDialog);

    /// <summary>
    /// Same signature as AppointmentHandler but kept as a separate type, so a method group fits
    /// either while the two delegate types are not interchangeable.
    /// </summary>
    public delegate bool AppointmentCreationHandler(Appointment appointment);

    public delegate bool AppointmentDeleteHandler(Appointment appointment);

    /// <summary>
    /// Used by the created and modified events of IScheduleDatabase, so one handler type serves
    /// both notifications.
    /// </summary>
    public delegate bool AppointmentHandler(Appointment appointment);

    /// <summary>
    /// Raised once with the whole list of a range deletion rather than once per appointment.
    /// </summary>
    public delegate bool AppointmentRangeHandler(List<Appointment> appointments);

    /// <summary>
    /// Interface implemented by the database that will be supported by this schedule control.
    /// </summary>
    public interface IScheduleDatabase
    {
        /// <summary>
        /// Raised when the loaded page of appointments changes, separate from the per-appointment
        /// events below.
        /// </summary>
        event EventHandler PageChanged;

        event DatabaseTableHandler DatabaseModified;

        event AppointmentHandler AppointmentCreated;

        event AppointmentHandler AppointmentModified;

        /// <summary>
        /// Deletion passes only an identifier, unlike creation and modification, which pass the
        /// whole appointment.
        /// </summary>
        event IDDoubleHandler AppointmentDeleted;

        event AppointmentRangeHandler AppointmentRangeDeleted;

        #region Carga y actualización de citados

        /// <summary>
        /// Obtiene todos los citados guardados en la base de datos correspondientes a un intérvalo de fechas pasado.
        /// </summary>
        /// <param name="fromDateTime">Instante de comienzo del intérvalo.</param>
        /// <param name="toDateTime">Instante de final del intérvalo.</param>
        /// <returns>Lista con los citados encontrados en la base de datos.</returns>
        List<Appointment> GetAppointmentsInInterval(DateTime fromDateTime, DateTime toDateTime, bool forceReload);

        /// <summary>
        /// Actualiza la base de datos y recarga todos los citados. Depués actualiza el planning.
        /// </summary>
        /// <returns>True si la operación ha tenido éxito. False si no es así.</returns>
        bool ReloadAppointmentsAndUpdateScheduleControl();

        /// <summary>
        /// Actualiza la base de datos y recarga todos los citados usando el thread del planning.
        /// </summary>
        void RefreshAppointments();

        /// <summary>
        /// Guarda todos los cambios realizados en la tabla de citados.
        /// </summary>
        /// <returns>True si todo ha ido bien, false en caso contrario</returns>
        bool CommitAppointmentsChanges();
        
        /// <summary>
        /// Cambia la semana actual del planning, lanzando la petición de búsqueda sin esperar.
        /// </summary>
        /// <param name="dateTime">Fecha y hora activa en el planning.</param>
        /// <param name="dayIndex">Día de la semana seleccionado.</param>
        /// <returns>True si se ha detectado un cambio en la semana, false en caso contrario.</returns>
        bool ChangeWeekRequest(DateTime dateTime, byte dayIndex, bool forceReload);

        /// <summary>
        /// Cambia la semana actual del planning, esperando la respuesta de la búsqueda.
        /// </summary>
        /// <param name="dateTime">Fecha y hora activa en el planning.</param>
        /// <param name="dayIndex">Día de la semana seleccionado.</param>
        /// <returns>True si se ha detectado un cambio en la semana, false en caso contrario.</returns>
        bool ChangeWeekSynchronous(DateTime dateTime, byte dayIndex, bool forceReload);

        #endregion

        #region Creación, modificación y eliminación de citados

        /// <summary>
        /// Crea un nuevo citado usando el thread del planning.
        /// </summary>
        /// <param name="appointment">Citado que se desea crear.</param>
        void CreateAppointment(Appointment appointment);

        /// <summary>
        /// Crea un nuevo citado si no hay ningún conflicto.
        /// </summary>
        /// <param name="appointment">Citado que se va a crear.</param>
        void CreateAppointmentSynchronous(Appointment appointment, bool fireEvent);

        /// <summary>
        /// The fireEvent flag lets batch callers suppress per-item notifications.
        /// </summary>
        void CreateMarkedTimeSpanSynchronous(MarkedTimeSpan time, TimeSpanType type, bool fireEvent);

        /// <summary>
        /// Creates every span in the list with the same TimeSpanType; the list form takes no event
        /// flag.
        /// </summary>
        void CreateMarkedTimeSpanList(List<MarkedTimeSpan> times, TimeSpanType type);

        /// <summary>
        /// Modifica un citado usando el thread del planning.
        /// </summary>
        /// <param name="appointment">Citado que se desea modificar.</param>
        void ModifyAppointment(Appointment appointment);

        /// <summary>
        /// Modifica un citado.
        /// </summary>
        /// <param name="appointment">Citado que se va a modificar.</param>
        void ModifyAppointmentSynchronous(Appointment appointment, bool notifyEvent, List<PrestationInApp> toDelete = null);

        /// <summary>
        /// Elimina un citado activo.
        /// </summary>
        /// <param name="appointment">Citado que se desea eliminar.</param>
        /// <returns>True si todo ha ido bien, false en caso contrario.</returns>
        bool DeleteAppointment(Appointment appointment);

        /// <summary>
        /// Elimina un citado activo.
        /// </summary>
        /// <param name="appointment">Citado que se desea eliminar.</param>
        /// <returns>True si todo ha ido bien, false en caso contrario.</returns>
        bool DeleteAppointmentSynchronous(Appointment appointment);

        /// <summary>
        /// Elimina un rango de citados.
        /// </summary>
        /// <param name="appList">Lista de citados que se desean eliminar.</param>
        /// <returns>True si todo ha ido bien, false en caso contrario.</returns>
        bool DeleteRangeOfAppointments(List<Appointment> appList);

        #endregion

        #region Búsqueda de citados y tiempos libres

        /// <summary>
        /// Busca citados usando el thread del planning.
        /// </summary>
        /// <param name="findApptData">Criterios de la búsqueda.</param>
        void FindAppointmentsRequest(FindAppointmentData findApptData);

        /// <summary>
        /// Busca tiempos libres.
        /// </summary>
        /// <param name="findData">Criterios de la búsqueda.</param>
        /// <returns>Una lista con los rangos de tiempo libres encontrados.</returns>
        List<AvailableTimeSpan> FindAvailableTimeSpans(FindAvailableTimeSpanData findData);

        #endregion

        #region Creación de pacientes

        /// <summary>
        /// Crea un nuevo paciente en la agenda a partir de la interfaz de usuario.
        /// </summary>
        /// <param name="surname">Apellidos del paciente</param>
        /// <param name="name">Nombre del paciente</param>
        /// <param name="birthDate">Fecha de nacimiento del paciente</param>
        /// <returns>El id del cliente dado de alta en la base de datos</returns>
        int CreateClient(string surname, string name, DateTime birthDate);

        #endregion

        /// <summary>
        /// Informa de cuáles son los colores de las citas que se han borrado.
        /// </summary>
        /// <param name="colourIDs">Identificador del color eliminado.</param>
        /// <returns>True si se han detectado citados con colores eliminados, false en caso contrario.</returns>
        bool AppointmentColourDeleted(List<int> colourIDs);

        /// <summary>
        /// Obtiene un citado sólo si está cargado en la DataTable de citados.
        /// </summary>
        /// <param name="id">Identificador del citado.</param>
        /// <returns>El citado, si se encuentra, o null en caso contrario.</returns>
        Appointment GetAppointmentByID(int id, bool forceReload);

        /// <summary>
        /// Comprueba si un citado se superpone con otros.
        /// </summary>
        /// <param name="appointment">Citado a analizar.</param>
        /// <returns>La lista de citados superpuestos o null en caso de que ninguno se superponga.</returns>
        List<Appointment> CheckForOverlappings(Appointment appointment);

        /// <summary>
        /// The one-argument overload has no flag; this form lets unavailable times be left out of
        /// the conflict check.
        /// </summary>
        List<Appointment> CheckForOverlappings(Appointment appointment, bool ignoreUnavailableTimes);

        /// <summary>
        /// Only removes the client's appointments from the loaded DataSet; nothing here commits a
        /// change to the database.
        /// </summary>
        void RemoveClientAppointmentsFromDataSet(int clientID);

        /// <summary>
        /// With forceReload true the appointments are read again instead of taken from what is
        /// already loaded.
        /// </summary>
        List<Appointment> GetClientAppointments(int clientID, bool forceReload);

        /// <summary>
        /// Settable so the supplier can be attached after the database object is built.
        /// </summary>
        IClientSupplier ClientSupplier { get; set; }

        /// <summary>
        /// Write-only link back to the control that this database serves.
        /// </summary>
        ScheduleControl ScheduleControl { set; }

        /// <summary>
        /// Background worker that the methods described as using the planning thread run on.
        /// </summary>
        System.ComponentModel.BackgroundWorker BackWorker { get; }


        /// <summary>
        /// With reload true the colours are read again instead of served from what is already
        /// loaded.
        /// </summary>
        List<AppointmentColour> GetAppointmentColours(bool reload);

        /// <summary>
        /// Takes the current doctor so the colours are saved against that doctor.
        /// </summary>
        bool SaveAppointmentColours(List<AppointmentColour> colours, Doctor currentDoctor);

        /// <summary>
        /// Also takes the current doctor, as the other colour writes do.
        /// </summary>
        void CreateNewColour(AppointmentColour colour, Doctor currentDoctor);

        #region Cache data loading 

        /// <summary>
        /// Works with ClearCache below on the cache of loaded appointments.
        /// </summary>
        void CheckCacheLevel();

        /// <summary>
        /// With commitFirst true pending changes are saved before the cache is emptied; otherwise
        /// unsaved changes may be dropped.
        /// </summary>
        void ClearCache(bool commitFirst);

        #endregion

        /// <summary>
        /// Exposes the underlying DataSet that holds the loaded appointment tables.
        /// </summary>
        System.Data.DataSet DataSet { get; }

        /// <summary>
        /// Copies the appointment into an existing row; the caller supplies the row.
        /// </summary>
        void SetAppointmentRow(System.Data.DataRow dataRow, Appointment appointment);

        /// <summary>
        /// Saves locations and their groups in one call so each group can refer to the locations
        /// stored with it.
        /// </summary>
        void SaveLocations(List<AppointmentLocation> list, List<AppointmentLocationGroup> groupList);

        /// <summary>
        /// Reads the locations, while LocationGroups returns the groups already held in memory.
        /// </summary>
        List<AppointmentLocation> LoadLocations();

        /// <summary>
        /// Read-only view of the groups; LoadLocationGroups is the call that reads them again.
        /// </summary>
        List<AppointmentLocationGroup> LocationGroups { get; }

        /// <summary>
        /// Reads the location groups again.
        /// </summary>
        List<AppointmentLocationGroup> LoadLocationGroups();

        /// <summary>
        /// Main application database that this schedule database works alongside.
        /// </summary>
        IMainDatabase MainDB { get; }

        /// <summary>
        /// Doctor whose schedule is being worked on; the colour methods also take a doctor
        /// argument.
        /// </summary>
        Doctor CurrentDoctor { get; set; }

        /// <summary>
        /// Searches the loaded data by default; with fromMainAppointmentTable true it searches the
        /// main appointment table instead.
        /// </summary>
        List<Appointment> FindAppointments(FindAppointmentData findApptData, bool fromMainAppointmentTable = false);

        /// <summary>
        /// Removes events of one TimeSpanType selected by a RelativeTime value.
        /// </summary>
        void DeleteEvents(TimeSpanType eventType, RelativeTime relativeTime);

        /// <summary>
        /// Sets or clears the flag that a text message is scheduled for the appointment.
        /// </summary>
        void SetScheduledSms(int appointmentID, bool scheduled);

        /// <summary>
        /// Clears the bill identifier stored on appointments.
        /// </summary>
        void ClearBillID(int billID);

        /// <summary>
        /// Settable so the supplier can be attached after the database object is built.
        /// </summary>
        IPrestationsSupplier PrestationsSupplier { get; set; }

        /// <summary>
        /// Retorna los clientes que no tienen citado desde la fecha indicada
        /// </summary>
        /// <param name="date">fecha a partir de la cual se comprueba si el cliente está citado</param>
        /// <returns>Los clientes no citados desde la fecha indicada</returns>
        List<Client> FindPatientsWithoutAppointmentsSince(DateTime date);

        /// <summary>
        /// Retorna las tareas pendientes de programar para el intervalo de fechas indicado
        /// </summary>
        /// <param name="from">Fecha de comienzo del intervalo</param>
        /// <param name="to">Fecha de fin del intervalo</param>
        /// <param name="margin">margen de tiempo de gracia en días</param>
        /// <param name="clientIDFilter">id de paciente para filtrar o 0 si se deben mostrar todos</param>
        /// <param name="scheduleIDFilter">id de schedule a filtrar o 0 si se deben mostrar todos</param>
        /// <returns>Lista de tareas pendientes de programar</returns>
        List<PendingScheduleTask> CheckPendingScheduleTasks(DateTime from, DateTime to, int margin, int clientIDFilter = 0, int scheduleIDFilter = 0);

        /// <summary>
        /// Removes the internet booking with the given identifier.
        /// </summary>
        void DeleteInternetBooking(int iD);

        /// <summary>
        /// Merges unavailable times in the future that overlap one another into single spans.
        /// </summary>
        void JoinAllFutureOverlappingUnavailableTimes();

        /// <summary>
        /// Tells whether another appointment exists with the same patient and date and time.
        /// </summary>
        bool FindSamePatientAndDateTimeAppointments(Appointment app);

        /// <summary>
        /// Takes the overlapping appointments found by the caller together with the bounds of the
        /// slot to clear.
        /// </summary>
        void EraseTimeSlot(List<Appointment> overlappingAppointments, DateTime dateTimeStart, DateTime dateTimeEnd);

        /// <summary>
        /// Name of the appointment ID column in the appointments table rows.
        /// </summary>
        string AppointmentIDColumn { get; }
    }

    /// <summary>
    /// Enum de gateways para enviar sms.
    /// </summary>
    [Serializable]
    public enum SmsGateway
    {
        /// <summary>
        /// Members carry no explicit values, so they are numbered in declaration order; inserting
        /// or reordering members changes the stored values.
        /// </summary>
        SmsTrend,

        ClickATell,

        SmsHosting,

        Nikandev,

        ICServer,

        ICServer1,

        Bestmore2
    }

    /// <summary>
    /// Delegado para el evento NewCreateRequestEvent
    /// </summary>
    /// <param name="date">Fecha y hora inicial donde se ha creado el citado</param>
    /// <param name="client">Cliente</param>
    /// <param name="taskList">Lista de tareas a realizar en la cita</param>
    /// <returns>La identificación de la factura creada.</returns>
    public delegate int BillCreationHandler(DateTime date, Client client, List<PrestationInApp> taskList, bool askConfirmation, bool emailPDF, bool markPaid, int paymentMethod);

    /// <summary>
    /// Receives one log message as text.
    /// </summary>
    public delegate void LogHandler(string log);

    /// <summary>
    /// Takes a preset and returns the text that results from processing it.
    /// </summary>
    public delegate string ProcessPresetHandler(string preset);

    /// <summary>
    /// Modo del tiempo mostrado del planning.
    /// </summary>
    [Serializable]
    public enum ScheduleDisplayMode { Week, Day, DaySegment }

    /// <summary>
    /// Notifies that the display mode has switched to Week, Day or DaySegment.
    /// </summary>
    public delegate void ScheduleDisplayModeHandler(ScheduleDisplayMode mode);

    /// <summary>
    /// Delegado para el evento BillDetails
    /// </summary>
    /// <param name="billID">Identificación de la factura de la que mostrar los detalles</param>
    /// <returns>Cadena con los detalles de la factura</returns>
    public delegate string BillDetailsHandler(int billID);

    /// <summary>
    /// Delegado para el evento SelectBill
    /// </summary>
    /// <param name="appointment">Cita de la que mostrar las facturas</param>
    /// <returns>Identificación de la factura seleccionada</returns>
    public delegate int SelectBillHandler(Appointment appointment);

    /// <summary>
    /// Delegado para el evento GoToClientRequest
    /// </summary>
    public delegate void GoToClientHandler(int id, string surname);

    /// <summary>
    /// Delegado para el evento SendEmail
    /// </summary>
    /// <param name="to">Email de destino</param>
    /// <param name="emailBody">Cuerpo del mensaje de email a enviar</param>
    /// <param name="patientName">Nombre del paciente al que avisar mediante email</param>
    /// <param name="subject">Asunto del email que se va a enviar</param>
    public delegate void SendEmailHandler(string emailBody, string to, string patientName, string subject);

    /// <summary>
    /// Selects how a point on the control is turned into a time.
    /// </summary>
    [Serializable]
    public enum TimeFromPointMethod { InsideTimeStep, Nearest }

    /// <summary>
    /// A three-way value where Some stands for neither yes nor no.
    /// </summary>
    [Serializable]
    public enum TriState { Yes, No, Some }

    /// <summary>
    /// Outcome of the appointment dialog; NotModified is the first member and so the default value.
    /// </summary>
    [Serializable]
    public enum AppointmentDialogAction { NotModified, Create, Modify, Delete, GoToClientDetails, CustomAction1, DryCall }
}
