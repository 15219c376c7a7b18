-- MedicalCabinet: the tables and columns the suite reads and writes (T-SQL, SQL Server).
-- Written from the code's own SQL and readers; tables whose SQL is hidden behind string
-- readers are not known and are not here.
-- It is also 035's database creation script (the resource DatabaseCreation): the database
-- manager fills in the new database's folder and the first logins (its placeholders) and then
-- adds the first doctor's views (FirstDoctorViews.sql) and Doctors row.

CREATE DATABASE [MedicalCabinet] ON PRIMARY (NAME = N'MedicalCabinet', FILENAME = N'°MedicalCabinetDatabasePath°\MedicalCabinet.mdf') LOG ON (NAME = N'MedicalCabinet_log', FILENAME = N'°MedicalCabinetDatabasePath°\MedicalCabinet_log.ldf')
GO
USE [MedicalCabinet]
GO

CREATE TABLE [dbo].[Doctors] (
	[DoctorIndex] int NOT NULL PRIMARY KEY,
	[Title] nvarchar(255) NOT NULL DEFAULT '',
	[Surname] nvarchar(255) NOT NULL DEFAULT '',
	[Name] nvarchar(max) NOT NULL DEFAULT '',
	[PrestationQueuesIndex] int NULL,
	[BillsIndex] int NOT NULL DEFAULT 0,
	[ScheduleColoursIndex] int NULL,
	[WarehouseItemsIndex] int NULL,
	-- What 032's login form reads of a doctor's login: the login 035 makes is the doctor's full name.
	[username] AS (LTRIM(RTRIM([Title] + ' ' + [Surname] + ' ' + [Name]))),
	[type] int NOT NULL DEFAULT 1,
	[MyIndex] AS ([DoctorIndex]),
	[autoRegister] bit NOT NULL DEFAULT 0,
	[hostname] nvarchar(255) NOT NULL DEFAULT '',
	[Profession] nvarchar(255) NULL,
	[BirthPlace] nvarchar(255) NULL,
	[TaxIDNumber] nvarchar(50) NULL,
	[TaxIDNumber2] nvarchar(50) NULL,
	[AddressStreet] nvarchar(255) NULL,
	[AddressPostalCode] nvarchar(50) NULL,
	[AddressCity] nvarchar(255) NULL,
	[AddressProvince] nvarchar(255) NULL,
	[HomePhone] nvarchar(50) NULL,
	[MobilePhone] nvarchar(50) NULL,
	[Email] nvarchar(255) NULL,
	[Notes] nvarchar(max) NULL,
	[Disabled] bit NULL,
	[ExtraDetailsInBilling] bit NOT NULL DEFAULT 0,
	[DoctorType] int NOT NULL DEFAULT 0,
	[Sex] bit NULL,
	[BirthDate] datetime NULL,
	[Colour] int NULL,
	[ColoursTable] int NULL,
	[BillsTable] int NULL,
	[PrestationQueuesTable] int NULL,
	[WarehouseItemsTable] int NULL,
	[DoctorFeeMethod] int NOT NULL DEFAULT 0,
	[HourlyAmount] int NOT NULL DEFAULT 0,
	[FestiveSurcharge] int NOT NULL DEFAULT 0,
	[DoctorFeeUsesVAT] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Users] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[NonSharedOptions] varbinary(max) NULL,
	[DoctorIndex] int NULL,
	[LoginName] nvarchar(255) NULL,
	[UserType] int NULL,
	[VisitsPermission] bit NULL,
	[ClientProfilePermission] bit NULL,
	[ReportsPermission] bit NULL,
	[BillingPermission] bit NULL,
	[BillingRecapPermission] bit NULL,
	[PrestationsEditPermission] bit NULL,
	[FeesPermission] bit NULL,
	[ScheduleEditPermission] bit NULL,
	[DatabaseLogPermission] bit NULL,
	[GenericExportPermission] bit NULL
)
GO

-- The first doctor's roles, that 035's user management adds each user's login to (sp_addrolemember).
CREATE ROLE [DoctorRole_1]
GO
CREATE ROLE [SecretaryRole_1]
GO
CREATE ROLE [AdminRole_1]
GO
-- The first doctor's, the secretary's and the administrator's logins, users and Users rows.
IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'°FirstDoctorLogin°') CREATE LOGIN [°FirstDoctorLogin°] WITH PASSWORD=N'°D_Password°', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF
GO
CREATE USER [°FirstDoctorLogin°] FOR LOGIN [°FirstDoctorLogin°] WITH DEFAULT_SCHEMA=[dbo]
GO
EXEC sp_addrolemember N'DoctorRole_1', N'°FirstDoctorLogin°'
GO
INSERT INTO Users (DoctorIndex, LoginName, UserType, VisitsPermission, ClientProfilePermission, ReportsPermission, BillingPermission, BillingRecapPermission, PrestationsEditPermission, FeesPermission, ScheduleEditPermission, DatabaseLogPermission, GenericExportPermission) VALUES (1, N'°FirstDoctorLogin°', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
GO
IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'°SecretaryLogin°') CREATE LOGIN [°SecretaryLogin°] WITH PASSWORD=N'°S_Password°', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF
GO
CREATE USER [°SecretaryLogin°] FOR LOGIN [°SecretaryLogin°] WITH DEFAULT_SCHEMA=[dbo]
GO
EXEC sp_addrolemember N'SecretaryRole_1', N'°SecretaryLogin°'
GO
INSERT INTO Users (DoctorIndex, LoginName, UserType, VisitsPermission, ClientProfilePermission, ReportsPermission, BillingPermission, BillingRecapPermission, PrestationsEditPermission, FeesPermission, ScheduleEditPermission, DatabaseLogPermission, GenericExportPermission) VALUES (1, N'°SecretaryLogin°', 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
GO
IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'°AdminLogin°') CREATE LOGIN [°AdminLogin°] WITH PASSWORD=N'°A_Password°', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF
GO
CREATE USER [°AdminLogin°] FOR LOGIN [°AdminLogin°] WITH DEFAULT_SCHEMA=[dbo]
GO
EXEC sp_addrolemember N'AdminRole_1', N'°AdminLogin°'
GO
INSERT INTO Users (DoctorIndex, LoginName, UserType, VisitsPermission, ClientProfilePermission, ReportsPermission, BillingPermission, BillingRecapPermission, PrestationsEditPermission, FeesPermission, ScheduleEditPermission, DatabaseLogPermission, GenericExportPermission) VALUES (1, N'°AdminLogin°', 2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
GO

CREATE TABLE [dbo].[Options] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[UserType] int NULL,
	[GeneralOptions] varbinary(max) NULL,
	[ScheduleOptions] varbinary(max) NULL,
	[ClientsOptions] varbinary(max) NULL,
	[VisitsOptions] varbinary(max) NULL,
	[BillsOptions] nvarchar(max) NULL,
	[DrugsOptions] varbinary(max) NULL,
	[UserID] int NULL,
	-- LabDatabase keeps its options here, serialized.
	[LabOptions] varbinary(max) NULL
)
GO

-- The visit controls' detail settings per doctor (what 035's restore copies of a backup's settings).
CREATE TABLE [dbo].[VisitDetailSettings] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NOT NULL,
	[DetailType] int NOT NULL,
	[PositionIndex] int NULL,
	[Text1] nvarchar(max) NULL,
	[Text2] nvarchar(max) NULL,
	[Text3] nvarchar(max) NULL,
	[ImageIndex] int NULL,
	[Height] int NULL,
	[GeneratesText] bit NULL,
	[CustomListID] int NULL
)
GO

CREATE TABLE [dbo].[Clients] (
	[ClientID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[BirthDate] datetime NULL,
	[CreationDate] datetime NULL,
	[BirthPlace] nvarchar(255) NULL,
	[Address] nvarchar(255) NULL,
	[City] nvarchar(255) NULL,
	[PostalCode] nvarchar(50) NULL,
	[Province] nvarchar(255) NULL,
	[PhoneNumber] nvarchar(50) NULL,
	[MobileNumber] nvarchar(50) NULL,
	[OfficeNumber] nvarchar(50) NULL,
	[SSNumber] nvarchar(50) NULL,
	[OtherID] nvarchar(50) NULL,
	[TaxIDNumber] nvarchar(50) NULL,
	[TaxIDNumber2] nvarchar(50) NULL,
	[Profile] nvarchar(max) NULL,
	[Email] nvarchar(255) NULL,
	[Profession] nvarchar(255) NULL,
	[Referral] nvarchar(255) NULL,
	[Category] nvarchar(max) NULL,
	[Nationality] nvarchar(255) NULL,
	[InsuranceAsl] nvarchar(255) NULL,
	[InsuranceName] nvarchar(255) NULL,
	[InsuranceType] nvarchar(255) NULL,
	[DefaultDiscountLevel] int NULL,
	[Surname] nvarchar(255) NULL,
	[PaintColour] int NULL,
	[Gender] bit NULL,
	[DoctorIndex] int NULL,
	[Notes] nvarchar(max) NULL,
	[isArchived] bit NULL,
	[PEC] nvarchar(255) NULL,
	[referralID] int NULL,
	[privacyModule] bit NULL,
	[DidNotCome] bit NULL,
	-- Patient(SqlDataReader) unboxes it directly.
	[Registered] bit NOT NULL DEFAULT 0,
	[isSociety] bit NULL,
	[isUnderTest] bit NULL,
	[billingAddress] nvarchar(255) NULL,
	[defaultPaymentMethod] int NULL,
	[billLinkedWithCompany] bit NULL,
	[scheduleID] int NULL,
	[discountedPriceListID] int NULL,
	[discountedPriceListExpiration] datetime NULL,
	-- PatientDatabase names the key ID, the other readers ClientID: one column under both names.
	[ID] AS ([ClientID])
)
GO

CREATE TABLE [dbo].[Appointments] (
	[AppointmentID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SmsScheduled] bit NULL,
	[DoctorIndex] int NULL,
	[ClientID] int NULL,
	[DateAndTime] datetime NULL,
	[DurationMinutes] smallint NULL,
	[Description] nvarchar(max) NULL,
	[LocationID] tinyint NULL,
	[Notes] nvarchar(max) NULL,
	[CreationDateTime] datetime NULL,
	[CustomColourID] int NULL,
	[CustomIconID] int NULL,
	[TimeType] int NULL,
	[BillID] int NULL,
	[BillToClientID] int NULL,
	[InternetBooking] tinyint NULL
)
GO

-- The automation daemon turns these off and on around its memo update (036 UpdateScheduledAppointmentMemos); what they did is not in the first commit, so they do nothing.
CREATE TRIGGER [dbo].[CreateDoctorFeeFromAppointment] ON [dbo].[Appointments] AFTER UPDATE AS SET NOCOUNT ON
GO
CREATE TRIGGER [dbo].[CreateDoctorFeeFromDay] ON [dbo].[Appointments] AFTER UPDATE AS SET NOCOUNT ON
GO

CREATE TABLE [dbo].[ScheduleCustomColours] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[Meaning] nvarchar(max) NULL,
	[BackFillColourARGB] int NULL,
	[BorderColourARGB] int NULL,
	[BoxHatchStyle] int NULL,
	[ForeFillColourARGB] int NULL,
	[DefaultForDoctorIndex] int NULL
)
GO

CREATE TABLE [dbo].[PrestationsInAppointments] (
	[PrestationInAppointmentID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ID] int NULL,
	[AppointmentID] int NULL,
	[PrestationID] int NULL,
	[SortOrder] int NULL,
	[ParameterValues] nvarchar(max) NULL,
	[DiscountPriceID_Used] nvarchar(255) NULL,
	[Company_ID_Test_DiscountedPrice] int NULL,
	[ScheduleTaskID] int NULL,
	[DoctorIndex] int NULL,
	[PID] int NULL,
	[OtherPrestation] int NULL,
	[PrestationPrice] int NULL,
	[DiscountedPrice] int NULL,
	[TaxFree] nvarchar(255) NULL,
	[Done] int NULL
)
GO

CREATE TABLE [dbo].[Prestations] (
	[PrestationID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[AssociatedLab] nvarchar(255) NULL DEFAULT '',
	[CategoryId] int NULL,
	[DoctorIndex] int NULL,
	[Name] nvarchar(max) NULL,
	[Code] nvarchar(max) NULL,
	[BasePrice] float NULL,
	[DurationOverride] float NULL,
	[SpecialitiesNeeded] nvarchar(255) NULL,
	[SpecialitiesRestricted] nvarchar(255) NULL,
	[EquipmentNeeded] nvarchar(255) NULL,
	[EquipmentRestricted] nvarchar(255) NULL,
	[AllowOverlap] int NULL,
	[RoomType] int NULL,
	[ClientShouldWait] bit NULL,
	[MaxTime] int NULL,
	[Cost] float NULL,
	[DoctorFee] float NULL,
	[VAT] float NULL,
	[DoctorFeePercentage] int NULL,
	[DoctorFeeFixedCost] float NULL,
	[Notes] nvarchar(max) NULL,
	[Disabled] bit NULL,
	[SupplementRate] float NULL,
	[SupplementSetRateDaily_Price] int NULL,
	[SupplementSetRateDaily_isMultipleRate] int NULL,
	[FeeForServicePrice] float NULL,
	[SupplementIsAdditive] int NULL,
	[ReverseMode] int NULL,
	[Price0] float NULL,
	[TimeMinutes] int NULL,
	[Callback] nvarchar(max) NULL,
	[Description] nvarchar(max) NULL,
	[LongDescription] nvarchar(max) NULL,
	[CustomIconID] int NULL,
	[SkipBilling] bit NULL,
	[SkipNotice] bit NULL,
	[InternetBooking] bit NULL,
	[AutoCallbackList] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[DiscountedPriceLists] (
	[DiscountedPriceListID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[Notes] nvarchar(max) NULL,
	[DefaultDiscountPercent] int NULL,
	[AgreementType] int NULL
)
GO

CREATE TABLE [dbo].[DiscountedPrices] (
	[DiscountedPriceID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DiscountedPriceListId] int NULL,
	[DoctorId] int NULL,
	[Cost] float NULL,
	[PrestationID] int NULL,
	[DiscountLevel] int NULL,
	[DoctorFeeModificationPercent] int NULL,
	[DoctorIndex] int NULL,
	[DoctorFee] float NULL,
	[VAT] float NULL,
	[Notes] nvarchar(max) NULL,
	[Disabled] bit NULL,
	[DoctorFeePercentage] int NULL,
	[DoctorFeeFixedCost] float NULL
)
GO

CREATE TABLE [dbo].[Locations] (
	[LocationIndex] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ID] int NULL,
	[Name] nvarchar(max) NULL,
	[IconIndex] int NULL,
	[LocationGroupID] int NULL,
	[InternetBooking] bit NULL
)
GO

CREATE TABLE [dbo].[LocationGroups] (
	[LocationGroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[Notes] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[Holidays] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Date] datetime NULL,
	[Day] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[Visits] (
	-- VisitsDatabase.GetVisitDetailsWithHeaders reads the first 24 columns by position as the
	-- visit's detail texts, in the order of VisitDetailsType: they stay first.
	[visitVisualExams] nvarchar(max) NULL,
	[visitStrumentalExams] nvarchar(max) NULL,
	[visitDrugs] nvarchar(max) NULL,
	[visitTherapies] nvarchar(max) NULL,
	[visitProposedOperation] nvarchar(max) NULL,
	[chartPrecedentDiseases] nvarchar(max) NULL,
	[chartPrecedentOperations] nvarchar(max) NULL,
	[chartAnamnesis] nvarchar(max) NULL,
	[chartAllergies] nvarchar(max) NULL,
	[chartVisualExams] nvarchar(max) NULL,
	[chartStrumentalExams] nvarchar(max) NULL,
	[chartNotes] nvarchar(max) NULL,
	[operationPathology] nvarchar(max) NULL,
	[operationOperation] nvarchar(max) NULL,
	[operationDescription] nvarchar(max) NULL,
	[operationPathologyCode] nvarchar(max) NULL,
	[operationOperationCode] nvarchar(max) NULL,
	[operationGeneratedDRG] nvarchar(max) NULL,
	[dismissionPathology] nvarchar(max) NULL,
	[dismissionOperation] nvarchar(max) NULL,
	[dismissionDrugs] nvarchar(max) NULL,
	[dismissionTherapies] nvarchar(max) NULL,
	[dismissionNextCheckup] nvarchar(max) NULL,
	[dismissionSignature] nvarchar(max) NULL,
	[VisitID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[ClientID] int NULL,
	[VisitStart] datetime NULL,
	[HelperC] nvarchar(255) NULL,
	[HelperD] nvarchar(255) NULL,
	[dottore] int NULL,
	[Notes] nvarchar(max) NULL,
	[DateTime] datetime NULL,
	[memoText] nvarchar(max) NULL,
	[letterText] nvarchar(max) NULL,
	[visitType] int NOT NULL DEFAULT 0,
	[sharedVisit] bit NOT NULL DEFAULT 0,
	[savedDoctorName] nvarchar(255) NULL,
	[patientID] int NULL,
	[appointmentID] int NULL,
	[insurerID] int NULL,
	-- VisitsDatabase's adapter commands (insert, update, detach, restricted select) name these.
	[VisitDate] datetime NULL,
	[LastExamed] nvarchar(255) NULL,
	[RecallSet] int NULL,
	[UnknownRecall] bit NULL,
	[S1] decimal(18,4) NULL,
	[S2] decimal(18,4) NULL,
	[S3] decimal(18,4) NULL,
	[S4] decimal(18,4) NULL,
	[S5] decimal(18,4) NULL,
	[S6] decimal(18,4) NULL,
	[S7] decimal(18,4) NULL,
	[S8] decimal(18,4) NULL,
	[S9] decimal(18,4) NULL,
	[S10] decimal(18,4) NULL,
	[S11] decimal(18,4) NULL,
	[S12] decimal(18,4) NULL,
	[S13] decimal(18,4) NULL,
	[S14] decimal(18,4) NULL,
	[S15] decimal(18,4) NULL,
	[S16] decimal(18,4) NULL,
	[S17] decimal(18,4) NULL,
	[S18] decimal(18,4) NULL,
	[S19] decimal(18,4) NULL,
	[S20] decimal(18,4) NULL,
	-- VisitsDatabase's adapter names the key ID, MainDatabase cod_Visita, the others VisitID.
	[ID] AS ([VisitID]),
	[cod_Visita] AS ([VisitID]),
	-- VisitsDatabase.GetClientMedicalVisits reads the visit's appointment, patient and date under these.
	[Appuntamento_ID] AS ([appointmentID]),
	[Cliente_ID] AS ([ClientID]),
	[Data_Prestazione] AS ([DateTime])
)
GO

-- A visit is its appointment (VisitsDatabase reads, lists and modifies the visit of an appointment by the
-- appointment's ID): each new appointment gets its Visits row under that ID.
CREATE TRIGGER [dbo].[CreateVisitFromAppointment] ON [dbo].[Appointments] WITH EXECUTE AS OWNER AFTER INSERT AS
SET NOCOUNT ON
SET IDENTITY_INSERT [dbo].[Visits] ON
INSERT INTO [dbo].[Visits] ([VisitID], [appointmentID], [DoctorIndex], [ClientID], [DateTime])
	SELECT [AppointmentID], [AppointmentID], [DoctorIndex], [ClientID], [DateAndTime] FROM inserted
SET IDENTITY_INSERT [dbo].[Visits] OFF
GO

CREATE TABLE [dbo].[Bills] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idCliente] int NULL,
	[dottore] int NULL,
	[numero] int NULL,
	[suffisso] nvarchar(255) NULL,
	[data] datetime NULL,
	[idSede] int NULL,
	[cognome] nvarchar(255) NULL,
	[nome] nvarchar(255) NULL,
	[noteCliente] nvarchar(max) NULL,
	[dataNascita] datetime NULL,
	[ClienteSocieta] bit NULL,
	[pagato] bit NULL,
	[blobRighe] varbinary(max) NULL,
	[tipoPagamento] int NULL,
	[tipoPagamentoConfigurazione] nvarchar(255) NULL,
	[dataScadenzaPagamento] datetime NULL,
	[rigaPreimpostata] nvarchar(255) NULL,
	[codiceSospeso] int NULL,
	[acconto] float NULL,
	[tipo] int NULL,
	[tipoRiferimento] int NULL,
	[metodoPagamentoAcconto] int NULL,
	[indirizzoResidenza] nvarchar(255) NULL,
	[CAP] nvarchar(50) NULL,
	[citta] nvarchar(255) NULL,
	[provincia] nvarchar(50) NULL,
	[cliente_ente] bit NULL,
	[ClienteConCF] bit NULL DEFAULT 1,
	[Codice Fiscale Cliente / PIVA] nvarchar(255) NULL,
	[Codice Fiscale Cliente / PIVA 2] nvarchar(255) NULL,
	[sospeso] float NULL DEFAULT 0,
	[tassa] int NULL,
	[totaleSospeso] float NULL DEFAULT 0,
	[DoctorIndex] int NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[billItems] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idfattura] int NULL,
	[dottore] int NULL,
	[codice] nvarchar(255) NULL,
	[descrizione] nvarchar(255) NULL,
	[unita] nvarchar(255) NULL,
	[quantita] float NULL,
	[prezzo unitario] float NULL,
	[totale] float NULL,
	[Importo Iva] float NULL,
	[totaleIvato] AS ([totale] * (1 + COALESCE([Importo Iva], 0) / 100)),
	[idPrestazioneListino] int NULL,
	[idClientePrezziListino] int NULL,
	[DoctorIndex] int NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[billNumberings] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[billsTableIndex] int NULL,
	[name] nvarchar(max) NULL,
	[binaryOptions] varbinary(max) NULL
)
GO

CREATE TABLE [dbo].[GenericStickyNotes] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[doctorIndex] int NULL,
	[userType] int NULL,
	[AlarmMode] int NULL,
	[AutoSizeOnContent] int NULL,
	[BackColour] int NULL,
	[NoteBounds] nvarchar(255) NULL,
	[DateTime] datetime NULL,
	[DeleteAfterDateTimePassed] int NULL,
	[Importance] int NULL,
	[PlainText] nvarchar(max) NULL,
	[RTFText] nvarchar(max) NULL,
	[TitleColour] int NULL,
	[WordWrap] int NULL,
	[privateOrPublic] int NULL,
	[refDate] datetime NULL,
	[fixedOnPage] bit NULL
)
GO

CREATE TABLE [dbo].[GenericSubjects] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[category] int NULL,
	[name] nvarchar(max) NULL,
	[shared] int NULL
)
GO

CREATE TABLE [dbo].[Thumbnails] (
	[ThumbnailID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[VisitID] int NULL,
	[ThumbnailImage] varbinary(max) NULL,
	[Title] nvarchar(max) NULL,
	[Tags] nvarchar(max) NULL,
	[LongDescription] nvarchar(max) NULL,
	[MediaName] nvarchar(max) NULL,
	[MediaType] int NULL,
	[Notes] nvarchar(max) NULL,
	[Sequence] int NULL,
	[ImageType] int NULL,
	[ImageSource] nvarchar(max) NULL,
	[HorizontalPrism] nvarchar(255) NULL,
	[Color] nvarchar(255) NULL,
	[PixelResolution] nvarchar(255) NULL,
	[CaptureMethod] nvarchar(255) NULL,
	[RelatedEye] nvarchar(255) NULL,
	[MediaClassification] nvarchar(255) NULL,
	[ThumbnailData] varbinary(max) NULL,
	[Width] int NULL,
	[Height] int NULL,
	[viewTitle] nvarchar(max) NULL,
	[description] nvarchar(max) NULL,
	[type] int NULL,
	[caption] nvarchar(max) NULL,
	[EditTime] datetime NULL,
	[CreationTimeStamp] datetime NULL,
	-- The key is ThumbnailID to VisitsDatabase's media rows, ID to its adapter, mediaID to its media
	-- search and ImageID to the database manager.
	[ID] AS ([ThumbnailID]),
	[mediaID] AS ([ThumbnailID]),
	[ImageID] AS ([ThumbnailID])
)
GO


CREATE TABLE [dbo].[SharedVisitsMedia] (
	-- Media moved to a shared visit: VisitsDatabase reads it with the Thumbnails select.
	[ThumbnailID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[VisitID] int NULL,
	[ThumbnailImage] varbinary(max) NULL,
	[Title] nvarchar(max) NULL,
	[Tags] nvarchar(max) NULL,
	[LongDescription] nvarchar(max) NULL,
	[MediaName] nvarchar(max) NULL,
	[MediaType] int NULL,
	[Notes] nvarchar(max) NULL,
	[Sequence] int NULL,
	[ImageType] int NULL,
	[ImageSource] nvarchar(max) NULL,
	[HorizontalPrism] nvarchar(255) NULL,
	[Color] nvarchar(255) NULL,
	[PixelResolution] nvarchar(255) NULL,
	[CaptureMethod] nvarchar(255) NULL,
	[RelatedEye] nvarchar(255) NULL,
	[MediaClassification] nvarchar(255) NULL,
	[ThumbnailData] varbinary(max) NULL,
	[Width] int NULL,
	[Height] int NULL,
	[viewTitle] nvarchar(max) NULL,
	[description] nvarchar(max) NULL,
	[type] int NULL,
	[caption] nvarchar(max) NULL,
	[EditTime] datetime NULL,
	[CreationTimeStamp] datetime NULL,
	-- The key is ThumbnailID to VisitsDatabase's media rows, ID to its adapter, mediaID to its media
	-- search and ImageID to the database manager.
	[ID] AS ([ThumbnailID]),
	[mediaID] AS ([ThumbnailID]),
	[ImageID] AS ([ThumbnailID])
)
GO

-- The media store: a visit's memo or letter too long for its row (VisitsDatabase's AddRtfToDatabase,
-- GetRtfFromDatabase, DeleteRtfInDatabase) and the media files, each under its path, through these procedures.
CREATE TABLE [dbo].[Media] (
	[mediaPath] nvarchar(450) NOT NULL PRIMARY KEY,
	[memoryStream] varbinary(max) NULL
)
GO
CREATE PROCEDURE [dbo].[AddMedia] @mediaPath nvarchar(450), @memoryStream varbinary(max) AS
INSERT INTO [dbo].[Media] ([mediaPath], [memoryStream]) VALUES (@mediaPath, @memoryStream)
GO
CREATE PROCEDURE [dbo].[GetMedia] @mediaPath nvarchar(450) AS
SELECT [memoryStream] FROM [dbo].[Media] WHERE [mediaPath] = @mediaPath
GO
CREATE PROCEDURE [dbo].[DeleteExactMedia] @mediaPath nvarchar(450) AS
DELETE FROM [dbo].[Media] WHERE [mediaPath] = @mediaPath
GO

CREATE TABLE [dbo].[AutomationRules] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[Enabled] bit NULL,
	[TriggerPrestationID1] int NULL,
	[TriggerPrestationInterval1] int NULL,
	[TriggerPrestationPresent1] bit NULL,
	[TriggerPrestationID2] int NULL,
	[TriggerPrestationInterval2] int NULL,
	[TriggerPrestationPresent2] bit NULL,
	[TriggerPrestationID3] int NULL,
	[TriggerPrestationInterval3] int NULL,
	[TriggerPrestationPresent3] bit NULL,
	[TriggerBirthdayToday] bit NULL,
	[FilterPatientCategoryID1] int NULL,
	[FilterPatientCategoryInclude1] bit NULL,
	[FilterPatientCategoryID2] int NULL,
	[FilterPatientCategoryInclude2] bit NULL,
	[FilterPatientCategoryID3] int NULL,
	[FilterPatientCategoryInclude3] bit NULL,
	[ActionSendSms] bit NULL,
	[ActionSendEmail] bit NULL,
	[FixedSendTime] time NULL,
	[ActionEmailContent] nvarchar(max) NULL,
	[ActionEmailSubject] nvarchar(255) NULL,
	[ActionEmailMessageInterval] int NULL,
	[ActionSmsContent] nvarchar(max) NULL,
	[ActionSmsMessageInterval] int NULL,
	[LastChecked] datetime NULL,
	[CooldownInterval] int NULL,
	[MemoStyleTrigger] bit NULL,
	[Notes] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[AutomationSchedule] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SentOn] datetime NULL,
	[Result] nvarchar(255) NULL,
	[SentOk] bit NULL,
	[AutomationRuleID] int NULL,
	[ClientID] int NULL,
	[AutomationRuleDate] datetime NULL,
	[ScheduledDateTime] datetime NULL,
	[TextToSend] nvarchar(max) NULL,
	[Subject] nvarchar(255) NULL,
	[Recipient] nvarchar(255) NULL,
	[IsEmail] bit NULL
)
GO

CREATE TABLE [dbo].[Categories] (
	[CategoryId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[Notes] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[Schedules] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(255) NULL,
	[Description] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[ScheduleTasks] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ScheduleID] int NOT NULL,
	[PrestationID] int NOT NULL,
	[Temp1] int NULL,
	[Temp2] int NULL,
	[Temp3] int NULL,
	[Notes] nvarchar(max) NULL,
	[DoNotBill] bit NULL
)
GO

CREATE TABLE [dbo].[ContactLinks] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[FirstContactID] int NULL,
	[SecondContactID] int NULL
)
GO

CREATE TABLE [dbo].[Doctor] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL,
	[Surname] nvarchar(255) NULL,
	[Name] nvarchar(max) NULL,
	[Title] nvarchar(255) NULL,
	[Profession] nvarchar(255) NULL,
	[BirthPlace] nvarchar(255) NULL,
	[TaxID1] nvarchar(50) NULL,
	[TaxID2] nvarchar(50) NULL,
	[AddressStreet] nvarchar(255) NULL,
	[AddressPostalCode] nvarchar(50) NULL,
	[AddressCity] nvarchar(255) NULL,
	[AddressProvince] nvarchar(255) NULL,
	[Phone] nvarchar(50) NULL,
	[Mobile] nvarchar(50) NULL,
	[Email] nvarchar(255) NULL,
	[Notes] nvarchar(max) NULL,
	[Disabled] bit NULL,
	[ExtraDetailsInBilling] bit NULL,
	[Type] int NULL,
	[IsFemale] bit NULL,
	[BirthDate] datetime NULL,
	[Colour] int NULL,
	[ColoursTable] int NULL,
	[BillsTable] int NULL,
	[PrestationQueuesTable] int NULL,
	[WarehouseItemsTable] int NULL,
	[FeeMethod] int NULL,
	[FeeMethodAmount] int NULL,
	[FestiveSurcharge] int NULL,
	[FeeMethodUsesVAT] bit NULL,
	[DoctorFeeModification] float NULL
)
GO

CREATE TABLE [dbo].[DiscountedPrice] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorId] int NULL,
	[Cost] float NULL,
	[PrestationID] int NULL,
	[DiscountLevel] int NULL,
	[DoctorFeeModificationPercent] int NULL,
	[DateStart] datetime NULL,
	[DoctorFeeModification] float NULL,
	[DiscountedPriceID] int NULL,
	[DoctorFeeModification_Company] float NULL,
	[DoctorFeeModificationPercent_Company] int NULL
)
GO

CREATE TABLE [dbo].[CalculatedPrices] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[PrestationPriceId] int NULL,
	[DiscountedPriceListId] int NULL,
	[DiscountedPriceId] int NULL
)
GO

CREATE TABLE [dbo].[Artisan_Acts] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[overridePrice] money NULL,
	[cod_Visita] nvarchar(255) NULL,
	[cod_PrestazioneTariffa] nvarchar(255) NULL,
	[dateTime] datetime NULL
)
GO

-- MainDatabase.CheckIfItsOkToModifyADiscountedPriceInUse joins these to Artisan_Acts and Visits.
CREATE TABLE [dbo].[tariffa_prestazioni] (
	[code] nvarchar(255) NULL,
	[cod_Tariffa] int NULL
)
GO

CREATE TABLE [dbo].[TariffaFissaIDs] (
	[defaultTariffaID] int NULL,
	[patientTariffaID] int NULL
)
GO

CREATE TABLE [dbo].[prestazioni] (
	[cod_Prestazione] nvarchar(255) NULL,
	[cod_Tariffa] int NULL,
	[codice] nvarchar(255) NULL,
	[name] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[Configuration] (
	[ConfigurationId] int NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[BillNumberingConfig] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[BILLED_WORK] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[patientID] int NULL
)
GO

CREATE TABLE [dbo].[CustomEntries] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

CREATE TABLE [dbo].[Sab_Parametres] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ParametreNom] nvarchar(255) NULL,
	[ParametreEnum] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[rel_sablon_medic] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idGrup] int NULL
)
GO

CREATE TABLE [dbo].[Surcharges] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DiscountedPriceListId] int NULL
)
GO

CREATE TABLE [dbo].[InternetBookings] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

-- Per-doctor tables that 035's database creation makes views of and grants on (tablesForViews);
-- no code here reads a column of them but the doctor's.
CREATE TABLE [dbo].[PrestationQueues] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NOT NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[WarehouseItems] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NOT NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[Warehouse] (
	[WarehouseIndex] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Code] nvarchar(max) NULL,
	[Category] nvarchar(max) NULL,
	[DoctorIndex] int NULL,
	[Name] nvarchar(max) NULL,
	[Description] nvarchar(max) NULL,
	[LongDescription] nvarchar(max) NULL,
	[Pathology] nvarchar(max) NULL,
	[Dosage] nvarchar(max) NULL,
	[BarCode] nvarchar(max) NULL,
	[QuantityAdded] float NULL,
	[QuantityRemoved] float NULL,
	[DefaultStep] float NULL,
	[UnitName] nvarchar(max) NULL,
	[WarningTreshold] float NULL,
	[CostRetail] money NULL,
	[AvailableForRetail] bit NULL,
	[CustomVAT] float NULL,
	[CostInternal] money NULL,
	[SupplierName] nvarchar(max) NULL,
	[ExpirationDate] smalldatetime NULL,
	[FirstAdded] smalldatetime NULL,
	[LastAdded] smalldatetime NULL,
	[LastRemoved] smalldatetime NULL,
	[SupplyNotes] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[DoctorFees] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[referenceID] int NULL,
	[feeType] int NULL,
	[DoctorIndex] int NULL,
	[Amount] float NULL,
	[ReferenceType] int NULL,
	[DiscountedPriceID] int NULL,
	[ExtraValue] int NULL,
	[VATPercent] float NULL
)
GO

CREATE TABLE [dbo].[Operators] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[LoginName] nvarchar(255) NULL,
	-- The recipes control writes and reads its saved recipes serialized.
	[RecipesSettings] varbinary(max) NULL,
	-- MainDatabase.AreOtherSimilarUsers counts the connected ones (its UserType is GenericAssignments').
	[connected] bit NULL
)
GO

-- MainDatabase reads the logged-in user's details and permissions here, under these names; the
-- database manager keeps them in Users.
CREATE VIEW [dbo].[GenericAssignments] AS
SELECT [ID] AS [UserID], [LoginName] AS [loginName], [DoctorIndex] AS [UserDoctorIndex], [UserType],
	[ClientProfilePermission], [BillingRecapPermission] AS [BillingRecapPerm],
	[BillingPermission] AS [ChangeBillsPerm], [ReportsPermission] AS [ReportsPerm],
	[PrestationsEditPermission] AS [EditPrestPerm], [FeesPermission] AS [FeesPerm],
	[ScheduleEditPermission] AS [EditSchedulePerm], [GenericExportPermission] AS [GenericExportPerm],
	[DatabaseLogPermission] AS [DatabaseLogPerm]
FROM [dbo].[Users]
GO

CREATE TABLE [dbo].[InstalledCustomForms] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DoctorIndex] int NULL
)
GO

CREATE TABLE [dbo].[IconsParams] (
	[IconID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IconIndex] int NULL,
	[BaseResourceName] nvarchar(255) NULL,
	[Meaning] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[counters] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[value] nvarchar(255) NULL,
	[name] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[Referrals] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(max) NULL,
	[parent] nvarchar(255) NULL,
	[parentID] int NULL
)
GO

CREATE TABLE [dbo].[TextPresets] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[type] int NULL,
	[text] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[TextTemplates] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(255) NULL,
	[Content] nvarchar(max) NULL,
	[Shared] bit NULL,
	[DoctorIndex] int NULL
)
GO

CREATE TABLE [dbo].[Comunications] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(max) NULL,
	[text] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[Connection] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ComputerName] nvarchar(255) NULL,
	[IPAddress] nvarchar(255) NULL,
	[Port] int NULL,
	[LoginName] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[PATIENTS] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[discountedPriceListID] int NULL,
	[discountedPriceListExpiration] datetime NULL,
	[PEC] nvarchar(255) NULL,
	[billingAddress] nvarchar(255) NULL,
	[paintColour] int NULL,
	[FATHER] nvarchar(255) NULL,
	[surname] nvarchar(255) NULL,
	[name] nvarchar(max) NULL,
	[birthDate] datetime NULL,
	[creationDate] datetime NULL,
	[LASTNAME] nvarchar(255) NULL,
	[FIRSTNAME] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[PATIENT_CATEGORIES] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[PATIENT_CATEGORIES_LINKS] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[patientID] int NULL,
	[category] int NULL
)
GO

-- The automation daemon reads the patient categories and the patients' categories here, under
-- these names; the patient database keeps them in PATIENT_CATEGORIES and PATIENT_CATEGORIES_LINKS.
CREATE VIEW [dbo].[PatientCategories] AS
SELECT [ID] AS [CategoryID], [name] AS [Name] FROM [dbo].[PATIENT_CATEGORIES]
GO

CREATE VIEW [dbo].[PatientCategoryLinks] AS
SELECT [ID], [patientID] AS [ClientID], [category] AS [PatientCategoryID] FROM [dbo].[PATIENT_CATEGORIES_LINKS]
GO

CREATE TABLE [dbo].[CLIENT_LINKS] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[firstContactID] int NULL,
	[secondContactId] int NULL,
	[relationName] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[CLIENT_EXTRA_LETTER] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[parentid] int NULL,
	[name] nvarchar(max) NULL,
	[letterCategory] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[COMPANY_COLLABORATORS] (
	[patientID] int NULL,
	[companyID] int NULL,
	[notes] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[CustomLists] (
	[CustomListId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Name] nvarchar(max) NULL,
	[Notes] nvarchar(max) NULL,
	[SystemListType] int NULL
)
GO

CREATE TABLE [dbo].[CustomListAvailabilities] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CustomListId] int NULL,
	[DoctorIndex] int NULL
)
GO

CREATE TABLE [dbo].[CustomListEntries] (
	[CustomListEntryId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CustomListId] int NULL,
	[Text] nvarchar(max) NULL,
	[Code] nvarchar(255) NULL,
	[Notes] nvarchar(max) NULL
)
GO

-- The laboratory (012's Queries.cs names the tables and their columns).
CREATE TABLE [dbo].[LabFiles] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Number] int NOT NULL,
	[Date] datetime NOT NULL,
	[ClientID] int NOT NULL,
	[LocationID] int NOT NULL DEFAULT 0,
	[CompanyID] int NULL,
	[PrescribingDoctorID] int NULL,
	[ReadyForPickup] datetime NULL,
	[PatientWorkplace] nvarchar(255) NULL,
	[Notes] nvarchar(max) NULL,
	[Urgent] bit NOT NULL DEFAULT 0,
	[Printed] bit NOT NULL DEFAULT 0,
	[Handed] bit NOT NULL DEFAULT 0,
	[SendByEmail] bit NOT NULL DEFAULT 0,
	[BillID] int NULL
)
GO

CREATE TABLE [dbo].[LabTests] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[NumericCode] int NOT NULL,
	[Code] nvarchar(50) NOT NULL,
	[Description] nvarchar(255) NOT NULL,
	[DefaultPrivatePrice] decimal(18,2) NOT NULL DEFAULT 0,
	[DefaultPrivateVAT] tinyint NOT NULL DEFAULT 0,
	[DaysRequired] int NOT NULL DEFAULT 0,
	[RegionaleCode] nvarchar(50) NULL,
	[OfficialDescription] nvarchar(max) NULL,
	[Notes] nvarchar(max) NULL,
	[IsBloodSample] bit NOT NULL DEFAULT 0,
	[BloodSampleID] int NULL,
	[LabMaterialID] int NULL,
	[LabMaterialQuantity] int NOT NULL DEFAULT 0,
	[Hidden] bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE [dbo].[LabTestCompanyPrices] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CompanyID] int NOT NULL,
	[LabTestID] int NOT NULL,
	[Price] decimal(18,2) NOT NULL,
	[VAT] tinyint NOT NULL
)
GO

CREATE TABLE [dbo].[LabFileTests] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[LabFileID] int NOT NULL,
	[LabTestID] int NOT NULL,
	[Price] decimal(18,2) NOT NULL,
	[VAT] tinyint NOT NULL,
	[Quantity] int NOT NULL DEFAULT 1
)
GO

CREATE TABLE [dbo].[LabMaterials] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[NumericCode] int NOT NULL,
	[Code] nvarchar(50) NOT NULL,
	[Description] nvarchar(255) NOT NULL,
	[PrintOnLabelRow1] nvarchar(255) NOT NULL,
	[PrintOnLabelRow2] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[LabNonWorkingDays] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Date] datetime NOT NULL,
	[LocationID] int NOT NULL
)
GO

CREATE TABLE [dbo].[PrestationAvailabilities] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[PrestationID] int NULL
)
GO

CREATE TABLE [dbo].[SetOfPricesPoints] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[PrestationPriceId] int NULL,
	[DiscountedPriceListId] int NULL,
	[DiscountedPriceId] int NULL
)
GO

CREATE TABLE [dbo].[tblAppointments] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SignatureData] varbinary(max) NULL,
	[PatID] int NULL
)
GO

CREATE TABLE [dbo].[tblSignaturesRequests] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ClientId] int NULL,
	[ClientName] nvarchar(255) NULL,
	[ClientBirthDate] datetime NULL,
	[Date] datetime NULL,
	[Content] nvarchar(max) NULL
)
GO

CREATE TABLE [dbo].[GrupuriMedici] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[nume] nvarchar(255) NULL,
	[observatii] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[rel_grupmedic_medic] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idGrup] int NULL,
	[index_medic] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[rel_grupmedic_locatie] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idGrup] int NULL,
	[index_locatie] nvarchar(255) NULL
)
GO

CREATE TABLE [dbo].[log] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[tableID] int NULL,
	[actionID] int NULL,
	[IDValue] int NULL,
	[date] datetime NULL
)
GO

CREATE TABLE [dbo].[DigitalSignatures] (
	[ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Signature] nvarchar(36) NULL,
	[DoctorIndex] int NULL,
	[Section] int NULL,
	[RecordID] int NULL,
	[SignatureDate] datetime NULL
)
GO

-- What a new database holds from the start: which kinds of data all doctors share (MainDatabase
-- reads one row per GenericSubjectGroup category) and the version whose tables these are
-- (DBUpdateHelper's finalVersion), so no update step runs on it.
INSERT INTO [dbo].[GenericSubjects] ([category], [name], [shared]) VALUES (0, N'Billing', 1)
INSERT INTO [dbo].[GenericSubjects] ([category], [name], [shared]) VALUES (1, N'Prestations', 0)
INSERT INTO [dbo].[GenericSubjects] ([category], [name], [shared]) VALUES (2, N'AppointmentLocations', 1)
INSERT INTO [dbo].[GenericSubjects] ([category], [name], [shared]) VALUES (3, N'Colours', 0)
INSERT INTO [dbo].[GenericSubjects] ([category], [name], [shared]) VALUES (4, N'WarehouseArticles', 0)
GO

EXEC sp_addextendedproperty N'ElleliaDatabaseVersion', N'7.1.0.3'
GO
