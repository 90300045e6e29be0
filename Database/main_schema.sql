-- Main database (Landaro ERP)
-- Tables the program reads and writes, with the columns and types its entity classes, LINQ to SQL mappings,
-- parameters and casts use. Applied by Database/setup.sh through the SQL Server replacement;
-- each table is dropped first, so that running it again starts afresh.
-- 242 tables.

IF OBJECT_ID(N'[dbo].[AbbKart]', N'U') IS NOT NULL DROP TABLE [dbo].[AbbKart];
CREATE TABLE [dbo].[AbbKart] (
    [AbbNr] [int] NOT NULL,
    [Company] [int] NOT NULL,
    [DebitorNr] [varchar](255) NULL,
    [KontaktId] [int] NULL,
    [Status] [int] NULL,
    [Oprettet] [datetime] NULL,
    [Rettet] [datetime] NULL,
    [OprettetAf] [nvarchar](255) NULL,
    [RettetAf] [nvarchar](255) NULL,
    [Dim] [nvarchar](255) NULL,
    [department] [int] NULL,
    CONSTRAINT [PK_AbbKart] PRIMARY KEY ([AbbNr], [Company])
);
GO

IF OBJECT_ID(N'[dbo].[AbbLines]', N'U') IS NOT NULL DROP TABLE [dbo].[AbbLines];
CREATE TABLE [dbo].[AbbLines] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [AbbNr] [int] NOT NULL DEFAULT 0,
    [AbbType] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [DebitorNr] [varchar](255) NULL,
    [Tekst] [nvarchar](max) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [Antal] [decimal](18,5) NOT NULL DEFAULT 0,
    [Pris] [decimal](18,5) NOT NULL DEFAULT 0,
    [Rabat] [decimal](18,2) NOT NULL DEFAULT 0,
    [Ialt] [decimal](18,2) NOT NULL DEFAULT 0,
    [Oprettet] [datetime] NOT NULL DEFAULT (getdate()),
    [Rettet] [datetime] NULL,
    [OprettetAf] [nvarchar](255) NULL,
    [RettetAf] [nvarchar](255) NULL,
    [StartDato] [datetime] NULL,
    [Interval] [smallint] NOT NULL DEFAULT 0,
    [Betaling] [smallint] NOT NULL DEFAULT 0,
    [Dag] [smallint] NOT NULL DEFAULT 0,
    [DagNum] [smallint] NOT NULL DEFAULT 0,
    [Maaned] [smallint] NOT NULL DEFAULT 0,
    [SidsteFaktura] [datetime] NULL,
    [NextFaktura] [datetime] NULL,
    [SlutDato] [datetime] NULL,
    [Saldo] [decimal](18,2) NOT NULL DEFAULT 0,
    [VareNr] [nvarchar](255) NULL,
    [PriceFromVare] [bit] NULL,
    [PrintTextLine] [bit] NULL,
    [PrintTypeText] [bit] NULL,
    [PrintPeriodText] [bit] NULL,
    [CostPrice] [decimal](18,5) NULL,
    [period_direction] [nvarchar](255) NULL,
    [line_no] [int] NULL,
    [invoice_history] [nvarchar](max) NULL,
    [Note] [nvarchar](max) NULL,
    CONSTRAINT [PK_AbbLines] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[AbbType]', N'U') IS NOT NULL DROP TABLE [dbo].[AbbType];
CREATE TABLE [dbo].[AbbType] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [TypeBeskrivelse] [nvarchar](max) NULL,
    [TypeIsCalculated] [bit] NULL,
    [Oprettet] [datetime] NULL,
    [Rettet] [datetime] NULL,
    [OpretteAf] [nvarchar](255) NULL,
    [RettetAf] [nvarchar](255) NULL,
    [VareNr] [nvarchar](255) NULL,
    [TimeType] [smallint] NULL,
    CONSTRAINT [PK_AbbType] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[ABKLIN]', N'U') IS NOT NULL DROP TABLE [dbo].[ABKLIN];
CREATE TABLE [dbo].[ABKLIN] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ABKLIN] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ABKLIN_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[ABKLIN_TMP];
CREATE TABLE [dbo].[ABKLIN_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ABKLIN_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[AccountYear]', N'U') IS NOT NULL DROP TABLE [dbo].[AccountYear];
CREATE TABLE [dbo].[AccountYear] (
    [Company] [int] NOT NULL,
    [StartDate] [datetime] NULL,
    [EndDate] [datetime] NULL,
    [BookDateStart] [datetime] NULL,
    [BookDateEnd] [datetime] NULL,
    [ClosedYear] [bit] NULL,
    CONSTRAINT [PK_AccountYear] PRIMARY KEY ([Company])
);
GO

IF OBJECT_ID(N'[dbo].[Addresses]', N'U') IS NOT NULL DROP TABLE [dbo].[Addresses];
CREATE TABLE [dbo].[Addresses] (
    [addresse_id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [varchar](255) NULL,
    [owner_id] [varchar](255) NULL,
    [title] [varchar](255) NULL,
    [name] [varchar](255) NULL,
    [att] [varchar](255) NULL,
    [addr_1] [varchar](255) NULL,
    [addr_2] [varchar](255) NULL,
    [zipcode] [varchar](255) NULL,
    [city] [varchar](255) NULL,
    [country] [nvarchar](255) NULL,
    [phone] [varchar](255) NULL,
    [mobil] [nvarchar](255) NULL,
    [email] [varchar](255) NULL,
    [homepage] [varchar](max) NULL,
    [is_active] [int] NULL,
    [is_default] [int] NULL,
    [addresseType] [int] NULL,
    [ship_to_id] [int] NULL,
    [job_title_id] [int] NULL,
    [SECVR] [nvarchar](255) NULL,
    [company_id] [int] NULL,
    CONSTRAINT [PK_Addresses] PRIMARY KEY ([addresse_id])
);
GO

IF OBJECT_ID(N'[dbo].[App_globale_values_changed]', N'U') IS NOT NULL DROP TABLE [dbo].[App_globale_values_changed];
CREATE TABLE [dbo].[App_globale_values_changed] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [is_changed_date] [datetime] NOT NULL DEFAULT (getdate()),
    CONSTRAINT [PK_App_globale_values_changed] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[AppUsers]', N'U') IS NOT NULL DROP TABLE [dbo].[AppUsers];
CREATE TABLE [dbo].[AppUsers] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Loginname] [nvarchar](255) NULL,
    [Password] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [InUse] [bit] NULL,
    [UserRole] [nvarchar](255) NULL,
    [DefaultPrinter] [nvarchar](255) NULL,
    [AutoPrinter] [nvarchar](255) NULL,
    [RunActionsThisUser] [smallint] NULL,
    [ActiveCompany] [int] NULL,
    [LastAccess] [datetime] NOT NULL DEFAULT (getdate()),
    [UseDebitCredit] [bit] NULL,
    [UseOldForm] [bit] NULL,
    [MedarbejderId] [int] NULL,
    [ShowUpdateLogin] [bit] NULL,
    [settings] [nvarchar](max) NULL,
    [show_user_info_at_start] [bit] NULL,
    [UserTemplate] [int] NULL,
    [FavoritesMenu] [nvarchar](max) NULL,
    [AcceptGDPR] [bit] NULL,
    [run_bg_tasks] [bit] NULL,
    [included] [bit] NULL,
    CONSTRAINT [PK_AppUsers] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[AppUsers_conn]', N'U') IS NOT NULL DROP TABLE [dbo].[AppUsers_conn];
CREATE TABLE [dbo].[AppUsers_conn] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [user_id] [int] NULL,
    [name] [varchar](255) NULL,
    [machine_name] [nvarchar](255) NULL,
    [process] [int] NULL,
    [c_date] [datetime] NULL,
    [m_date] [datetime] NULL,
    [run_bg_tasks] [bit] NULL,
    [company] [int] NULL,
    CONSTRAINT [PK_AppUsers_conn] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[AppUsersRigths]', N'U') IS NOT NULL DROP TABLE [dbo].[AppUsersRigths];
CREATE TABLE [dbo].[AppUsersRigths] (
    [UserId] [int] NOT NULL,
    [UserRole] [nvarchar](255) NULL,
    [Module] [nvarchar](50) NOT NULL,
    [Access] [bit] NULL,
    [CreateRec] [bit] NULL,
    [ChangeRec] [bit] NULL,
    [DeleteRec] [bit] NULL,
    CONSTRAINT [PK_AppUsersRigths] PRIMARY KEY ([UserId], [Module])
);
GO

IF OBJECT_ID(N'[dbo].[ARTSKODE]', N'U') IS NOT NULL DROP TABLE [dbo].[ARTSKODE];
CREATE TABLE [dbo].[ARTSKODE] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [TimeType] [varchar](255) NULL,
    [VareNr] [nvarchar](255) NULL,
    CONSTRAINT [PK_ARTSKODE] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[BeholdningsKonti]', N'U') IS NOT NULL DROP TABLE [dbo].[BeholdningsKonti];
CREATE TABLE [dbo].[BeholdningsKonti] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [KladdeId] [int] NULL,
    [Position] [varchar](255) NULL,
    CONSTRAINT [PK_BeholdningsKonti] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[BETALBET]', N'U') IS NOT NULL DROP TABLE [dbo].[BETALBET];
CREATE TABLE [dbo].[BETALBET] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Nr] [int] NOT NULL DEFAULT 0,
    [Tekst] [varchar](50) NULL,
    [Løbende] [int] NULL,
    [Dage] [int] NULL,
    [RabatPct] [decimal](18,2) NULL,
    [RespitDage] [int] NULL,
    [LbRespit] [int] NULL,
    [ImmediatePayment] [bit] NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    CONSTRAINT [PK_BETALBET] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Bilag]', N'U') IS NOT NULL DROP TABLE [dbo].[Bilag];
CREATE TABLE [dbo].[Bilag] (
    [Name] [nvarchar](50) NOT NULL,
    [Bilag] [int] NULL,
    CONSTRAINT [PK_Bilag] PRIMARY KEY ([Name])
);
GO

IF OBJECT_ID(N'[dbo].[Companies]', N'U') IS NOT NULL DROP TABLE [dbo].[Companies];
CREATE TABLE [dbo].[Companies] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [NAME] [nvarchar](255) NULL,
    [guid] [uniqueidentifier] NULL,
    CONSTRAINT [PK_Companies] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Countries]', N'U') IS NOT NULL DROP TABLE [dbo].[Countries];
CREATE TABLE [dbo].[Countries] (
    [Country_ID] [int] IDENTITY(1,1) NOT NULL,
    [Country_ShortName] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [OrgName] [nvarchar](255) NULL,
    [Language_ShortName] [nvarchar](255) NULL,
    [Currency_ShortName] [nvarchar](255) NULL,
    [IsEnable] [bit] NULL,
    [ContinentName] [nvarchar](255) NULL,
    [is_eu_member] [bit] NULL,
    CONSTRAINT [PK_Countries] PRIMARY KEY ([Country_ID])
);
GO

IF OBJECT_ID(N'[dbo].[Countries_Currency]', N'U') IS NOT NULL DROP TABLE [dbo].[Countries_Currency];
CREATE TABLE [dbo].[Countries_Currency] (
    [Currency_ID] [int] IDENTITY(1,1) NOT NULL,
    [Currency_ShortName] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [Symbol] [nvarchar](255) NULL,
    [Rate] [decimal](18,5) NULL,
    [IsEnable] [int] NULL,
    CONSTRAINT [PK_Countries_Currency] PRIMARY KEY ([Currency_ID])
);
GO

IF OBJECT_ID(N'[dbo].[Countries_Language]', N'U') IS NOT NULL DROP TABLE [dbo].[Countries_Language];
CREATE TABLE [dbo].[Countries_Language] (
    [Language_ID] [int] IDENTITY(1,1) NOT NULL,
    [Language_ShortName] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [IsEnable] [int] NULL,
    [Landaro_System] [bit] NULL,
    CONSTRAINT [PK_Countries_Language] PRIMARY KEY ([Language_ID])
);
GO

IF OBJECT_ID(N'[dbo].[CRMActions]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMActions];
CREATE TABLE [dbo].[CRMActions] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [CRMActivitysId] [int] NULL,
    [Created] [datetime] NULL,
    [CRMActionTypeId] [int] NULL,
    [MedarbejderId] [int] NULL,
    [Text] [nvarchar](255) NULL,
    [Notat] [nvarchar](max) NULL,
    [Modified] [datetime] NULL,
    [ModifiedById] [int] NULL,
    [addresse_id] [int] NULL,
    CONSTRAINT [PK_CRMActions] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMActionTypes]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMActionTypes];
CREATE TABLE [dbo].[CRMActionTypes] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Text] [varchar](255) NULL,
    [CreateDoc] [bit] NULL,
    [DocTypeId] [int] NULL,
    [ImagesIcon] [varbinary](max) NULL,
    CONSTRAINT [PK_CRMActionTypes] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMActivitys]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMActivitys];
CREATE TABLE [dbo].[CRMActivitys] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [MedarbejderId] [int] NULL,
    [CrmContactsId] [int] NULL,
    [Firma] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](50) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Telefon] [nvarchar](50) NULL,
    [Mobil] [nvarchar](50) NULL,
    [Email] [nvarchar](255) NULL,
    [Att] [nvarchar](255) NULL,
    [Valuta] [nvarchar](50) NULL,
    [Tekst] [nvarchar](255) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [Afsluttet] [bit] NULL,
    [AnsIndtaegt] [decimal](18,2) NULL,
    [Faktisksalg] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Fastpris] [decimal](18,2) NULL,
    [Sansynlighed] [int] NULL,
    [Klasse] [int] NULL,
    [Followup] [datetime] NULL,
    [AnsSlut] [datetime] NULL,
    [DebitorNr] [nvarchar](255) NULL,
    [Created] [datetime] NULL,
    [CreatedBy] [int] NULL,
    [ActivityTypeID] [int] NULL,
    CONSTRAINT [PK_CRMActivitys] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMActivityType]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMActivityType];
CREATE TABLE [dbo].[CRMActivityType] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [TypeText] [varchar](max) NULL,
    CONSTRAINT [PK_CRMActivityType] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMContacts]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMContacts];
CREATE TABLE [dbo].[CRMContacts] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Name] [varchar](255) NULL,
    [Address1] [varchar](255) NULL,
    [Address2] [varchar](255) NULL,
    [ZipCode] [varchar](50) NULL,
    [City] [varchar](255) NULL,
    [Phone] [varchar](50) NULL,
    [Email] [varchar](255) NULL,
    [Homepage] [varchar](255) NULL,
    [Contact] [varchar](255) NULL,
    [Comments] [varchar](max) NULL,
    [Blocked] [bit] NULL,
    [DebtorNo] [varchar](255) NULL,
    [CreditorNo] [varchar](255) NULL,
    [MemberNo] [varchar](255) NULL,
    [OurSellerID] [int] NULL,
    [Valuta] [varchar](10) NULL,
    [job_title_id] [int] NULL,
    CONSTRAINT [PK_CRMContacts] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMContactsKeywords]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMContactsKeywords];
CREATE TABLE [dbo].[CRMContactsKeywords] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [CRMContactsID] [int] NULL,
    [KeywordID] [int] NULL,
    CONSTRAINT [PK_CRMContactsKeywords] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CRMKeywords]', N'U') IS NOT NULL DROP TABLE [dbo].[CRMKeywords];
CREATE TABLE [dbo].[CRMKeywords] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ActiveNow] [bit] NULL,
    [CrmKeyWord] [varchar](255) NULL,
    [DefaultInGrid] [bit] NULL,
    CONSTRAINT [PK_CRMKeywords] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CYLELIX_course_teams]', N'U') IS NOT NULL DROP TABLE [dbo].[CYLELIX_course_teams];
CREATE TABLE [dbo].[CYLELIX_course_teams] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [varchar](255) NULL,
    [no] [int] NULL,
    [name] [varchar](255) NULL,
    [starttime] [datetime] NULL,
    [endtime] [datetime] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_CYLELIX_course_teams] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[CYLELIX_student_book]', N'U') IS NOT NULL DROP TABLE [dbo].[CYLELIX_student_book];
CREATE TABLE [dbo].[CYLELIX_student_book] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [varchar](255) NULL,
    [student_no] [int] NULL,
    [course_date] [datetime] NULL,
    [course_teams] [int] NULL,
    [has_driven] [bit] NULL,
    [teacher_no] [varchar](255) NULL,
    [category] [varchar](255) NULL,
    [instructor_no] [varchar](255) NULL,
    [name] [varchar](255) NULL,
    [address] [varchar](255) NULL,
    [zip_code] [varchar](255) NULL,
    [city] [varchar](255) NULL,
    [teacher_text] [varchar](255) NULL,
    [instructor_text] [varchar](255) NULL,
    [instructor_type] [varchar](255) NULL,
    [course_group] [varchar](255) NULL,
    [created_date] [datetime] NULL,
    [course_starttime] [datetime] NULL,
    [course_endtime] [datetime] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_CYLELIX_student_book] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DataImport]', N'U') IS NOT NULL DROP TABLE [dbo].[DataImport];
CREATE TABLE [dbo].[DataImport] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NOT NULL DEFAULT 0,
    [import_to] [nvarchar](255) NULL,
    [import_from] [nvarchar](255) NULL,
    [description] [nvarchar](max) NULL,
    [c_date] [datetime] NULL,
    [data] [nvarchar](max) NULL,
    [import_in_progress] [bit] NULL,
    [import_date] [datetime] NULL,
    [imported] [bit] NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [error_text] [nvarchar](max) NULL,
    CONSTRAINT [PK_DataImport] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[db_version]', N'U') IS NOT NULL DROP TABLE [dbo].[db_version];
CREATE TABLE [dbo].[db_version] (
    [version] [nvarchar](50) NOT NULL,
    [last_update] [datetime] NULL,
    [version_col_1] [smallint] NULL,
    [version_col_2] [smallint] NULL,
    [version_col_3] [smallint] NULL,
    [version_col_4] [smallint] NULL,
    [version_update_from] [nvarchar](255) NULL,
    [version_db] [nvarchar](255) NULL,
    [app_update_has_run] [bit] NULL,
    [app_update_is_running] [bit] NULL,
    [latest_landaro_version] [nvarchar](255) NULL,
    CONSTRAINT [PK_db_version] PRIMARY KEY ([version])
);
GO

IF OBJECT_ID(N'[dbo].[Dealers]', N'U') IS NOT NULL DROP TABLE [dbo].[Dealers];
CREATE TABLE [dbo].[Dealers] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Name] [varchar](255) NULL,
    [Adress1] [varchar](255) NULL,
    [Adress2] [varchar](255) NULL,
    [ZipCode] [varchar](255) NULL,
    [City] [varchar](255) NULL,
    [Email] [varchar](255) NULL,
    [Website] [varchar](255) NULL,
    [Phone] [varchar](255) NULL,
    [Logo] [varbinary](max) NULL,
    [forhandler_id] [int] NULL,
    CONSTRAINT [PK_Dealers] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Deb_values]', N'U') IS NOT NULL DROP TABLE [dbo].[Deb_values];
CREATE TABLE [dbo].[Deb_values] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [DebitorNr] [varchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [report_invoice] [nvarchar](255) NULL,
    [number_series_invoice] [nvarchar](255) NULL,
    [str_value] [nvarchar](255) NULL,
    [int_value] [int] NULL,
    [dec_value] [decimal](18,5) NULL,
    [binary_value] [varbinary](max) NULL,
    CONSTRAINT [PK_Deb_values] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DEBGRP]', N'U') IS NOT NULL DROP TABLE [dbo].[DEBGRP];
CREATE TABLE [dbo].[DEBGRP] (
    [GruppeNr] [smallint] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [Navn] [nvarchar](255) NULL,
    [Bemærkning] [nvarchar](max) NULL,
    [SamleFinansNr] [nvarchar](255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_DEBGRP] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[DebIndbetal]', N'U') IS NOT NULL DROP TABLE [dbo].[DebIndbetal];
CREATE TABLE [dbo].[DebIndbetal] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Navn] [nvarchar](255) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [AntalDebKonto] [smallint] NULL,
    [AntalFaktura] [smallint] NULL,
    [AntalMax] [smallint] NULL,
    [FinansKonto] [nvarchar](255) NULL,
    [KasseKladdeId] [int] NULL,
    [BogforingsTekst] [nvarchar](max) NULL,
    [OcrArtId] [int] NULL,
    [OcrLinje] [bit] NULL,
    [CreditorNoOCR] [nvarchar](255) NULL,
    [bank_name] [nvarchar](255) NULL,
    [bank_account] [nvarchar](255) NULL,
    [bank_iban] [nvarchar](255) NULL,
    [bank_switft] [nvarchar](255) NULL,
    CONSTRAINT [PK_DebIndbetal] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Debitor]', N'U') IS NOT NULL DROP TABLE [dbo].[Debitor];
CREATE TABLE [dbo].[Debitor] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [DebitorNr] [varchar](20) NULL,
    [Navn] [varchar](100) NULL,
    [Adresse1] [varchar](100) NULL,
    [Adresse2] [varchar](100) NULL,
    [PostNr] [varchar](10) NULL,
    [Bynavn] [varchar](100) NULL,
    [Telefon] [varchar](20) NULL,
    [SECVR] [varchar](50) NULL,
    [Email] [varchar](100) NULL,
    [Homepage] [varchar](100) NULL,
    [Valuta] [varchar](3) NULL,
    [Kontakt] [varchar](100) NULL,
    [Gruppe] [int] NULL,
    [Momskode] [int] NULL,
    [InclMoms] [bit] NULL,
    [EANNr] [varchar](20) NULL,
    [EANKontakt] [varchar](100) NULL,
    [FakturerTil] [varchar](20) NULL,
    [Betalingskode] [int] NULL,
    [Rykkerkode] [int] NULL,
    [Rentesats] [decimal](18,2) NULL,
    [UdskrivKontoudtog] [bit] NULL,
    [KreditMax] [decimal](18,2) NULL,
    [CheckKreditMax] [bit] NULL,
    [Dim] [varchar](10) NULL,
    [Bem] [text] NULL,
    [BSNr] [varchar](15) NULL,
    [Blocked] [bit] NULL,
    [Bogftxt] [varchar](60) NULL,
    [PDF] [bit] NULL,
    [PDFMail] [varchar](150) NULL,
    [SalgPrisKode] [nvarchar](10) NULL,
    [Tekst0] [varchar](150) NULL,
    [Tekst1] [varchar](150) NULL,
    [Tekst2] [varchar](150) NULL,
    [Tekst4] [varchar](150) NULL,
    [Tekst3] [varchar](150) NULL,
    [Tekst5] [varchar](150) NULL,
    [Tekst6] [varchar](150) NULL,
    [Tekst7] [varchar](150) NULL,
    [Tekst8] [varchar](150) NULL,
    [Tekst9] [varchar](150) NULL,
    [Num0] [decimal](18,2) NULL,
    [Num1] [decimal](18,2) NULL,
    [Num2] [decimal](18,2) NULL,
    [Num3] [decimal](18,2) NULL,
    [Num4] [decimal](18,2) NULL,
    [Num5] [decimal](18,2) NULL,
    [Num6] [decimal](18,2) NULL,
    [Num7] [decimal](18,2) NULL,
    [Num8] [decimal](18,2) NULL,
    [Num9] [decimal](18,2) NULL,
    [Date0] [date] NULL,
    [Date1] [date] NULL,
    [Date2] [date] NULL,
    [Date3] [date] NULL,
    [Date4] [date] NULL,
    [Date5] [date] NULL,
    [Date6] [date] NULL,
    [Date7] [date] NULL,
    [Date8] [date] NULL,
    [Date9] [date] NULL,
    [IndBetalingsId] [int] NULL,
    [addresse_id] [int] NULL,
    [Land] [nvarchar](200) NULL,
    [PopupNotat] [ntext] NULL,
    [LineText] [nvarchar](200) NULL,
    [DiscountGroupId] [int] NULL,
    [FixedDiscountProcent] [decimal](18,2) NULL,
    [OIO_invoice] [bit] NULL,
    [print_invoice] [bit] NULL,
    [KundeReference] [varchar](50) NULL,
    [OrdreReference] [varchar](50) NULL,
    [FinansKontoNo] [varchar](50) NULL,
    [AvanceGroupId] [int] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [order_processing] [int] NULL,
    [Mobil] [varchar](20) NULL,
    [is_active] [int] NULL,
    [vat_code] [int] NULL,
    [use_for_template] [int] NULL,
    [email_s_offer] [varchar](150) NULL,
    [email_s_order] [varchar](150) NULL,
    [email_s_delivery_note] [varchar](150) NULL,
    [email_s_book] [varchar](150) NULL,
    [delivery_id] [int] NULL,
    [DebitorNr_02] [nvarchar](255) NULL,
    [show_in_webshop] [int] NULL,
    [webshop_id] [nvarchar](255) NULL,
    [webshop_needs_upd] [bit] NULL,
    [budget] [decimal](18,2) NULL,
    [sales_person] [int] NULL,
    [time_entry_types_id] [int] NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [supplier_payment_service] [bit] NOT NULL DEFAULT 0,
    [doc_folder_name] [nvarchar](max) NULL,
    [tags] [nvarchar](255) NULL,
    [DetailInvoice] [bit] NULL,
    CONSTRAINT [PK_Debitor] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DebitorAvanceGroup]', N'U') IS NOT NULL DROP TABLE [dbo].[DebitorAvanceGroup];
CREATE TABLE [dbo].[DebitorAvanceGroup] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [DebitorAvanceGroup] [varchar](255) NULL,
    CONSTRAINT [PK_DebitorAvanceGroup] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DebitorDiscountGroup]', N'U') IS NOT NULL DROP TABLE [dbo].[DebitorDiscountGroup];
CREATE TABLE [dbo].[DebitorDiscountGroup] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [DebitorDiscountGroup] [varchar](255) NULL,
    CONSTRAINT [PK_DebitorDiscountGroup] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Debpost]', N'U') IS NOT NULL DROP TABLE [dbo].[Debpost];
CREATE TABLE [dbo].[Debpost] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NULL,
    [Forfaldsdato] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [varchar](max) NULL,
    [KontoNr] [varchar](255) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [MomsbelobRV] [decimal](18,2) NULL,
    [Valuta] [varchar](255) NULL,
    [BelobVAL] [decimal](18,2) NULL,
    [MomsbelobVAL] [decimal](18,2) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Dim] [varchar](255) NULL,
    [BilagsType] [varchar](255) NULL,
    [UdligningsID] [int] NULL,
    [Closed] [bit] NULL,
    [TransAkt] [bigint] NULL,
    [doc_type] [int] NULL,
    [cdate] [datetime] NULL,
    [MomsKode] [int] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [AppUsers_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [UdlignetBelobRV] [decimal](18,2) NULL,
    [InterestAmount] [decimal](18,2) NULL,
    [ReminderCode] [int] NULL,
    [LastReminder] [datetime] NULL,
    [LastInterestDate] [datetime] NULL,
    [proj_hvd_id] [int] NULL,
    [art_id] [int] NULL,
    [employee_id] [int] NULL,
    [pay_date_changed] [bit] NULL,
    [pay_date_changed_date] [datetime] NULL,
    [pay_date_changed_by] [int] NULL,
    [pay_date_changed_note] [nvarchar](max) NULL,
    [tax_code] [int] NULL,
    [unique_guid_line] [nvarchar](255) NULL,
    [note] [nvarchar](max) NULL,
    CONSTRAINT [PK_Debpost] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DebpostRykker]', N'U') IS NOT NULL DROP TABLE [dbo].[DebpostRykker];
CREATE TABLE [dbo].[DebpostRykker] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [KontoNr] [varchar](255) NULL,
    [Company] [int] NULL,
    [ReminderCode] [int] NULL,
    [LastReminder] [date] NULL,
    [Dato] [datetime] NULL,
    [Forfaldsdato] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [varchar](max) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [MomsbelobRV] [decimal](18,2) NULL,
    [Valuta] [varchar](255) NULL,
    [BelobVAL] [decimal](18,2) NULL,
    [MomsbelobVAL] [decimal](18,2) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Dim] [varchar](255) NULL,
    [BilagsType] [varchar](255) NULL,
    [UdligningsID] [int] NULL,
    [Closed] [bit] NULL,
    [TransAkt] [bigint] NULL,
    [doc_type] [int] NULL,
    [cdate] [datetime] NULL,
    [MomsKode] [int] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [AppUsers_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [UdlignetBelobRV] [decimal](18,2) NULL,
    [InterestAmount] [decimal](18,2) NULL,
    [LastInterestDate] [datetime] NULL,
    CONSTRAINT [PK_DebpostRykker] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DebRenteRykkerHist]', N'U') IS NOT NULL DROP TABLE [dbo].[DebRenteRykkerHist];
CREATE TABLE [dbo].[DebRenteRykkerHist] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [DebitorNr] [varchar](255) NULL,
    [RunDate] [datetime] NULL,
    [ReminderCode] [int] NULL,
    [DocText] [nvarchar](255) NULL,
    [DocType] [int] NULL,
    [ThisInvoice] [nvarchar](max) NULL,
    [ThisDebPostId] [nvarchar](max) NULL,
    [FeeToThis] [decimal](18,2) NULL,
    [FeeToThisByInvoice] [int] NULL,
    [UserId] [int] NULL,
    [c_date] [datetime] NULL,
    [InterestAmount] [decimal](18,2) NULL,
    [annex_date] [datetime] NULL,
    CONSTRAINT [PK_DebRenteRykkerHist] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DebRykkerText]', N'U') IS NOT NULL DROP TABLE [dbo].[DebRykkerText];
CREATE TABLE [dbo].[DebRykkerText] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ReminderCode] [int] NULL,
    [ReminderText] [nvarchar](max) NULL,
    CONSTRAINT [PK_DebRykkerText] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DEBSAKTI]', N'U') IS NOT NULL DROP TABLE [dbo].[DEBSAKTI];
CREATE TABLE [dbo].[DEBSAKTI] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Valuta] [varchar](255) NULL,
    [FraDebitorGruppe] [int] NULL,
    [TilDebitorGruppe] [int] NULL,
    [SamleFinansNr] [varchar](255) NULL,
    CONSTRAINT [PK_DEBSAKTI] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DEBVAKON]', N'U') IS NOT NULL DROP TABLE [dbo].[DEBVAKON];
CREATE TABLE [dbo].[DEBVAKON] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [FraVareGruppe] [int] NULL,
    [TilVareGruppe] [int] NULL,
    [FraDebitorGruppe] [int] NULL,
    [TilDebitorGruppe] [int] NULL,
    [VareSalgFinansNr] [varchar](255) NULL,
    [VareForbrugFinansNr] [varchar](255) NULL,
    [LagerFinansNr] [varchar](255) NULL,
    CONSTRAINT [PK_DEBVAKON] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Delivery]', N'U') IS NOT NULL DROP TABLE [dbo].[Delivery];
CREATE TABLE [dbo].[Delivery] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Name] [nvarchar](255) NULL,
    [delevery_name] [nvarchar](255) NULL,
    [Att] [nvarchar](255) NULL,
    [Address] [nvarchar](255) NULL,
    [Zip] [nvarchar](255) NULL,
    [City] [nvarchar](255) NULL,
    [Country] [nvarchar](255) NULL,
    CONSTRAINT [PK_Delivery] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Departments]', N'U') IS NOT NULL DROP TABLE [dbo].[Departments];
CREATE TABLE [dbo].[Departments] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [name] [nvarchar](100) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_Departments] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[dialog_popup_messages]', N'U') IS NOT NULL DROP TABLE [dbo].[dialog_popup_messages];
CREATE TABLE [dbo].[dialog_popup_messages] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [caption] [varchar](255) NULL,
    [text] [varchar](max) NULL,
    [footer] [varchar](255) NULL,
    [key] [varchar](255) NULL,
    [status] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_dialog_popup_messages] PRIMARY KEY ([id])
);
ALTER TABLE [dbo].[dialog_popup_messages] ADD CONSTRAINT [DF_dialog_popup_messages_c_date] DEFAULT (getdate()) FOR [c_date];
GO

IF OBJECT_ID(N'[dbo].[Dimensioner]', N'U') IS NOT NULL DROP TABLE [dbo].[Dimensioner];
CREATE TABLE [dbo].[Dimensioner] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Value] [nvarchar](10) NULL,
    [Sortering] [int] NULL,
    CONSTRAINT [PK_Dimensioner] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DocHistory]', N'U') IS NOT NULL DROP TABLE [dbo].[DocHistory];
CREATE TABLE [dbo].[DocHistory] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [TableLink] [int] NULL,
    [KontoLink] [varchar](max) NULL,
    [c_date] [datetime] NULL,
    [DocType] [int] NULL,
    [DocHistory_Id] [varchar](max) NULL,
    [DocTextShort] [varchar](max) NULL,
    [DocTextLong] [varchar](max) NULL,
    [CurrentUserId] [int] NULL,
    [FileData] [varbinary](max) NULL,
    CONSTRAINT [PK_DocHistory] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[DocInvoice]', N'U') IS NOT NULL DROP TABLE [dbo].[DocInvoice];
CREATE TABLE [dbo].[DocInvoice] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [invoice_id] [int] NULL,
    [invoice_no] [int] NULL,
    [base64] [varbinary](max) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    CONSTRAINT [PK_DocInvoice] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Documents]', N'U') IS NOT NULL DROP TABLE [dbo].[Documents];
CREATE TABLE [dbo].[Documents] (
    [DocumentId] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [DocumentTypesId] [int] NULL,
    [DocumentData] [varbinary](max) NULL,
    [FromModule] [int] NULL,
    [FromSubModule] [int] NULL,
    [FromLinkId] [varchar](255) NULL,
    [KontoNr] [varchar](255) NULL,
    [FileName] [varchar](max) NULL,
    [FileExtension] [varchar](max) NULL,
    [FileSize] [varchar](max) NULL,
    [Description] [ntext] NULL,
    [CreatedDate] [datetime] NULL,
    [ModifiedDate] [datetime] NULL,
    [CreatedBy] [int] NULL,
    [ModifiedBy] [int] NULL,
    [Locked] [bit] NULL,
    [LockedBy] [int] NULL,
    [mobil_id] [varchar](255) NULL,
    [file_path] [nvarchar](max) NULL,
    [forms_array] [nvarchar](max) NULL,
    CONSTRAINT [PK_Documents] PRIMARY KEY ([DocumentId])
);
GO

IF OBJECT_ID(N'[dbo].[EmployeeGroups]', N'U') IS NOT NULL DROP TABLE [dbo].[EmployeeGroups];
CREATE TABLE [dbo].[EmployeeGroups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NOT NULL DEFAULT 0,
    [group_name] [nvarchar](255) NULL,
    CONSTRAINT [PK_EmployeeGroups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKEDI]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKEDI];
CREATE TABLE [dbo].[FAKEDI] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_FAKEDI] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKHVD]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKHVD];
CREATE TABLE [dbo].[FAKHVD] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [BilagsDato] [datetime] NULL,
    [ForfaldsDato] [datetime] NULL,
    [LeveringsDato] [datetime] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [smallint] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [varchar](255) NULL,
    [FakKundeAtt] [varchar](255) NULL,
    [FakKundeAdr1] [varchar](255) NULL,
    [FakKundeAdr2] [varchar](255) NULL,
    [FakKundePostNr] [varchar](255) NULL,
    [FakKundeBy] [varchar](255) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [FakKundeFinansKonto] [varchar](255) NULL,
    [FakKundeDim] [nvarchar](255) NULL,
    [LevKundeNr] [nvarchar](255) NULL,
    [LevKundeNavn] [nvarchar](255) NULL,
    [LevKundeAtt] [nvarchar](255) NULL,
    [LevKundeAdr1] [nvarchar](255) NULL,
    [LevKundeAdr2] [nvarchar](255) NULL,
    [LevKundePostNr] [nvarchar](255) NULL,
    [LevKundeBy] [nvarchar](255) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [DebPrisKode] [nvarchar](255) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [varchar](max) NULL,
    [Levering] [nvarchar](255) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [varchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,5) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [varchar](255) NULL,
    [Alfa2] [nvarchar](255) NULL,
    [Alfa3] [nvarchar](255) NULL,
    [VægtIalt] [decimal](18,2) NULL,
    [TransaktionsArt] [nvarchar](255) NULL,
    [TransportMåde] [nvarchar](255) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [nvarchar](255) NULL,
    [Kasse] [nvarchar](255) NULL,
    [PBSNr] [nvarchar](255) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [nvarchar](255) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [nvarchar](255) NULL,
    [FIK_ID] [nvarchar](255) NULL,
    [EANNr] [nvarchar](255) NULL,
    [EANKontakt] [nvarchar](255) NULL,
    [IsPrinted] [bit] NULL,
    [KundeReference] [nvarchar](255) NULL,
    [OrdreReference] [nvarchar](255) NULL,
    [FinansKontoNo] [nvarchar](255) NULL,
    [OrdreStatus] [nvarchar](255) NULL,
    [OrdreStatus_id] [int] NULL,
    [FakUdlaest] [bit] NULL,
    [TransAkt] [bigint] NULL,
    [AppUsers_id] [int] NULL,
    [cdate] [datetime] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [OIO_invoice] [bit] NULL,
    [print_invoice] [bit] NULL,
    [FakKundeLand] [nvarchar](255) NULL,
    [CreatedFrom] [int] NULL,
    [hvd_id] [int] NULL,
    [hvd_id_tmp] [int] NULL,
    [SubtotalRV] [decimal](18,2) NULL,
    [MomspligtigtRV] [decimal](18,2) NULL,
    [MomsRV] [decimal](18,2) NULL,
    [IaltRV] [decimal](18,2) NULL,
    [m_date] [datetime] NULL,
    [c_date] [datetime] NULL,
    [m_by] [int] NULL,
    [c_by] [int] NULL,
    [order_processing] [int] NULL,
    [oio_filename] [nvarchar](max) NULL,
    [invoice_type] [int] NULL,
    [popuptext_invoice] [nvarchar](max) NULL,
    [excise_tax_hvd] [decimal](18,2) NULL,
    [excise_tax_hvd_RV] [decimal](18,2) NULL,
    [is_not_detail_invoice] [bit] NULL,
    [not_detail_line_text] [nvarchar](max) NULL,
    [not_detail_line_amount] [decimal](18,2) NULL,
    [Dim] [nvarchar](255) NULL,
    [department] [int] NULL,
    [tax_code] [int] NULL,
    [no_excise_tax] [bit] NULL,
    [email_s_offer] [nvarchar](255) NULL,
    [email_s_order] [nvarchar](255) NULL,
    [email_s_delivery_note] [nvarchar](max) NULL,
    [email_s_book] [nvarchar](255) NULL,
    [LevKundeEmail] [nvarchar](255) NULL,
    [LevKundeTlf] [nvarchar](255) NULL,
    [LevKundeMobil] [nvarchar](255) NULL,
    [delivery_id] [int] NULL,
    [not_detail_line_date] [datetime] NULL,
    [sales_person] [int] NULL,
    [Alfa4] [nvarchar](255) NULL,
    [Alfa5] [nvarchar](255) NULL,
    [SECVR] [nvarchar](255) NULL,
    [LevSECVR] [nvarchar](255) NULL,
    [LevKundeLand] [nvarchar](255) NULL,
    [WoDescription] [nvarchar](max) NULL,
    [WoInternalText] [nvarchar](max) NULL,
    [WoSolution] [nvarchar](max) NULL,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [TaskType] [int] NULL,
    [ProFormaNo] [int] NULL,
    [FakKundeTlf] [nvarchar](255) NULL,
    [FakKundeMobil] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [paid_from_pos] [bit] NULL,
    [allow_paid_from_pos] [bit] NULL,
    [doc_folder_path] [nvarchar](max) NULL,
    [link_id] [uniqueidentifier] NULL,
    [standing_invoice] [bit] NULL,
    [archived] [bit] NULL,
    [second_wo_no] [nvarchar](255) NULL,
    [follow_up_date] [datetime] NULL,
    [FakKundeNr_02] [nvarchar](255) NULL,
    [LevKundeEANNr] [nvarchar](255) NULL,
    [Momspligtigt0] [decimal](18,2) NULL,
    [MomsPct0] [decimal](18,5) NULL,
    [Moms0] [decimal](18,2) NULL,
    [IaltAfrundet] [decimal](18,2) NULL,
    CONSTRAINT [PK_FAKHVD] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKHVD_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKHVD_TMP];
CREATE TABLE [dbo].[FAKHVD_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [Locked] [bit] NULL DEFAULT 0,
    [LockedBy] [varchar](255) NULL,
    [BilagsDato] [datetime] NULL,
    [ForfaldsDato] [datetime] NULL,
    [LeveringsDato] [datetime] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [int] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [varchar](255) NULL,
    [FakKundeAtt] [varchar](255) NULL,
    [FakKundeAdr1] [varchar](255) NULL,
    [FakKundeAdr2] [varchar](255) NULL,
    [FakKundePostNr] [varchar](255) NULL,
    [FakKundeBy] [varchar](255) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [FakKundeFinansKonto] [varchar](255) NULL,
    [FakKundeDim] [varchar](255) NULL,
    [LevKundeNr] [varchar](255) NULL,
    [LevKundeNavn] [varchar](255) NULL,
    [LevKundeAtt] [varchar](255) NULL,
    [LevKundeAdr1] [varchar](255) NULL,
    [LevKundeAdr2] [varchar](255) NULL,
    [LevKundePostNr] [varchar](255) NULL,
    [LevKundeBy] [varchar](255) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [DebPrisKode] [varchar](255) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [varchar](max) NULL,
    [Levering] [varchar](255) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [varchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,5) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [varchar](255) NULL,
    [Alfa2] [varchar](255) NULL,
    [Alfa3] [varchar](255) NULL,
    [VægtIalt] [decimal](18,2) NULL,
    [TransaktionsArt] [varchar](255) NULL,
    [TransportMåde] [varchar](255) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [varchar](255) NULL,
    [Kasse] [varchar](255) NULL,
    [PBSNr] [varchar](255) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [varchar](255) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [varchar](255) NULL,
    [FIK_ID] [varchar](255) NULL,
    [EANNr] [varchar](255) NULL,
    [EANKontakt] [varchar](255) NULL,
    [KundeReference] [varchar](255) NULL,
    [OrdreReference] [varchar](255) NULL,
    [FinansKontoNo] [varchar](255) NULL,
    [OrdreStatus] [varchar](255) NULL,
    [OrdreStatus_id] [int] NULL,
    [FakUdlaest] [bit] NULL,
    [OIO_invoice] [bit] NULL,
    [print_invoice] [bit] NULL,
    [FakKundeLand] [nvarchar](255) NULL,
    [CreatedFrom] [int] NULL,
    [hvd_id] [int] NULL,
    [hvd_id_tmp] [int] NULL,
    [SubtotalRV] [decimal](18,2) NULL,
    [MomspligtigtRV] [decimal](18,2) NULL,
    [MomsRV] [decimal](18,2) NULL,
    [IaltRV] [decimal](18,2) NULL,
    [m_date] [datetime] NULL,
    [c_date] [datetime] NULL,
    [m_by] [int] NULL,
    [c_by] [int] NULL,
    [order_processing] [int] NULL,
    [oio_filename] [nvarchar](max) NULL,
    [invoice_type] [int] NULL,
    [popuptext_invoice] [text] NULL,
    [excise_tax_hvd] [decimal](18,2) NULL,
    [excise_tax_hvd_RV] [decimal](18,2) NULL,
    [is_not_detail_invoice] [bit] NULL,
    [not_detail_line_text] [ntext] NULL,
    [not_detail_line_amount] [decimal](18,2) NULL,
    [Dim] [nvarchar](255) NULL,
    [department] [int] NULL,
    [tax_code] [int] NULL,
    [no_excise_tax] [bit] NULL,
    [email_s_offer] [nvarchar](255) NULL,
    [email_s_order] [nvarchar](255) NULL,
    [email_s_delivery_note] [nvarchar](max) NULL,
    [email_s_book] [nvarchar](255) NULL,
    [LevKundeEmail] [nvarchar](255) NULL,
    [LevKundeTlf] [nvarchar](255) NULL,
    [LevKundeMobil] [nvarchar](255) NULL,
    [delivery_id] [int] NULL,
    [not_detail_line_date] [datetime] NULL,
    [sales_person] [int] NULL,
    [Alfa4] [nvarchar](255) NULL,
    [Alfa5] [nvarchar](255) NULL,
    [SECVR] [nvarchar](255) NULL,
    [LevSECVR] [nvarchar](255) NULL,
    [LevKundeLand] [nvarchar](255) NULL,
    [WoDescription] [nvarchar](max) NULL,
    [WoInternalText] [nvarchar](max) NULL,
    [WoSolution] [nvarchar](max) NULL,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [TaskType] [int] NULL,
    [ProFormaNo] [int] NULL,
    [FakKundeTlf] [nvarchar](255) NULL,
    [FakKundeMobil] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [paid_from_pos] [bit] NULL,
    [allow_paid_from_pos] [bit] NULL,
    [doc_folder_path] [nvarchar](max) NULL,
    [link_id] [uniqueidentifier] NULL,
    [standing_invoice] [bit] NULL,
    [archived] [bit] NULL,
    [second_wo_no] [nvarchar](255) NULL,
    [follow_up_date] [datetime] NULL,
    [FakKundeNr_02] [nvarchar](255) NULL,
    [LevKundeEANNr] [nvarchar](255) NULL,
    [Momspligtigt0] [decimal](18,2) NULL,
    [MomsPct0] [decimal](18,5) NULL,
    [Moms0] [decimal](18,2) NULL,
    [IaltAfrundet] [decimal](18,2) NULL,
    CONSTRAINT [PK_FAKHVD_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKLIN]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKLIN];
CREATE TABLE [dbo].[FAKLIN] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [varchar](255) NULL,
    [Betegnelse] [varchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [Enhed] [varchar](255) NULL,
    [RabatPct] [decimal](18,5) NULL,
    [Pris] [decimal](18,5) NULL,
    [Ialt] [decimal](18,2) NULL,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [VareKøbsPris] [decimal](18,5) NULL,
    [VareSalgsFinansNr] [varchar](255) NULL,
    [VareForbrugFinansNr] [varchar](255) NULL,
    [LagerFinansNr] [varchar](255) NULL,
    [LeveringsDato] [datetime] NULL,
    [VægtPrEnhed] [decimal](18,5) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [varchar](255) NULL,
    [IntrastatLøbeNr] [decimal](18,5) NULL,
    [TransaktionsArt] [varchar](255) NULL,
    [TransportMåde] [varchar](255) NULL,
    [Lager] [varchar](255) NULL,
    [BatchNr] [varchar](255) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [varchar](255) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [FakAntal] [decimal](18,5) NULL,
    [FlgseddelAntal] [decimal](18,5) NULL,
    [LevAntal_tmp] [decimal](18,5) NULL,
    [TransAkt] [bigint] NULL,
    [AppUsers_id] [int] NULL,
    [cdate] [datetime] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [FakHvd_id] [int] NULL,
    [avance] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [PrisRV] [decimal](18,5) NULL,
    [IaltRV] [decimal](18,2) NULL,
    [MomsRV] [decimal](18,2) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [note] [nvarchar](max) NULL,
    [came_from] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [AfgiftPrEnhedRV] [decimal](18,5) NULL,
    [AfgiftPrLine] [decimal](18,5) NULL,
    [AfgiftPrLineRV] [decimal](18,5) NULL,
    [line_type_more] [smallint] NULL,
    [time_entry_id] [int] NULL,
    [Dim] [varchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [remark] [nvarchar](255) NULL,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [tax_code] [int] NULL,
    [calculated_work_hours_pct] [decimal](18,5) NULL,
    [group_id] [uniqueidentifier] NULL,
    [group_parent_id] [uniqueidentifier] NULL,
    [hidden] [bit] NULL,
    [product_sub_type] [int] NULL,
    [description] [nvarchar](max) NULL,
    [FakKundeNr] [varchar](255) NULL,
    [DebitorNr] [int] NULL,
    [BilagsDato] [date] NULL,
    CONSTRAINT [PK_FAKLIN] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKLIN_HIS]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKLIN_HIS];
CREATE TABLE [dbo].[FAKLIN_HIS] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_FAKLIN_HIS] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FAKLIN_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[FAKLIN_TMP];
CREATE TABLE [dbo].[FAKLIN_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [varchar](255) NULL,
    [Betegnelse] [ntext] NULL,
    [Antal] [decimal](18,5) NULL,
    [Enhed] [varchar](255) NULL,
    [RabatPct] [decimal](18,5) NULL,
    [Pris] [decimal](18,5) NULL,
    [Ialt] [decimal](18,2) NULL,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [VareKøbsPris] [decimal](18,5) NULL,
    [VareSalgsFinansNr] [varchar](255) NULL,
    [VareForbrugFinansNr] [varchar](255) NULL,
    [LagerFinansNr] [varchar](255) NULL,
    [LeveringsDato] [datetime] NULL,
    [VægtPrEnhed] [decimal](18,5) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [varchar](255) NULL,
    [IntrastatLøbeNr] [decimal](18,5) NULL,
    [TransaktionsArt] [varchar](255) NULL,
    [TransportMåde] [varchar](255) NULL,
    [Lager] [varchar](255) NULL,
    [BatchNr] [varchar](255) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [varchar](255) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [FakAntal] [decimal](18,5) NULL,
    [FlgseddelAntal] [decimal](18,5) NULL,
    [LevAntal_tmp] [decimal](18,5) NULL,
    [FakHvd_id] [int] NULL,
    [avance] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [PrisRV] [decimal](18,5) NULL,
    [IaltRV] [decimal](18,2) NULL,
    [MomsRV] [decimal](18,2) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [note] [nvarchar](max) NULL,
    [came_from] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [AfgiftPrEnhedRV] [decimal](18,5) NULL,
    [AfgiftPrLine] [decimal](18,5) NULL,
    [AfgiftPrLineRV] [decimal](18,5) NULL,
    [line_type_more] [smallint] NULL,
    [time_entry_id] [int] NULL,
    [Dim] [varchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [remark] [nvarchar](255) NULL,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [tax_code] [int] NULL,
    [calculated_work_hours_pct] [decimal](18,5) NULL,
    [group_id] [uniqueidentifier] NULL,
    [group_parent_id] [uniqueidentifier] NULL,
    [hidden] [bit] NULL,
    [product_sub_type] [int] NULL,
    [description] [nvarchar](max) NULL,
    [FakKundeNr] [varchar](255) NULL,
    [DebitorNr] [int] NULL,
    [BilagsDato] [date] NULL,
    CONSTRAINT [PK_FAKLIN_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FakLine_batch_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[FakLine_batch_TMP];
CREATE TABLE [dbo].[FakLine_batch_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [fak_line_id] [int] NULL,
    [batch_no] [varchar](255) NULL,
    [fak_table_id] [int] NULL,
    CONSTRAINT [PK_FakLine_batch_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FakLine_serie_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[FakLine_serie_TMP];
CREATE TABLE [dbo].[FakLine_serie_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [fak_line_id] [int] NULL,
    [serie_no] [varchar](255) NULL,
    [fak_table_id] [int] NULL,
    CONSTRAINT [PK_FakLine_serie_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FasteKonti]', N'U') IS NOT NULL DROP TABLE [dbo].[FasteKonti];
CREATE TABLE [dbo].[FasteKonti] (
    [id] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [Kasse] [nvarchar](255) NULL,
    [Bank] [nvarchar](255) NULL,
    [Giro] [nvarchar](255) NULL,
    [GebyrSalg] [nvarchar](255) NULL,
    [GebyrKøb] [nvarchar](255) NULL,
    [MedSamle] [nvarchar](255) NULL,
    [MedKontingent] [nvarchar](255) NULL,
    [UdgMoms] [nvarchar](255) NULL,
    [IndgMoms] [nvarchar](255) NULL,
    [MomsAfr] [nvarchar](255) NULL,
    [OvfRes] [nvarchar](255) NULL,
    [Fejlkonto] [nvarchar](10) NULL,
    [BundRabatSalg] [nvarchar](255) NULL,
    [BundRabatKob] [nvarchar](255) NULL,
    [LinjeRabatSalg] [nvarchar](255) NULL,
    [LinjeRabatKob] [nvarchar](255) NULL,
    [UserTxt1] [nvarchar](max) NULL,
    [UserTxt2] [nvarchar](max) NULL,
    [UserTxt3] [nvarchar](max) NULL,
    [UserTxt4] [nvarchar](max) NULL,
    [UserTxt5] [nvarchar](max) NULL,
    [UserTxt6] [nvarchar](max) NULL,
    [UserDef1] [nvarchar](255) NULL,
    [UserDef2] [nvarchar](255) NULL,
    [UserDef3] [nvarchar](255) NULL,
    [UserDef4] [nvarchar](255) NULL,
    [UserDef5] [nvarchar](255) NULL,
    [UserDef6] [nvarchar](255) NULL,
    [FinBilagNr] [int] NULL,
    [FakNr] [int] NULL,
    [OrdNr] [int] NULL,
    [MedNr] [int] NULL,
    [ProjNr] [int] NULL,
    [ShortCutK] [nvarchar](255) NULL,
    [ShortCutB] [nvarchar](255) NULL,
    [ShortCutG] [nvarchar](255) NULL,
    [ShortCutU1] [nvarchar](255) NULL,
    [ShortCutU2] [nvarchar](255) NULL,
    [ShortCutU3] [nvarchar](255) NULL,
    [ShortCutU4] [nvarchar](255) NULL,
    [ShortCutU5] [nvarchar](255) NULL,
    [ShortCutU6] [nvarchar](255) NULL,
    [UserTxt7] [nvarchar](max) NULL,
    [UserTxt8] [nvarchar](max) NULL,
    [UserTxt9] [nvarchar](max) NULL,
    [UserTxt10] [nvarchar](max) NULL,
    [UserDef7] [nvarchar](255) NULL,
    [UserDef8] [nvarchar](255) NULL,
    [UserDef9] [nvarchar](255) NULL,
    [UserDef10] [nvarchar](255) NULL,
    [BeholdKontoKasse] [bit] NULL,
    [BeholdKontoBank] [bit] NULL,
    [BeholdKontoGiro] [bit] NULL,
    [LagFinansKontoAfgang] [nvarchar](255) NULL,
    [LagFinansKontoTilgang] [nvarchar](255) NULL,
    [LagRegFinansKontoAfgang] [nvarchar](255) NULL,
    [LagRegFinansKontoTilgang] [nvarchar](255) NULL,
    [RoundingAccount] [nvarchar](255) NULL,
    CONSTRAINT [PK_FasteKonti] PRIMARY KEY ([id], [Company])
);
GO

IF OBJECT_ID(N'[dbo].[finance_budget]', N'U') IS NOT NULL DROP TABLE [dbo].[finance_budget];
CREATE TABLE [dbo].[finance_budget] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [account_no] [int] NULL,
    [period_type] [int] NULL,
    [period_value] [datetime] NULL,
    [budget_amount] [decimal](18,2) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_finance_budget] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[finance_groups]', N'U') IS NOT NULL DROP TABLE [dbo].[finance_groups];
CREATE TABLE [dbo].[finance_groups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [No] [smallint] NOT NULL DEFAULT 0,
    [Name] [nvarchar](255) NULL,
    [Description] [nvarchar](max) NULL,
    CONSTRAINT [PK_finance_groups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[finance_period]', N'U') IS NOT NULL DROP TABLE [dbo].[finance_period];
CREATE TABLE [dbo].[finance_period] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [month] [int] NOT NULL DEFAULT 0,
    [start_date] [datetime] NOT NULL DEFAULT (getdate()),
    [end_date] [datetime] NOT NULL DEFAULT (getdate()),
    [year_text] [nvarchar](max) NULL,
    [year_start] [int] NOT NULL DEFAULT 0,
    [year_end] [int] NOT NULL DEFAULT 0,
    [amount_primo] [decimal](18,2) NULL,
    [amount_ultimo] [decimal](18,2) NULL,
    [amount_primo_VAL] [decimal](18,2) NULL,
    [amount_ultimo_VAL] [decimal](18,2) NULL,
    [status_type] [int] NOT NULL DEFAULT 0,
    [is_closed] [int] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_finance_period] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[finance_primo]', N'U') IS NOT NULL DROP TABLE [dbo].[finance_primo];
CREATE TABLE [dbo].[finance_primo] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [finance_period_id] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [account_no] [nvarchar](255) NULL,
    [start_date] [datetime] NOT NULL DEFAULT (getdate()),
    [end_date] [datetime] NOT NULL DEFAULT (getdate()),
    [amount] [decimal](18,2) NULL,
    [amount_primo] [decimal](18,2) NULL,
    [amount_ultimo] [decimal](18,2) NULL,
    [text] [nvarchar](max) NULL,
    [account_text] [nvarchar](max) NULL,
    [type] [int] NULL,
    [account_type] [int] NULL,
    [created_date] [datetime] NULL,
    [modified_date] [datetime] NULL,
    [is_closed] [int] NULL,
    [primo_run_type] [int] NULL,
    [amount_VAL] [decimal](18,2) NULL,
    [amount_primo_VAL] [decimal](18,2) NULL,
    [amount_ultimo_VAL] [decimal](18,2) NULL,
    [valuta] [nvarchar](255) NULL,
    [finans_post_id] [int] NULL,
    [TransAkt] [bigint] NULL,
    [kurs] [decimal](18,5) NULL,
    CONSTRAINT [PK_finance_primo] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FinansKonti]', N'U') IS NOT NULL DROP TABLE [dbo].[FinansKonti];
CREATE TABLE [dbo].[FinansKonti] (
    [Company] [int] NOT NULL DEFAULT 0,
    [KontoNr] [varchar](255) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [Type] [nvarchar](255) NULL,
    [KontoType] [nvarchar](255) NULL,
    [Momskode] [nvarchar](255) NULL,
    [Sammentaelling] [nvarchar](255) NULL,
    [Perioden] [decimal](18,2) NULL,
    [Saldo] [decimal](18,2) NULL,
    [TvungenDim] [bit] NULL,
    [Blocked] [bit] NULL,
    [CFrom] [int] NULL,
    [CTo] [int] NULL,
    [LineText] [nvarchar](max) NULL,
    [Valuta] [varchar](255) NULL,
    [account_no] [int] NULL,
    [tax_code] [int] NULL,
    [accrual] [bit] NULL,
    [FinanceGroup] [int] NULL,
    [BankReconciliation] [bit] NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Standard_DK_Account] [int] NOT NULL DEFAULT 0,
    [AccountingInstructions] [nvarchar](max) NULL,
    CONSTRAINT [PK_FinansKonti] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[FinansPeriode]', N'U') IS NOT NULL DROP TABLE [dbo].[FinansPeriode];
CREATE TABLE [dbo].[FinansPeriode] (
    [Company] [int] NOT NULL,
    [StartDate] [datetime] NULL,
    [EndDate] [datetime] NULL,
    [Month] [int] NOT NULL,
    [YearText] [nvarchar](255) NULL,
    [YearStart] [int] NOT NULL,
    [YearEnd] [int] NOT NULL,
    [BelobPrimo] [decimal](18,2) NULL,
    [BelobUltimo] [decimal](18,2) NULL,
    [StatusType] [nvarchar](255) NULL,
    CONSTRAINT [PK_FinansPeriode] PRIMARY KEY ([Company], [Month], [YearStart], [YearEnd])
);
GO

IF OBJECT_ID(N'[dbo].[Finansposter]', N'U') IS NOT NULL DROP TABLE [dbo].[Finansposter];
CREATE TABLE [dbo].[Finansposter] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [varchar](max) NULL,
    [KontoNr] [varchar](255) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [MomsbelobRV] [decimal](18,2) NULL,
    [Valuta] [varchar](255) NULL,
    [BelobVAL] [decimal](18,2) NULL,
    [MomsbelobVAL] [decimal](18,2) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Dim] [varchar](255) NULL,
    [PostType] [varchar](255) NULL,
    [PosteringsListeNr] [int] NULL,
    [Closed] [bit] NULL,
    [Eksternt_BilagsNr] [varchar](255) NULL,
    [TransAkt] [bigint] NULL,
    [doc_type] [int] NULL,
    [cdate] [datetime] NULL,
    [MomsKode] [int] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [AppUsers_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [line_post_type] [varchar](255) NULL,
    [proj_hvd_id] [int] NULL,
    [art_id] [int] NULL,
    [employee_id] [int] NULL,
    [tax_code] [int] NULL,
    [AccountChanges] [nvarchar](255) NULL,
    [Reconciled] [bit] NULL,
    [ReconciledId] [nvarchar](255) NULL,
    [ReconciledFileLines] [nvarchar](max) NULL,
    [unique_guid_line] [nvarchar](255) NULL,
    [note] [nvarchar](max) NULL,
    [is_vat_offset] [bit] NULL,
    CONSTRAINT [PK_Finansposter] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[FinansPrimo]', N'U') IS NOT NULL DROP TABLE [dbo].[FinansPrimo];
CREATE TABLE [dbo].[FinansPrimo] (
    [Company] [int] NULL,
    [StartDate] [date] NULL,
    [KontoNr] [varchar](255) NULL,
    [EndDate] [date] NULL,
    [BelobResultat] [decimal](18,2) NULL,
    [BelobPrimo] [decimal](18,2) NULL,
    [BelobUltimo] [decimal](18,2) NULL,
    [Text] [nvarchar](255) NULL,
    [KontoText] [nvarchar](max) NULL,
    [Type] [nvarchar](255) NULL,
    [KontoType] [nvarchar](255) NULL,
    [CreatedDate] [datetime] NULL,
    [ModifiedDate] [datetime] NULL,
    [PrimoType] [int] NULL,
    [IsClosed] [int] NULL
);
GO

IF OBJECT_ID(N'[dbo].[FIRMINFO]', N'U') IS NOT NULL DROP TABLE [dbo].[FIRMINFO];
CREATE TABLE [dbo].[FIRMINFO] (
    [Company] [int] NOT NULL DEFAULT 0,
    [Navn] [varchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Land] [nvarchar](255) NULL,
    [Telefon] [nvarchar](255) NULL,
    [Telefax] [nvarchar](255) NULL,
    [Mobil] [nvarchar](255) NULL,
    [Banknavn] [nvarchar](255) NULL,
    [Bankkonto] [nvarchar](255) NULL,
    [IBAN] [nvarchar](255) NULL,
    [CvrNr] [nvarchar](255) NULL,
    [Valuta] [varchar](255) NULL,
    [StdMomsKode] [int] NULL,
    [FirmaLogo] [varbinary](max) NULL,
    [OcrCreditorNo] [nvarchar](255) NULL,
    [color] [int] NULL,
    [SWITFT] [nvarchar](255) NULL,
    [settings] [nvarchar](max) NULL,
    [Email] [nvarchar](255) NULL,
    [Homepage] [nvarchar](max) NULL,
    [watermark] [varbinary](max) NULL,
    [tax_code] [int] NULL,
    [dev_settings] [nvarchar](max) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [streetnumber] [nvarchar](255) NULL,
    [building] [nvarchar](255) NULL,
    [region] [nvarchar](255) NULL,
    [contact_person] [int] NULL,
    [dashboard_img] [varbinary](max) NULL,
    [dashboard_imglayout] [int] NULL,
    [watermark_transparency] [int] NULL,
    CONSTRAINT [PK_FIRMINFO] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[GridLayouts]', N'U') IS NOT NULL DROP TABLE [dbo].[GridLayouts];
CREATE TABLE [dbo].[GridLayouts] (
    [GridLayout_id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [AppUser_id] [int] NULL,
    [Form_name] [varchar](255) NULL,
    [Grid_name] [varchar](255) NULL,
    [Layout] [varbinary](max) NULL,
    [mdate] [datetime] NULL,
    [cdate] [datetime] NULL,
    CONSTRAINT [PK_GridLayouts] PRIMARY KEY ([GridLayout_id])
);
GO

IF OBJECT_ID(N'[dbo].[ImportDef]', N'U') IS NOT NULL DROP TABLE [dbo].[ImportDef];
CREATE TABLE [dbo].[ImportDef] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Name] [nvarchar](255) NULL,
    [Text] [nvarchar](max) NULL,
    [ImportType] [int] NULL,
    [ImportFileType] [int] NULL,
    [ImportDefFile] [varbinary](max) NULL,
    [ImportSettingFile] [varbinary](max) NULL,
    [DefaultVareNr] [nvarchar](255) NULL,
    [ImportFixedBankFileType] [int] NULL,
    [CustomSettings] [nvarchar](max) NULL,
    CONSTRAINT [PK_ImportDef] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[IndbetalArtDef]', N'U') IS NOT NULL DROP TABLE [dbo].[IndbetalArtDef];
CREATE TABLE [dbo].[IndbetalArtDef] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ArtEnumId] [int] NULL,
    [ArtEnumDesc] [varchar](255) NULL,
    CONSTRAINT [PK_IndbetalArtDef] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[intra_statistics]', N'U') IS NOT NULL DROP TABLE [dbo].[intra_statistics];
CREATE TABLE [dbo].[intra_statistics] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [movement_date] [datetime] NULL,
    [movement_type] [int] NULL,
    [annex_no] [int] NULL,
    [before_no] [int] NULL,
    [line_no] [int] NULL,
    [account] [nvarchar](255) NULL,
    [account_name] [nvarchar](255) NULL,
    [account_cvr] [nvarchar](255) NULL,
    [country_code] [nvarchar](255) NULL,
    [item_number] [nvarchar](255) NULL,
    [item_name] [nvarchar](255) NULL,
    [item_unit] [nvarchar](255) NULL,
    [tariff_heading_no] [nvarchar](255) NULL,
    [quantity] [decimal](18,5) NULL,
    [weight] [decimal](18,5) NULL,
    [amount_line] [decimal](18,2) NULL,
    [weight_total] [decimal](18,2) NULL,
    [transaction_type] [nvarchar](255) NULL,
    [transportation_way] [nvarchar](255) NULL,
    [supplementary_units] [decimal](18,5) NULL,
    [checksum] [int] NULL,
    CONSTRAINT [PK_intra_statistics] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[item_statistics]', N'U') IS NOT NULL DROP TABLE [dbo].[item_statistics];
CREATE TABLE [dbo].[item_statistics] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Name] [nvarchar](255) NULL,
    CONSTRAINT [PK_item_statistics] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[inven_counting]', N'U') IS NOT NULL DROP TABLE [dbo].[inven_counting];
CREATE TABLE [dbo].[inven_counting] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [VareNr] [varchar](20) NULL,
    [Lokation] [varchar](50) NULL,
    [serial_number] [nvarchar](100) NULL,
    [batch_number] [nvarchar](50) NULL,
    [Barstk] [varchar](50) NULL,
    [BarKolli] [varchar](50) NULL,
    [StkInKolli] [decimal](18,5) NULL,
    [Betegnelse] [varchar](200) NULL,
    [Beholdning] [decimal](18,5) NULL,
    [Klargjort] [datetime] NULL,
    [OptaltAntal] [decimal](18,5) NULL,
    [OptaltTid] [datetime] NULL,
    [Opdateret] [bit] NOT NULL DEFAULT 0,
    [ScannerId] [varchar](50) NULL,
    [ScanTime] [datetime] NULL,
    [KostPris] [decimal](18,5) NULL,
    CONSTRAINT [PK_inven_counting] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[inven_pick_list_more]', N'U') IS NOT NULL DROP TABLE [dbo].[inven_pick_list_more];
CREATE TABLE [dbo].[inven_pick_list_more] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [SamleVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    [Navn] [varchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [StdKost] [decimal](18,5) NULL,
    [Enhed] [varchar](255) NULL,
    [StdSalg] [decimal](18,5) NULL,
    [LinieNr] [int] NULL,
    [SamleVareNr_more] [varchar](255) NULL,
    CONSTRAINT [PK_inven_pick_list_more] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[inven_serie_no]', N'U') IS NOT NULL DROP TABLE [dbo].[inven_serie_no];
CREATE TABLE [dbo].[inven_serie_no] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [line_module] [smallint] NULL,
    [line_type] [smallint] NULL,
    [item_no] [nvarchar](255) NULL,
    [batch_no] [nvarchar](255) NULL,
    [serie_number] [nvarchar](255) NULL,
    [purch_no] [int] NULL,
    [purch_id] [int] NULL,
    [purch_date] [datetime] NULL,
    [creditor_no] [varchar](255) NULL,
    [purch_quantity] [decimal](18,5) NULL,
    [rest_quantity] [decimal](18,5) NULL,
    [invoice_no] [int] NULL,
    [invoice_id] [int] NULL,
    [invoice_date] [datetime] NULL,
    [debitor_no] [varchar](255) NULL,
    [sales_id] [int] NULL,
    [sales_quantity] [decimal](18,5) NULL,
    [trans_akt] [bigint] NULL,
    [mps_no] [int] NULL,
    [mps_id] [int] NULL,
    [mps_date] [datetime] NULL,
    [mps_quantity] [decimal](18,5) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [in_stock_date] [datetime] NULL,
    CONSTRAINT [PK_inven_serie_no] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[inven_serie_no_closed]', N'U') IS NOT NULL DROP TABLE [dbo].[inven_serie_no_closed];
CREATE TABLE [dbo].[inven_serie_no_closed] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [item_no] [nvarchar](255) NULL,
    [closed] [bit] NULL,
    [closed_date] [datetime] NULL,
    [closed_by_user] [nvarchar](255) NULL,
    CONSTRAINT [PK_inven_serie_no_closed] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenJourEntries]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenJourEntries];
CREATE TABLE [dbo].[InvenJourEntries] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [inven_jour_id] [int] NOT NULL DEFAULT 0,
    [line_number] [int] NOT NULL DEFAULT 0,
    [line_type] [int] NOT NULL DEFAULT 0,
    [item_number] [nvarchar](255) NULL,
    [dato] [datetime] NOT NULL DEFAULT (getdate()),
    [annex_no] [int] NOT NULL DEFAULT 0,
    [posting_text] [nvarchar](max) NULL,
    [location_id] [int] NULL,
    [amount] [decimal](18,2) NULL,
    [currency] [nvarchar](255) NULL,
    [exchange_rate] [decimal](18,5) NULL,
    [vat_code] [nvarchar](255) NULL,
    [vat_amount] [decimal](18,2) NULL,
    [amount_total] [decimal](18,2) NULL,
    [location_to_id] [int] NULL,
    [force_location] [bit] NULL,
    [quantity] [decimal](18,5) NULL,
    CONSTRAINT [PK_InvenJourEntries] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenJourName]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenJourName];
CREATE TABLE [dbo].[InvenJourName] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [JourName] [varchar](255) NULL,
    [annex_no_current] [int] NULL,
    [InUse] [bit] NULL,
    [Username] [varchar](255) NULL,
    [Keep] [bit] NULL,
    [LastBookedDate] [datetime] NULL,
    [Auto_F5] [bit] NULL,
    [annex_no_min] [int] NULL,
    [annex_no_max] [int] NULL,
    [unique_guid_tmp] [varchar](255) NULL,
    [data_In] [bit] NULL,
    CONSTRAINT [PK_InvenJourName] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenLocation]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenLocation];
CREATE TABLE [dbo].[InvenLocation] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [LocationName] [nvarchar](50) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [mobil_id] [varchar](255) NULL,
    CONSTRAINT [PK_InvenLocation] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenPosition]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenPosition];
CREATE TABLE [dbo].[InvenPosition] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [name] [nvarchar](255) NULL,
    [InvenLocation_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_InvenPosition] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenProposal]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenProposal];
CREATE TABLE [dbo].[InvenProposal] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [primary_vendor] [varchar](255) NULL,
    [item_number] [varchar](255) NULL,
    [date_] [varchar](255) NULL,
    [location_id] [int] NULL,
    [is_used_proposal] [bit] NULL,
    [use_proposal] [bit] NULL,
    [item_text] [varchar](255) NULL,
    [quantity] [decimal](18,5) NULL,
    [vendor_name] [varchar](255) NULL,
    [proposal_type] [int] NULL,
    [coverage_type] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_InvenProposal] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenRegCalculate_settings]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenRegCalculate_settings];
CREATE TABLE [dbo].[InvenRegCalculate_settings] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [item_no_from] [varchar](255) NULL,
    [item_no_to] [varchar](255) NULL,
    [last_run_date] [datetime] NULL,
    [last_run_by] [int] NULL,
    [run_sales_order] [bit] NULL,
    [run_purch_order] [bit] NULL,
    [run_work_order] [bit] NULL,
    [run_project_order] [bit] NULL,
    [run_to_default_location] [bit] NULL,
    [minimize_proposal] [bit] NULL,
    [delete_proposal] [bit] NULL,
    [location_ids_run] [varchar](max) NULL,
    [run_from_date] [datetime] NULL,
    [run_to_date] [datetime] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [run_calculation_method] [int] NULL,
    CONSTRAINT [PK_InvenRegCalculate_settings] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenSum]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenSum];
CREATE TABLE [dbo].[InvenSum] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [item_number] [varchar](20) NULL,
    [location_id] [int] NOT NULL DEFAULT 0,
    [inventory] [decimal](18,5) NULL,
    [reserved] [decimal](18,5) NULL,
    [ordered] [decimal](18,5) NULL,
    [delivered] [decimal](18,5) NULL,
    [received] [decimal](18,5) NULL,
    [sales_line] [decimal](18,5) NULL,
    [purch_line] [decimal](18,5) NULL,
    [sales_work_line] [decimal](18,5) NULL,
    [sales_project_line] [decimal](18,5) NULL,
    [inventory_value] [decimal](18,5) NULL,
    [delivered_value] [decimal](18,5) NULL,
    [received_value] [decimal](18,5) NULL,
    [coverage_type] [int] NULL,
    [period] [int] NULL,
    [minimum] [decimal](18,5) NULL,
    [maximum] [decimal](18,5) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [mps_line] [decimal](18,5) NULL,
    [mps_consumption] [decimal](18,5) NULL,
    CONSTRAINT [PK_InvenSum] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[InvenTransactions]', N'U') IS NOT NULL DROP TABLE [dbo].[InvenTransactions];
CREATE TABLE [dbo].[InvenTransactions] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [trans_date] [datetime] NOT NULL DEFAULT (getdate()),
    [item_number] [varchar](255) NULL,
    [posting_text] [varchar](max) NULL,
    [location_id] [int] NULL,
    [line_type] [int] NULL,
    [line_status] [int] NULL,
    [annex_no] [int] NULL,
    [currency] [varchar](255) NULL,
    [exchange_rate] [decimal](18,5) NULL,
    [quantity] [decimal](18,5) NULL,
    [dimension] [varchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [closed] [bit] NULL,
    [cost_price] [decimal](18,5) NULL,
    [sales_price] [decimal](18,5) NULL,
    [sales_price_rv] [decimal](18,5) NULL,
    [amount_total] [decimal](18,2) NULL,
    [amount_total_rv] [decimal](18,2) NULL,
    [vat_code] [varchar](255) NULL,
    [vat_amount] [decimal](18,2) NULL,
    [vat_amount_rv] [decimal](18,2) NULL,
    [line_discount] [decimal](18,5) NULL,
    [bottom_discount] [decimal](18,5) NULL,
    [account] [varchar](255) NULL,
    [account_name] [varchar](255) NULL,
    [line_action] [int] NULL,
    [trans_akt] [bigint] NULL,
    [identification_id] [bigint] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [tax_code] [int] NULL,
    [order_status] [int] NULL,
    CONSTRAINT [PK_InvenTransactions] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[item_statistics]', N'U') IS NOT NULL DROP TABLE [dbo].[item_statistics];
CREATE TABLE [dbo].[item_statistics] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Name] [nvarchar](255) NULL,
    CONSTRAINT [PK_item_statistics] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ItemImport]', N'U') IS NOT NULL DROP TABLE [dbo].[ItemImport];
CREATE TABLE [dbo].[ItemImport] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ItemImport] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ItemImportStat]', N'U') IS NOT NULL DROP TABLE [dbo].[ItemImportStat];
CREATE TABLE [dbo].[ItemImportStat] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ItemImportStat] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[job_title]', N'U') IS NOT NULL DROP TABLE [dbo].[job_title];
CREATE TABLE [dbo].[job_title] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [job_title] [nvarchar](255) NULL,
    CONSTRAINT [PK_job_title] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KasseKladde]', N'U') IS NOT NULL DROP TABLE [dbo].[KasseKladde];
CREATE TABLE [dbo].[KasseKladde] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [KladdeId] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NOT NULL DEFAULT (getdate()),
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [DType] [varchar](255) NULL,
    [DKontoNr] [varchar](255) NULL,
    [Tekst] [varchar](max) NULL,
    [MomsKode] [varchar](255) NULL,
    [Belob] [decimal](18,2) NULL,
    [MType] [varchar](255) NULL,
    [Mkonto] [varchar](255) NULL,
    [Dim] [varchar](255) NULL,
    [Valuta] [varchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Netto] [decimal](18,5) NULL,
    [Eksternt_BilagsNr] [varchar](255) NULL,
    [line_no] [int] NULL,
    [post_type] [varchar](255) NULL,
    [due_date] [datetime] NULL,
    [proj_hvd_id] [int] NULL,
    [art_id] [int] NULL,
    [employee_id] [int] NULL,
    [BelobRV] [decimal](18,2) NULL,
    [NettoRV] [decimal](18,5) NULL,
    [line_note] [nvarchar](max) NULL,
    [unique_guid_line] [nvarchar](255) NULL,
    [tax_code] [int] NULL,
    CONSTRAINT [PK_KasseKladde] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KasseKladdeBogf]', N'U') IS NOT NULL DROP TABLE [dbo].[KasseKladdeBogf];
CREATE TABLE [dbo].[KasseKladdeBogf] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [KladdeId] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NOT NULL DEFAULT (getdate()),
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [DType] [nvarchar](255) NULL,
    [DKontoNr] [nvarchar](255) NULL,
    [Tekst] [nvarchar](max) NULL,
    [MomsKode] [nvarchar](255) NULL,
    [Belob] [decimal](18,2) NULL,
    [MType] [nvarchar](255) NULL,
    [Mkonto] [nvarchar](255) NULL,
    [Dim] [nvarchar](255) NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Netto] [decimal](18,5) NULL,
    [Eksternt_BilagsNr] [nvarchar](255) NULL,
    [TransAkt] [bigint] NULL,
    [AppUsers_id] [int] NULL,
    [cdate] [datetime] NULL,
    [unique_guid] [varchar](255) NULL,
    [line_no] [int] NULL,
    [post_type] [nvarchar](255) NULL,
    [due_date] [datetime] NULL,
    [KasseKladderBogf_id] [int] NULL,
    [proj_hvd_id] [int] NULL,
    [art_id] [int] NULL,
    [employee_id] [int] NULL,
    [BelobRV] [decimal](18,2) NULL,
    [NettoRV] [decimal](18,5) NULL,
    [line_note] [nvarchar](max) NULL,
    [unique_guid_line] [nvarchar](255) NULL,
    [tax_code] [int] NULL,
    [kk_hvd_id] [int] NULL,
    CONSTRAINT [PK_KasseKladdeBogf] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KasseKladder]', N'U') IS NOT NULL DROP TABLE [dbo].[KasseKladder];
CREATE TABLE [dbo].[KasseKladder] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Kladdenavn] [varchar](255) NULL,
    [UserName] [varchar](255) NULL,
    [InUse] [bit] NULL,
    [Standing] [bit] NULL,
    [Keep] [bit] NULL,
    [LastBookedDate] [datetime] NULL,
    [NummerSerieName] [varchar](255) NULL,
    [UdligningerPopup] [bit] NULL,
    [MType] [varchar](255) NULL,
    [MKonto] [varchar](255) NULL,
    [Auto_F5] [bit] NULL DEFAULT 0,
    [external_annex_col] [bit] NULL DEFAULT 0,
    [manual_number_series] [bit] NULL DEFAULT 0,
    [project] [bit] NULL DEFAULT 0,
    [post_type_col] [bit] NULL DEFAULT 0,
    [annex_no_current] [int] NULL,
    [annex_no_min] [int] NULL,
    [annex_no_max] [int] NULL,
    [unique_guid_tmp] [nvarchar](255) NULL,
    [Auto_F5_MKonto] [bit] NULL DEFAULT 0,
    [valuta_col] [bit] NULL DEFAULT 0,
    [dim_col] [bit] NULL DEFAULT 0,
    [AccountAutoComplete] [bit] NULL,
    [OffsetAccountAutoComplete] [bit] NULL,
    CONSTRAINT [PK_KasseKladder] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KasseKladderBogf]', N'U') IS NOT NULL DROP TABLE [dbo].[KasseKladderBogf];
CREATE TABLE [dbo].[KasseKladderBogf] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [kladdeId] [int] NULL,
    [name] [nvarchar](255) NULL,
    [cdate] [datetime] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [unique_guid_tmp] [nvarchar](255) NULL,
    CONSTRAINT [PK_KasseKladderBogf] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KONTBUY]', N'U') IS NOT NULL DROP TABLE [dbo].[KONTBUY];
CREATE TABLE [dbo].[KONTBUY] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [FraVareGruppe] [int] NULL,
    [TilVareGruppe] [int] NULL,
    [FraKreditorGruppe] [smallint] NOT NULL DEFAULT 0,
    [TilKreditorGruppe] [smallint] NOT NULL DEFAULT 0,
    [VareKøbFinansNr] [nvarchar](255) NULL,
    [LagerRegFinansNr] [nvarchar](255) NULL,
    [LagerFinansNr] [nvarchar](255) NULL,
    [Reserveret1] [nvarchar](255) NULL,
    [Reserveret2] [nvarchar](255) NULL,
    CONSTRAINT [PK_KONTBUY] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[KONTMOMS]', N'U') IS NOT NULL DROP TABLE [dbo].[KONTMOMS];
CREATE TABLE [dbo].[KONTMOMS] (
    [Company] [int] NOT NULL,
    [Valuta] [varchar](255) NOT NULL,
    [Nr] [int] NOT NULL,
    [Tekst] [nvarchar](max) NULL,
    [MomsPct] [decimal](18,5) NULL,
    [IndgåendeFinansNr] [nvarchar](255) NULL,
    [UdgåendeFinansNr] [nvarchar](255) NULL,
    CONSTRAINT [PK_KONTMOMS] PRIMARY KEY ([Company], [Valuta], [Nr])
);
GO

IF OBJECT_ID(N'[dbo].[KONTSALE]', N'U') IS NOT NULL DROP TABLE [dbo].[KONTSALE];
CREATE TABLE [dbo].[KONTSALE] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [FraVareGruppe] [int] NULL,
    [TilVareGruppe] [int] NULL,
    [FraDebitorGruppe] [smallint] NOT NULL DEFAULT 0,
    [TilDebitorGruppe] [smallint] NOT NULL DEFAULT 0,
    [VareSalgFinansNr] [nvarchar](255) NULL,
    [VareForbrugFinansNr] [nvarchar](255) NULL,
    [LagerFinansNr] [nvarchar](255) NULL,
    [Reserveret1] [nvarchar](255) NULL,
    [Reserveret2] [nvarchar](255) NULL,
    CONSTRAINT [PK_KONTSALE] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Kreditor]', N'U') IS NOT NULL DROP TABLE [dbo].[Kreditor];
CREATE TABLE [dbo].[Kreditor] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [KreditorNr] [varchar](255) NULL,
    [Navn] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Telefon] [nvarchar](255) NULL,
    [SECVR] [nvarchar](255) NULL,
    [Email] [nvarchar](255) NULL,
    [Homepage] [nvarchar](max) NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kontakt] [nvarchar](255) NULL,
    [Gruppe] [int] NULL,
    [Momskode] [int] NULL,
    [InclMoms] [bit] NULL,
    [EANNr] [nvarchar](255) NULL,
    [EANKontakt] [nvarchar](255) NULL,
    [Betalingskode] [int] NULL,
    [Rentesats] [decimal](18,5) NULL,
    [UdskrivKontoudtog] [bit] NULL,
    [Dim] [nvarchar](255) NULL,
    [VortNr] [nvarchar](255) NULL,
    [Tekst0] [nvarchar](max) NULL,
    [Tekst1] [nvarchar](max) NULL,
    [Tekst2] [nvarchar](max) NULL,
    [Tekst4] [nvarchar](max) NULL,
    [Tekst3] [nvarchar](max) NULL,
    [Tekst5] [nvarchar](max) NULL,
    [Tekst6] [nvarchar](max) NULL,
    [Tekst7] [nvarchar](max) NULL,
    [Tekst8] [nvarchar](max) NULL,
    [Tekst9] [nvarchar](max) NULL,
    [Num0] [decimal](18,5) NULL,
    [Num1] [decimal](18,5) NULL,
    [Num2] [decimal](18,5) NULL,
    [Num3] [decimal](18,5) NULL,
    [Num4] [decimal](18,5) NULL,
    [Num5] [decimal](18,5) NULL,
    [Num6] [decimal](18,5) NULL,
    [Num7] [decimal](18,5) NULL,
    [Num8] [decimal](18,5) NULL,
    [Num9] [decimal](18,5) NULL,
    [Date0] [datetime] NULL,
    [Date1] [datetime] NULL,
    [Date2] [datetime] NULL,
    [Date3] [datetime] NULL,
    [Date4] [datetime] NULL,
    [Date5] [datetime] NULL,
    [Date6] [datetime] NULL,
    [Date7] [datetime] NULL,
    [Date8] [datetime] NULL,
    [Date9] [datetime] NULL,
    [addresse_id] [int] NULL,
    [Land] [nvarchar](255) NULL,
    [PopupNotat] [nvarchar](max) NULL,
    [BankOcrLinje] [bit] NULL,
    [BankOcrArtId] [int] NULL,
    [BankCreditorNoOCR] [nvarchar](255) NULL,
    [BankRegNr] [nvarchar](255) NULL,
    [BankKontoNr] [nvarchar](255) NULL,
    [BankNavn] [nvarchar](255) NULL,
    [BankAdr1] [nvarchar](255) NULL,
    [BankAdr2] [nvarchar](255) NULL,
    [BankLand] [nvarchar](255) NULL,
    [BankIBAN] [nvarchar](255) NULL,
    [BankSWITFT] [nvarchar](255) NULL,
    [BankPopupFinKladde] [bit] NULL,
    [LineText] [nvarchar](max) NULL,
    [BankForslag] [int] NULL,
    [order_processing] [int] NULL,
    [BankPaymentProposals] [int] NULL,
    [is_active] [int] NULL,
    [vat_code] [int] NULL,
    [email_p_default] [nvarchar](255) NULL,
    [email_p_request] [nvarchar](255) NULL,
    [email_p_requisition] [nvarchar](255) NULL,
    [email_p_delivery_note] [nvarchar](max) NULL,
    [invoice_line_type] [int] NULL,
    [invoice_line_number] [nvarchar](255) NULL,
    [invoice_line_action] [int] NULL,
    [use_for_template] [int] NULL,
    [PoDescriptionTags] [nvarchar](max) NULL,
    [tags] [nvarchar](255) NULL,
    CONSTRAINT [PK_Kreditor] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[KREGRP]', N'U') IS NOT NULL DROP TABLE [dbo].[KREGRP];
CREATE TABLE [dbo].[KREGRP] (
    [Company] [int] NOT NULL DEFAULT 0,
    [GruppeNr] [smallint] NOT NULL DEFAULT 0,
    [Navn] [nvarchar](255) NULL,
    [Bemærkning] [nvarchar](max) NULL,
    [SamleFinansNr] [nvarchar](255) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_KREGRP] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Krepost]', N'U') IS NOT NULL DROP TABLE [dbo].[Krepost];
CREATE TABLE [dbo].[Krepost] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NULL,
    [Forfaldsdato] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [varchar](max) NULL,
    [KontoNr] [varchar](255) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [MomsbelobRV] [decimal](18,2) NULL,
    [Valuta] [varchar](255) NULL,
    [BelobVAL] [decimal](18,2) NULL,
    [MomsbelobVAL] [decimal](18,2) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Dim] [varchar](255) NULL,
    [BilagsType] [varchar](255) NULL,
    [UdligningsID] [int] NULL,
    [KreBilagsNr] [varchar](255) NULL,
    [Closed] [bit] NULL,
    [TransAkt] [bigint] NULL,
    [doc_type] [int] NULL,
    [cdate] [datetime] NULL,
    [MomsKode] [int] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [AppUsers_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [UdlignetBelobRV] [decimal](18,2) NULL,
    [proj_hvd_id] [int] NULL,
    [art_id] [int] NULL,
    [employee_id] [int] NULL,
    [pay_date_changed] [bit] NULL,
    [pay_date_changed_date] [datetime] NULL,
    [pay_date_changed_by] [int] NULL,
    [pay_date_changed_note] [nvarchar](max) NULL,
    [tax_code] [int] NULL,
    [unique_guid_line] [nvarchar](255) NULL,
    [note] [nvarchar](max) NULL,
    [ClosedDate] [datetime] NULL,
    CONSTRAINT [PK_Krepost] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Labels]', N'U') IS NOT NULL DROP TABLE [dbo].[Labels];
CREATE TABLE [dbo].[Labels] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [form_name] [varchar](255) NULL,
    [label_name] [varchar](255) NULL,
    [language] [varchar](255) NULL,
    [text] [nvarchar](max) NULL,
    CONSTRAINT [PK_Labels] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LagScan]', N'U') IS NOT NULL DROP TABLE [dbo].[LagScan];
CREATE TABLE [dbo].[LagScan] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_LagScan] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LagScanStat]', N'U') IS NOT NULL DROP TABLE [dbo].[LagScanStat];
CREATE TABLE [dbo].[LagScanStat] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_LagScanStat] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LandaroLog]', N'U') IS NOT NULL DROP TABLE [dbo].[LandaroLog];
CREATE TABLE [dbo].[LandaroLog] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [date] [datetime] NOT NULL DEFAULT (getdate()),
    [company] [int] NOT NULL DEFAULT 0,
    [userid] [int] NOT NULL DEFAULT 0,
    [username] [nvarchar](255) NULL,
    [module] [int] NULL,
    [form] [nvarchar](255) NULL,
    [description] [nvarchar](max) NULL,
    [version] [nvarchar](255) NULL,
    [machine] [nvarchar](255) NULL,
    CONSTRAINT [PK_LandaroLog] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LandaroLogMemory]', N'U') IS NOT NULL DROP TABLE [dbo].[LandaroLogMemory];
CREATE TABLE [dbo].[LandaroLogMemory] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [logged_at] [datetime] NOT NULL DEFAULT (getdate()),
    [process_id] [int] NOT NULL DEFAULT 0,
    [process_start_time] [datetime] NOT NULL DEFAULT (getdate()),
    [action_name] [nvarchar](255) NULL,
    [private_mb] [int] NOT NULL DEFAULT 0,
    [gc_heap_mb] [int] NOT NULL DEFAULT 0,
    [handle_count] [int] NOT NULL DEFAULT 0,
    [thread_count] [int] NOT NULL DEFAULT 0,
    [mdi_form_count] [int] NOT NULL DEFAULT 0,
    [delta_mb] [int] NOT NULL DEFAULT 0,
    [cpu_procent] [int] NOT NULL DEFAULT 0,
    [tags] [nvarchar](255) NULL,
    [company] [int] NULL,
    CONSTRAINT [PK_LandaroLogMemory] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LREGHVD]', N'U') IS NOT NULL DROP TABLE [dbo].[LREGHVD];
CREATE TABLE [dbo].[LREGHVD] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [BilagsType] [int] NULL,
    [Subtotal] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    CONSTRAINT [PK_LREGHVD] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LREGHVD_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[LREGHVD_TMP];
CREATE TABLE [dbo].[LREGHVD_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [BilagsType] [int] NULL,
    CONSTRAINT [PK_LREGHVD_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LREGLIN]', N'U') IS NOT NULL DROP TABLE [dbo].[LREGLIN];
CREATE TABLE [dbo].[LREGLIN] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [BilagsType] [int] NULL,
    [LinieNr] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_LREGLIN] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[LREGLIN_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[LREGLIN_TMP];
CREATE TABLE [dbo].[LREGLIN_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsType] [int] NULL,
    [BilagsNr] [int] NULL,
    [LinieNr] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_LREGLIN_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MailService_queue]', N'U') IS NOT NULL DROP TABLE [dbo].[MailService_queue];
CREATE TABLE [dbo].[MailService_queue] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [status] [int] NULL,
    [mailform_id] [int] NULL,
    [came_from] [varchar](255) NULL,
    [mail_file] [varbinary](max) NULL,
    [note] [varchar](max) NULL,
    [c_by] [int] NULL,
    [c_date] [datetime] NULL,
    [m_by] [int] NULL,
    [m_date] [datetime] NULL,
    CONSTRAINT [PK_MailService_queue] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MailService_settings]', N'U') IS NOT NULL DROP TABLE [dbo].[MailService_settings];
CREATE TABLE [dbo].[MailService_settings] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [pickup_folder] [nvarchar](max) NULL,
    [mail_send_from] [nvarchar](255) NULL,
    [Logging_use] [bit] NULL,
    [MaxThreadCount] [int] NULL,
    [FromEmail] [nvarchar](255) NULL,
    [TimerPrompt] [int] NULL,
    CONSTRAINT [PK_MailService_settings] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MailService_smtp]', N'U') IS NOT NULL DROP TABLE [dbo].[MailService_smtp];
CREATE TABLE [dbo].[MailService_smtp] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Name] [nvarchar](255) NULL,
    [Port] [int] NULL,
    [Timeout] [int] NULL,
    [Pipelining] [bit] NULL,
    [AuthMethods_index] [int] NULL,
    [AuthOptions_index] [int] NULL,
    [AccountName] [nvarchar](255) NULL,
    [Password] [nvarchar](255) NULL,
    [SslMode_index] [int] NULL,
    [SslProtocol_index] [int] NULL,
    [Priority] [int] NULL,
    [AllowRefusedRecipients] [bit] NULL,
    [IgnoreLoginFailure] [bit] NULL,
    [DisableChunking] [bit] NULL,
    [AuthPopBeforeSmtp] [bit] NULL,
    [MaxConnectionCount] [int] NULL,
    [MaxSendPerSessionCount] [int] NULL,
    [PauseInterval] [int] NULL,
    CONSTRAINT [PK_MailService_smtp] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MailServiceAttachedFiles]', N'U') IS NOT NULL DROP TABLE [dbo].[MailServiceAttachedFiles];
CREATE TABLE [dbo].[MailServiceAttachedFiles] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [IdFormular] [varchar](255) NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_MailServiceAttachedFiles] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[MailServiceFormular]', N'U') IS NOT NULL DROP TABLE [dbo].[MailServiceFormular];
CREATE TABLE [dbo].[MailServiceFormular] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [FormularId] [int] NULL,
    CONSTRAINT [PK_MailServiceFormular] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Marked_Config]', N'U') IS NOT NULL DROP TABLE [dbo].[Marked_Config];
CREATE TABLE [dbo].[Marked_Config] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ReceiveFile] [varchar](max) NULL,
    [MoveFile] [varchar](max) NULL,
    [PickFile] [varchar](max) NULL,
    [InventoryFile] [varchar](max) NULL,
    CONSTRAINT [PK_Marked_Config] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Medarbejder]', N'U') IS NOT NULL DROP TABLE [dbo].[Medarbejder];
CREATE TABLE [dbo].[Medarbejder] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Username] [varchar](50) NULL,
    [Password] [varchar](10) NULL,
    [Name] [varchar](40) NULL,
    [IsActive] [bit] NULL,
    [LastLogin] [datetime] NULL,
    [Product_no] [varchar](20) NULL,
    [Sales_Price] [decimal](18,2) NULL,
    [Cost_Price] [decimal](18,2) NULL,
    [Mon_Start] [datetime] NULL,
    [Mon_End] [datetime] NULL,
    [Tue_Start] [datetime] NULL,
    [Tue_End] [datetime] NULL,
    [Wed_Start] [datetime] NULL,
    [Wed_End] [datetime] NULL,
    [Thu_Start] [datetime] NULL,
    [Thu_End] [datetime] NULL,
    [Fri_Start] [datetime] NULL,
    [Fri_End] [datetime] NULL,
    [Sat_Start] [datetime] NULL,
    [Sat_End] [datetime] NULL,
    [Sun_Start] [datetime] NULL,
    [Sun_End] [datetime] NULL,
    [IsPosUser] [bit] NULL,
    [PosUserId] [int] NULL,
    [PosUserName] [varchar](50) NULL,
    [user_id] [int] NULL,
    [Initials] [varchar](3) NULL,
    [mobil_id] [nvarchar](50) NULL,
    [email] [nvarchar](100) NULL,
    [mobile] [nvarchar](20) NULL,
    [show_on_mobilapp] [int] NULL,
    [last_name] [nvarchar](40) NULL,
    [color] [int] NULL,
    [Product_no_appendix] [varchar](20) NULL,
    [settings] [nvarchar](max) NULL,
    [department] [int] NULL,
    [Lokation] [varchar](10) NULL,
    [Dim] [varchar](10) NULL,
    [Type] [nvarchar](255) NULL,
    [ShowOnWorkorder] [bit] NULL,
    [ShowOnCalendar] [bit] NULL,
    [first_name] [nvarchar](255) NULL,
    [clocking_id] [nvarchar](255) NULL,
    [group_id] [int] NULL,
    [employee_photo] [varbinary](max) NULL,
    [wo_responsible_notify] [bit] NULL,
    CONSTRAINT [PK_Medarbejder] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Medarbejderpris]', N'U') IS NOT NULL DROP TABLE [dbo].[Medarbejderpris];
CREATE TABLE [dbo].[Medarbejderpris] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Med_Id] [int] NULL,
    CONSTRAINT [PK_Medarbejderpris] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MedarbInternType]', N'U') IS NOT NULL DROP TABLE [dbo].[MedarbInternType];
CREATE TABLE [dbo].[MedarbInternType] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [TypeText] [nvarchar](max) NULL,
    [IsActiv] [bit] NULL,
    [color] [int] NULL,
    CONSTRAINT [PK_MedarbInternType] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[MedarbKladde]', N'U') IS NOT NULL DROP TABLE [dbo].[MedarbKladde];
CREATE TABLE [dbo].[MedarbKladde] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [KladdeNavn] [nvarchar](255) NULL,
    [UserName] [varchar](255) NULL,
    [InUse] [bit] NULL,
    [MedarbejderId] [int] NULL,
    [LastBookedDate] [datetime] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [ShowBooked] [bit] NULL,
    [is_active] [bit] NULL,
    [separate_textline] [bit] NULL,
    CONSTRAINT [PK_MedarbKladde] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[MedarbTimeEntryTypes]', N'U') IS NOT NULL DROP TABLE [dbo].[MedarbTimeEntryTypes];
CREATE TABLE [dbo].[MedarbTimeEntryTypes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NOT NULL DEFAULT 0,
    [employee_id] [int] NOT NULL DEFAULT 0,
    [time_entry_types_id] [int] NOT NULL DEFAULT 0,
    [product_no] [nvarchar](255) NULL,
    [line_text] [nvarchar](max) NULL,
    [list_price] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [sale_price] [decimal](18,5) NULL,
    [is_default] [bit] NULL,
    CONSTRAINT [PK_MedarbTimeEntryTypes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[MEDLEM]', N'U') IS NOT NULL DROP TABLE [dbo].[MEDLEM];
CREATE TABLE [dbo].[MEDLEM] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [MedlemsNr] [varchar](255) NULL,
    [Navn] [varchar](255) NULL,
    [Spærret] [bit] NULL,
    [Medlemstype] [int] NULL,
    [CprNr] [varchar](255) NULL,
    [Indmeldt] [varchar](255) NULL,
    [Udmeldt] [varchar](255) NULL,
    CONSTRAINT [PK_MEDLEM] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Medpost]', N'U') IS NOT NULL DROP TABLE [dbo].[Medpost];
CREATE TABLE [dbo].[Medpost] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [varchar](max) NULL,
    [KontoNr] [varchar](255) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [MomsbelobRV] [decimal](18,2) NULL,
    [Valuta] [varchar](255) NULL,
    [BelobVAL] [decimal](18,2) NULL,
    [MomsbelobVAL] [decimal](18,2) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Dim] [varchar](255) NULL,
    [BilagsType] [varchar](255) NULL,
    [UdligningsID] [int] NULL,
    [Closed] [bit] NULL,
    CONSTRAINT [PK_Medpost] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mobile_locked]', N'U') IS NOT NULL DROP TABLE [dbo].[mobile_locked];
CREATE TABLE [dbo].[mobile_locked] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [wo_hvd_id] [int] NULL,
    CONSTRAINT [PK_mobile_locked] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Module_Groups]', N'U') IS NOT NULL DROP TABLE [dbo].[Module_Groups];
CREATE TABLE [dbo].[Module_Groups] (
    [Module_id] [int] NOT NULL,
    [Module_Grp_id] [int] NOT NULL,
    [Modulegroup] [nvarchar](255) NULL,
    [ImageIndex] [int] NOT NULL DEFAULT 0,
    [SelectedImageIndex] [int] NOT NULL DEFAULT 0,
    [Mainmodule] [int] NOT NULL DEFAULT 0,
    [System] [bit] NULL,
    CONSTRAINT [PK_Module_Groups] PRIMARY KEY ([Module_id], [Module_Grp_id])
);
GO

IF OBJECT_ID(N'[dbo].[Module_Items]', N'U') IS NOT NULL DROP TABLE [dbo].[Module_Items];
CREATE TABLE [dbo].[Module_Items] (
    [Module_Id] [int] NOT NULL,
    [ModuleGroup_Id] [int] NOT NULL,
    [ModuleItem_Id] [int] NOT NULL,
    [ItemName] [nvarchar](255) NULL,
    [ItemNameInCode] [nvarchar](255) NULL,
    [ImageIndex] [int] NOT NULL DEFAULT 0,
    [SelectedImageIndex] [int] NOT NULL DEFAULT 0,
    [MainModule] [int] NOT NULL DEFAULT 0,
    [ModulePosition] [int] NOT NULL DEFAULT 0,
    [System] [bit] NOT NULL DEFAULT 0,
    [RunActionName] [nvarchar](255) NULL,
    [RunAction] [bit] NOT NULL DEFAULT 0,
    [LKey] [nvarchar](255) NULL,
    CONSTRAINT [PK_Module_Items] PRIMARY KEY ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id])
);
GO

IF OBJECT_ID(N'[dbo].[Modules]', N'U') IS NOT NULL DROP TABLE [dbo].[Modules];
CREATE TABLE [dbo].[Modules] (
    [Module_Id] [int] NOT NULL,
    [Module_Caption] [nvarchar](255) NULL,
    [Module_Key] [nvarchar](255) NULL,
    [Module_ToolTip] [nvarchar](255) NULL,
    [Module_Visible] [bit] NOT NULL DEFAULT 0,
    [Module_expanded] [bit] NOT NULL DEFAULT 0,
    [Module_License] [nvarchar](255) NULL,
    [Lkey] [nvarchar](255) NULL,
    CONSTRAINT [PK_Modules] PRIMARY KEY ([Module_Id])
);
GO

IF OBJECT_ID(N'[dbo].[MOMSKTI]', N'U') IS NOT NULL DROP TABLE [dbo].[MOMSKTI];
CREATE TABLE [dbo].[MOMSKTI] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Valuta] [varchar](255) NULL,
    [Nr] [int] NULL,
    [MomsPct] [decimal](18,5) NULL,
    CONSTRAINT [PK_MOMSKTI] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mps_line]', N'U') IS NOT NULL DROP TABLE [dbo].[mps_line];
CREATE TABLE [dbo].[mps_line] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [hvd_id] [int] NULL,
    [line_no] [int] NULL,
    [line_type] [int] NULL,
    [item_number] [nvarchar](255) NULL,
    [item_name] [nvarchar](255) NULL,
    [item_type] [int] NULL,
    [item_group] [int] NULL,
    [location_id] [int] NULL,
    [quantity] [decimal](18,5) NULL,
    [quantity_one] [decimal](18,5) NULL,
    [quantity_used] [decimal](18,5) NULL,
    [quantity_finish] [decimal](18,5) NULL,
    [quantity_done] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [Dim] [nvarchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [identification_id] [bigint] NULL,
    [trans_akt] [bigint] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [annex_no] [int] NULL,
    CONSTRAINT [PK_mps_line] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mps_line_tmp]', N'U') IS NOT NULL DROP TABLE [dbo].[mps_line_tmp];
CREATE TABLE [dbo].[mps_line_tmp] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [hvd_id] [int] NULL,
    [line_no] [int] NULL,
    [line_type] [int] NULL,
    [item_number] [nvarchar](255) NULL,
    [item_name] [nvarchar](255) NULL,
    [item_type] [int] NULL,
    [item_group] [int] NULL,
    [location_id] [int] NULL,
    [quantity] [decimal](18,5) NULL,
    [quantity_one] [decimal](18,5) NULL,
    [quantity_used] [decimal](18,5) NULL,
    [quantity_finish] [decimal](18,5) NULL,
    [quantity_done] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [Dim] [nvarchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [identification_id] [bigint] NULL,
    [trans_akt] [bigint] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [annex_no] [int] NULL,
    CONSTRAINT [PK_mps_line_tmp] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mps_sales_pick_list]', N'U') IS NOT NULL DROP TABLE [dbo].[mps_sales_pick_list];
CREATE TABLE [dbo].[mps_sales_pick_list] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [SamleVareNr] [nvarchar](255) NULL,
    [VareNr] [nvarchar](255) NULL,
    [Navn] [nvarchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [StdKost] [decimal](18,5) NULL,
    [Enhed] [nvarchar](255) NULL,
    [LinieNr] [smallint] NULL,
    [StdSalg] [decimal](18,5) NULL,
    [VareNr_org] [nvarchar](255) NULL,
    [hvd_id] [int] NULL,
    [line_id] [int] NULL,
    [settings] [nvarchar](max) NULL,
    CONSTRAINT [PK_mps_sales_pick_list] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mps_table]', N'U') IS NOT NULL DROP TABLE [dbo].[mps_table];
CREATE TABLE [dbo].[mps_table] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [annex_no] [int] NOT NULL DEFAULT 0,
    [locked] [bit] NULL,
    [locked_by] [nvarchar](255) NULL,
    [mps_date] [datetime] NOT NULL DEFAULT (getdate()),
    [mps_status] [int] NULL,
    [mps_plan_start_data] [datetime] NULL,
    [mps_desc] [nvarchar](255) NULL,
    [item_number] [nvarchar](255) NULL,
    [item_name] [nvarchar](255) NULL,
    [quantity] [decimal](18,5) NULL,
    [quantity_finish] [decimal](18,5) NULL,
    [quantity_done] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [location_id] [int] NULL,
    [Dim] [nvarchar](255) NULL,
    [department] [int] NULL,
    [hvd_id] [int] NULL,
    [hvd_id_tmp] [int] NULL,
    [created_from] [int] NULL,
    [ordre_nr] [int] NULL,
    [batch_number] [nvarchar](255) NULL,
    [identification_id] [bigint] NULL,
    [trans_akt] [bigint] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [serial_number] [nvarchar](255) NULL,
    CONSTRAINT [PK_mps_table] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[mps_table_tmp]', N'U') IS NOT NULL DROP TABLE [dbo].[mps_table_tmp];
CREATE TABLE [dbo].[mps_table_tmp] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [annex_no] [int] NOT NULL DEFAULT 0,
    [locked] [bit] NULL,
    [locked_by] [nvarchar](255) NULL,
    [mps_date] [datetime] NOT NULL DEFAULT (getdate()),
    [mps_status] [int] NULL,
    [mps_plan_start_data] [datetime] NULL,
    [mps_desc] [nvarchar](255) NULL,
    [item_number] [nvarchar](255) NULL,
    [item_name] [nvarchar](255) NULL,
    [quantity] [decimal](18,5) NULL,
    [quantity_finish] [decimal](18,5) NULL,
    [quantity_done] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [location_id] [int] NULL,
    [Dim] [nvarchar](255) NULL,
    [department] [int] NULL,
    [hvd_id] [int] NULL,
    [hvd_id_tmp] [int] NULL,
    [created_from] [int] NULL,
    [batch_number] [nvarchar](255) NULL,
    [ordre_nr] [int] NULL,
    [identification_id] [bigint] NULL,
    [trans_akt] [bigint] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [serial_number] [nvarchar](255) NULL,
    CONSTRAINT [PK_mps_table_tmp] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[NummerSerie]', N'U') IS NOT NULL DROP TABLE [dbo].[NummerSerie];
CREATE TABLE [dbo].[NummerSerie] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [SerieNavn] [nvarchar](255) NULL,
    [Bilag] [int] NULL,
    [Type] [nvarchar](255) NULL,
    [Modul] [varchar](255) NULL,
    CONSTRAINT [PK_NummerSerie] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[oio_import_settings]', N'U') IS NOT NULL DROP TABLE [dbo].[oio_import_settings];
CREATE TABLE [dbo].[oio_import_settings] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [name] [varchar](255) NULL,
    [creditor] [varchar](255) NULL,
    [product] [varchar](255) NULL,
    [format] [int] NULL,
    [path_import] [varchar](255) NULL,
    [ftp_import] [bit] NULL,
    [ParmXmlFile] [nvarchar](max) NULL,
    [ftp_protocol_type] [varchar](10) NULL,
    [ftp_address] [varchar](255) NULL,
    [ftp_folder_invoice] [varchar](255) NULL,
    [ftp_username] [varchar](255) NULL,
    [ftp_password] [varchar](255) NULL,
    [ftp_folder_order] [varchar](255) NULL,
    [path_export] [varchar](255) NULL,
    [ftp_export] [bit] NULL,
    [send_orders] [bit] NULL,
    [receive_invoices] [bit] NULL,
    [account_no] [varchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    CONSTRAINT [PK_oio_import_settings] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[oioubl]', N'U') IS NOT NULL DROP TABLE [dbo].[oioubl];
CREATE TABLE [dbo].[oioubl] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [protocol] [varchar](255) NULL,
    [Company] [int] NULL,
    [DebLen] [nvarchar](255) NULL,
    [DocLen] [nvarchar](255) NULL,
    [DocFirst] [bit] NULL,
    [EndPointID] [nvarchar](255) NULL,
    [MomsNr] [nvarchar](255) NULL,
    [Firmanavn] [nvarchar](255) NULL,
    [Gade] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [ByNavn] [nvarchar](255) NULL,
    [PostBoks] [nvarchar](255) NULL,
    [BankRegNr] [nvarchar](255) NULL,
    [BankKontoNr] [nvarchar](255) NULL,
    [FIKKreditorID] [nvarchar](255) NULL,
    [DirectDebitID] [nvarchar](255) NULL,
    [AdviseringsTekst] [nvarchar](max) NULL,
    CONSTRAINT [PK_oioubl] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[OIOUBL]', N'U') IS NOT NULL DROP TABLE [dbo].[OIOUBL];
CREATE TABLE [dbo].[OIOUBL] (
    [Company] [int] NOT NULL,
    [Protocol] [nvarchar](50) NOT NULL,
    [EndPointID] [nvarchar](255) NULL,
    [MomsNr] [nvarchar](50) NULL,
    [Firmanavn] [nvarchar](255) NULL,
    [Gade] [nvarchar](255) NULL,
    [PostNr] [nvarchar](50) NULL,
    [ByNavn] [nvarchar](255) NULL,
    [PostBoks] [nvarchar](50) NULL,
    [BankRegNr] [nvarchar](50) NULL,
    [BankKontoNr] [nvarchar](50) NULL,
    [FIKKreditorID] [nvarchar](50) NULL,
    [DirectDebitID] [nvarchar](50) NULL,
    [DocLen] [int] NULL,
    [DebLen] [int] NULL,
    [DocFirst] [bit] NULL,
    [AdviseringsTekst] [nvarchar](max) NULL,
    CONSTRAINT [PK_OIOUBL] PRIMARY KEY ([Company], [Protocol])
);
GO

IF OBJECT_ID(N'[dbo].[OPG_employee_work_hours]', N'U') IS NOT NULL DROP TABLE [dbo].[OPG_employee_work_hours];
CREATE TABLE [dbo].[OPG_employee_work_hours] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [work_order_no] [int] NULL,
    [employee_id] [int] NULL,
    [start_date] [datetime] NULL,
    [end_date] [datetime] NULL,
    [subject] [nvarchar](255) NULL,
    [description] [nvarchar](max) NULL,
    [all_day_event] [bit] NULL,
    [appointment_type] [nvarchar](255) NULL,
    [internal_type] [int] NULL,
    [locked] [bit] NULL,
    [location] [nvarchar](255) NULL,
    [internal_note] [nvarchar](max) NULL,
    [mobil_id] [nvarchar](255) NULL,
    [mobil_timereg_id] [nvarchar](255) NULL,
    CONSTRAINT [PK_OPG_employee_work_hours] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGHVD]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGHVD];
CREATE TABLE [dbo].[OPGHVD] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [Locked] [bit] NULL,
    [LockedBy] [varchar](5) NULL,
    [BilagsDato] [date] NULL,
    [ForfaldsDato] [date] NULL,
    [LeveringsDato] [date] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [int] NULL,
    [FakKundeNr] [varchar](20) NULL,
    [FakKundeNavn] [varchar](100) NULL,
    [FakKundeAtt] [varchar](100) NULL,
    [FakKundeAdr1] [varchar](100) NULL,
    [FakKundeAdr2] [varchar](100) NULL,
    [FakKundePostNr] [varchar](10) NULL,
    [FakKundeBy] [varchar](100) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [FakKundeFinansKonto] [varchar](10) NULL,
    [FakKundeDim] [varchar](10) NULL,
    [LevKundeNr] [varchar](20) NULL,
    [LevKundeNavn] [varchar](100) NULL,
    [LevKundeAtt] [varchar](100) NULL,
    [LevKundeAdr1] [varchar](100) NULL,
    [LevKundeAdr2] [varchar](100) NULL,
    [LevKundePostNr] [varchar](10) NULL,
    [LevKundeBy] [varchar](100) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [DebPrisKode] [varchar](10) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [varchar](40) NULL,
    [Levering] [varchar](60) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [varchar](5) NULL,
    [Kurs] [decimal](18,2) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,2) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,2) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [varchar](500) NULL,
    [Alfa2] [varchar](40) NULL,
    [Alfa3] [varchar](40) NULL,
    [VægtIalt] [decimal](18,2) NULL,
    [TransaktionsArt] [varchar](2) NULL,
    [TransportMåde] [varchar](2) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [varchar](10) NULL,
    [Kasse] [varchar](5) NULL,
    [PBSNr] [varchar](10) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [varchar](150) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [varchar](1) NULL,
    [FIK_ID] [varchar](30) NULL,
    [EANNr] [varchar](20) NULL,
    [EANKontakt] [varchar](100) NULL,
    [KundeReference] [varchar](50) NULL,
    [OrdreReference] [varchar](50) NULL,
    [FinansKontoNo] [varchar](50) NULL,
    [OrdreStatus] [varchar](50) NULL,
    [OpgTitle] [ntext] NULL,
    [OpgBeskrivelse] [ntext] NULL,
    [OpgLoesning] [ntext] NULL,
    [OpgInternTxt] [ntext] NULL,
    [OpgStatus] [int] NULL,
    [OpgCreatedDate] [datetime] NULL,
    [OpgPlanStartDate] [datetime] NULL,
    [OpgPlanSlutDate] [datetime] NULL,
    [OpgPlanTo] [nvarchar](200) NULL,
    [OpgCreatedBy] [varchar](50) NULL,
    [OpgAnsvarlig] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [ProjType] [int] NULL,
    [OIO_invoice] [bit] NULL,
    [print_invoice] [bit] NULL,
    [FakKundeLand] [nvarchar](200) NULL,
    [art_id] [int] NULL,
    [proj_no] [int] NULL,
    [proj_hvd_id] [int] NULL,
    [CreatedFrom] [int] NULL,
    [sync_to_mobil] [bit] NULL,
    [is_sync_to_mobil] [bit] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [Alfa4] [varchar](50) NULL,
    [Alfa5] [varchar](50) NULL,
    [is_fixed_price] [bit] NULL,
    [material_price] [decimal](18,2) NULL,
    [ydelser_price] [decimal](18,2) NULL,
    [fixed_price] [decimal](18,2) NULL,
    [excise_tax_hvd] [decimal](18,2) NULL,
    [excise_tax_hvd_RV] [decimal](18,2) NULL,
    [Dim] [varchar](10) NULL,
    [department] [int] NULL,
    [tax_code] [int] NULL,
    [LevKundeEmail] [varchar](150) NULL,
    [LevKundeTlf] [varchar](20) NULL,
    [LevKundeMobil] [varchar](20) NULL,
    [sales_person] [int] NULL,
    [SECVR] [nvarchar](255) NULL,
    [LevSECVR] [nvarchar](255) NULL,
    [LevKundeLand] [nvarchar](255) NULL,
    [delivery_id] [int] NULL,
    [UseCalcLineProfit] [bit] NULL,
    [CalcLineProfitPriceType] [nvarchar](255) NULL,
    [CalcLineProfitProduct] [decimal](18,5) NULL,
    [CalcLineProfitServices] [decimal](18,5) NULL,
    [CalcLineProfitCollection] [decimal](18,5) NULL,
    [CalcLineProfitBOM] [decimal](18,5) NULL,
    [UseCalcLineProfitProduct] [bit] NULL,
    [UseCalcLineProfitServices] [bit] NULL,
    [UseCalcLineProfitCollection] [bit] NULL,
    [UseCalcLineProfitBOM] [bit] NULL,
    [ProFormaNo] [int] NULL,
    [ProductSurchargeProduct] [nvarchar](255) NULL,
    [ProductSurchargeText] [nvarchar](max) NULL,
    [ProductSurchargePct] [decimal](18,5) NULL,
    [ServiceSurchargeProduct] [nvarchar](255) NULL,
    [ServiceSurchargeText] [nvarchar](max) NULL,
    [ServiceSurchargePct] [decimal](18,5) NULL,
    [is_critical] [bit] NULL,
    [ParentId] [int] NULL,
    [ParentNo] [int] NULL,
    [ParentHierarchy] [nvarchar](255) NULL,
    [ChildrenLevelCount] [int] NULL,
    [ChildDisplayNo] [nvarchar](255) NULL,
    [FakKundeTlf] [nvarchar](255) NULL,
    [FakKundeMobil] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [SubtotalRest] [decimal](18,2) NULL,
    [MomspligtigtRest] [decimal](18,2) NULL,
    [MomsRest] [decimal](18,5) NULL,
    [IaltRest] [decimal](18,2) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [time_entry_types_id] [int] NULL,
    [sync_to_clocking_system] [bit] NULL,
    [clocking_id] [nvarchar](255) NULL,
    [cost_price] [decimal](18,5) NULL,
    [cost_price_rest] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [list_price_rest] [decimal](18,5) NULL,
    [doc_folder_path] [nvarchar](max) NULL,
    [link_id] [uniqueidentifier] NULL,
    [hours_calculated] [decimal](18,5) NULL,
    [hours_estimated] [decimal](18,5) NULL,
    [hours_employee] [decimal](18,5) NULL,
    [hours_extra_added] [decimal](18,5) NULL,
    [second_wo_no] [nvarchar](255) NULL,
    [follow_up_date] [datetime] NULL,
    [FakKundeNr_02] [nvarchar](255) NULL,
    [is_not_detail_invoice] [bit] NULL,
    [not_detail_line_text] [nvarchar](max) NULL,
    [not_detail_line_amount] [decimal](18,2) NULL,
    [not_detail_line_date] [datetime] NULL,
    [LevKundeEANNr] [nvarchar](255) NULL,
    [Lokation] [varchar](255) NULL,
    CONSTRAINT [PK_OPGHVD] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGHVD_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGHVD_TMP];
CREATE TABLE [dbo].[OPGHVD_TMP] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [Locked] [bit] NULL,
    [LockedBy] [varchar](5) NULL,
    [BilagsDato] [date] NULL,
    [ForfaldsDato] [date] NULL,
    [LeveringsDato] [date] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [int] NULL,
    [FakKundeNr] [varchar](20) NULL,
    [FakKundeNavn] [varchar](100) NULL,
    [FakKundeAtt] [varchar](100) NULL,
    [FakKundeAdr1] [varchar](100) NULL,
    [FakKundeAdr2] [varchar](100) NULL,
    [FakKundePostNr] [varchar](10) NULL,
    [FakKundeBy] [varchar](100) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [FakKundeFinansKonto] [varchar](10) NULL,
    [FakKundeDim] [varchar](10) NULL,
    [LevKundeNr] [varchar](20) NULL,
    [LevKundeNavn] [varchar](100) NULL,
    [LevKundeAtt] [varchar](100) NULL,
    [LevKundeAdr1] [varchar](100) NULL,
    [LevKundeAdr2] [varchar](100) NULL,
    [LevKundePostNr] [varchar](10) NULL,
    [LevKundeBy] [varchar](100) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [DebPrisKode] [varchar](10) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [varchar](40) NULL,
    [Levering] [varchar](60) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [varchar](5) NULL,
    [Kurs] [decimal](18,2) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,2) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,2) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [varchar](500) NULL,
    [Alfa2] [varchar](40) NULL,
    [Alfa3] [varchar](40) NULL,
    [VægtIalt] [decimal](18,2) NULL,
    [TransaktionsArt] [varchar](2) NULL,
    [TransportMåde] [varchar](2) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [varchar](10) NULL,
    [Kasse] [varchar](5) NULL,
    [PBSNr] [varchar](10) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [varchar](150) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [varchar](1) NULL,
    [FIK_ID] [varchar](30) NULL,
    [EANNr] [varchar](20) NULL,
    [EANKontakt] [varchar](100) NULL,
    [KundeReference] [varchar](50) NULL,
    [OrdreReference] [varchar](50) NULL,
    [FinansKontoNo] [varchar](50) NULL,
    [OrdreStatus] [varchar](50) NULL,
    [OpgTitle] [ntext] NULL,
    [OpgBeskrivelse] [ntext] NULL,
    [OpgLoesning] [ntext] NULL,
    [OpgInternTxt] [ntext] NULL,
    [OpgStatus] [int] NULL,
    [OpgCreatedDate] [datetime] NULL,
    [OpgPlanStartDate] [datetime] NULL,
    [OpgPlanSlutDate] [datetime] NULL,
    [OpgPlanTo] [nvarchar](200) NULL,
    [OpgCreatedBy] [varchar](50) NULL,
    [OpgAnsvarlig] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [ProjType] [int] NULL,
    [OIO_invoice] [bit] NULL,
    [print_invoice] [bit] NULL,
    [FakKundeLand] [nvarchar](200) NULL,
    [art_id] [int] NULL,
    [proj_no] [int] NULL,
    [proj_hvd_id] [int] NULL,
    [CreatedFrom] [int] NULL,
    [sync_to_mobil] [bit] NULL,
    [is_sync_to_mobil] [bit] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [Alfa4] [varchar](50) NULL,
    [Alfa5] [varchar](50) NULL,
    [is_fixed_price] [bit] NULL,
    [material_price] [decimal](18,2) NULL,
    [ydelser_price] [decimal](18,2) NULL,
    [fixed_price] [decimal](18,2) NULL,
    [excise_tax_hvd] [decimal](18,2) NULL,
    [excise_tax_hvd_RV] [decimal](18,2) NULL,
    [Dim] [varchar](10) NULL,
    [department] [int] NULL,
    [tax_code] [int] NULL,
    [LevKundeEmail] [varchar](150) NULL,
    [LevKundeTlf] [varchar](20) NULL,
    [LevKundeMobil] [varchar](20) NULL,
    [sales_person] [int] NULL,
    [SECVR] [nvarchar](255) NULL,
    [LevSECVR] [nvarchar](255) NULL,
    [LevKundeLand] [nvarchar](255) NULL,
    [delivery_id] [int] NULL,
    [UseCalcLineProfit] [bit] NULL,
    [CalcLineProfitPriceType] [nvarchar](255) NULL,
    [CalcLineProfitProduct] [decimal](18,5) NULL,
    [CalcLineProfitServices] [decimal](18,5) NULL,
    [CalcLineProfitCollection] [decimal](18,5) NULL,
    [CalcLineProfitBOM] [decimal](18,5) NULL,
    [UseCalcLineProfitProduct] [bit] NULL,
    [UseCalcLineProfitServices] [bit] NULL,
    [UseCalcLineProfitCollection] [bit] NULL,
    [UseCalcLineProfitBOM] [bit] NULL,
    [ProFormaNo] [int] NULL,
    [ProductSurchargeProduct] [nvarchar](255) NULL,
    [ProductSurchargeText] [nvarchar](max) NULL,
    [ProductSurchargePct] [decimal](18,5) NULL,
    [ServiceSurchargeProduct] [nvarchar](255) NULL,
    [ServiceSurchargeText] [nvarchar](max) NULL,
    [ServiceSurchargePct] [decimal](18,5) NULL,
    [is_critical] [bit] NULL,
    [ParentId] [int] NULL,
    [ParentNo] [int] NULL,
    [ParentHierarchy] [nvarchar](255) NULL,
    [ChildrenLevelCount] [int] NULL,
    [ChildDisplayNo] [nvarchar](255) NULL,
    [FakKundeTlf] [nvarchar](255) NULL,
    [FakKundeMobil] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [SubtotalRest] [decimal](18,2) NULL,
    [MomspligtigtRest] [decimal](18,2) NULL,
    [MomsRest] [decimal](18,5) NULL,
    [IaltRest] [decimal](18,2) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [time_entry_types_id] [int] NULL,
    [sync_to_clocking_system] [bit] NULL,
    [clocking_id] [nvarchar](255) NULL,
    [cost_price] [decimal](18,5) NULL,
    [cost_price_rest] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [list_price_rest] [decimal](18,5) NULL,
    [doc_folder_path] [nvarchar](max) NULL,
    [link_id] [uniqueidentifier] NULL,
    [hours_calculated] [decimal](18,5) NULL,
    [hours_estimated] [decimal](18,5) NULL,
    [hours_employee] [decimal](18,5) NULL,
    [hours_extra_added] [decimal](18,5) NULL,
    [second_wo_no] [nvarchar](255) NULL,
    [follow_up_date] [datetime] NULL,
    [FakKundeNr_02] [nvarchar](255) NULL,
    [is_not_detail_invoice] [bit] NULL,
    [not_detail_line_text] [nvarchar](max) NULL,
    [not_detail_line_amount] [decimal](18,2) NULL,
    [not_detail_line_date] [datetime] NULL,
    [LevKundeEANNr] [nvarchar](255) NULL,
    [Lokation] [varchar](255) NULL,
    CONSTRAINT [PK_OPGHVD_TMP] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGInvoice]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGInvoice];
CREATE TABLE [dbo].[OPGInvoice] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [hvd_id] [int] NULL,
    [invSubtotal] [decimal](18,2) NULL,
    [invIalt] [decimal](18,2) NULL,
    [intMoms] [decimal](18,5) NULL,
    [invBilagNr] [int] NULL,
    [invDate] [datetime] NULL,
    [invForfald] [datetime] NULL,
    [invoice_type] [int] NULL,
    [invVareCost] [decimal](18,5) NULL,
    [invYdelseCost] [decimal](18,5) NULL,
    [invFinansCost] [decimal](18,5) NULL,
    [invVareSales] [decimal](18,5) NULL,
    [invYdelseSales] [decimal](18,5) NULL,
    [invFinansSales] [decimal](18,5) NULL,
    CONSTRAINT [PK_OPGInvoice] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGLIN]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGLIN];
CREATE TABLE [dbo].[OPGLIN] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [varchar](20) NULL,
    [Betegnelse] [varchar](max) NULL,
    [Antal] [decimal](18,2) NOT NULL DEFAULT 0,
    [Enhed] [varchar](50) NULL,
    [RabatPct] [decimal](18,5) NOT NULL DEFAULT 0,
    [Pris] [decimal](18,5) NOT NULL DEFAULT 0,
    [Ialt] [decimal](18,2) NOT NULL DEFAULT 0,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [VareKøbsPris] [decimal](18,5) NOT NULL DEFAULT 0,
    [VareSalgsFinansNr] [varchar](10) NULL,
    [VareForbrugFinansNr] [varchar](10) NULL,
    [LagerFinansNr] [varchar](10) NULL,
    [LeveringsDato] [date] NULL,
    [VægtPrEnhed] [decimal](18,2) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [varchar](10) NULL,
    [IntrastatLøbeNr] [decimal](18,2) NULL,
    [TransaktionsArt] [varchar](2) NULL,
    [TransportMåde] [varchar](2) NULL,
    [Lager] [varchar](10) NULL,
    [BatchNr] [varchar](10) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,2) NOT NULL DEFAULT 0,
    [Moms] [decimal](18,2) NOT NULL DEFAULT 0,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [varchar](10) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [varchar](20) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [OPG_employee_id] [int] NULL,
    [OPG_start_datetime] [datetime] NULL,
    [OPG_end_datetime] [datetime] NULL,
    [OPG_registered] [bit] NULL,
    [avance] [decimal](18,5) NOT NULL DEFAULT 0,
    [list_price] [decimal](18,5) NOT NULL DEFAULT 0,
    [art_id] [int] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [note] [nvarchar](150) NULL,
    [came_from] [nvarchar](20) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [is_sendt_to_invoice] [bit] NULL,
    [AfgiftPrEnhedRV] [decimal](18,5) NULL,
    [AfgiftPrLine] [decimal](18,2) NULL,
    [AfgiftPrLineRV] [decimal](18,2) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [time_entry_id] [int] NULL,
    [Dim] [varchar](10) NULL,
    [wo_head_id] [int] NOT NULL DEFAULT 0,
    [serial_number] [nvarchar](max) NULL,
    [batch_number] [nvarchar](50) NULL,
    [remark] [nvarchar](255) NULL,
    [PrisRV] [decimal](18,5) NOT NULL DEFAULT 0,
    [IaltRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [MomsRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [CameFromNo] [nvarchar](255) NULL,
    [calculated_work_hours_pct] [decimal](18,5) NULL,
    [line_type_more] [smallint] NULL,
    [description] [nvarchar](max) NULL,
    [product_sub_type] [int] NULL,
    [mobil_needs_upd] [bit] NULL,
    CONSTRAINT [PK_OPGLIN] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGLIN_DEL]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGLIN_DEL];
CREATE TABLE [dbo].[OPGLIN_DEL] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsType] [int] NULL,
    [BilagsNr] [int] NULL,
    [wo_head_id] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_OPGLIN_DEL] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGLIN_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGLIN_TMP];
CREATE TABLE [dbo].[OPGLIN_TMP] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [varchar](20) NULL,
    [Betegnelse] [varchar](max) NULL,
    [Antal] [decimal](18,2) NOT NULL DEFAULT 0,
    [Enhed] [varchar](50) NULL,
    [RabatPct] [decimal](18,5) NOT NULL DEFAULT 0,
    [Pris] [decimal](18,5) NOT NULL DEFAULT 0,
    [Ialt] [decimal](18,2) NOT NULL DEFAULT 0,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [VareKøbsPris] [decimal](18,5) NOT NULL DEFAULT 0,
    [VareSalgsFinansNr] [varchar](10) NULL,
    [VareForbrugFinansNr] [varchar](10) NULL,
    [LagerFinansNr] [varchar](10) NULL,
    [LeveringsDato] [date] NULL,
    [VægtPrEnhed] [decimal](18,2) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [varchar](10) NULL,
    [IntrastatLøbeNr] [decimal](18,2) NULL,
    [TransaktionsArt] [varchar](2) NULL,
    [TransportMåde] [varchar](2) NULL,
    [Lager] [varchar](10) NULL,
    [BatchNr] [varchar](10) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,2) NOT NULL DEFAULT 0,
    [Moms] [decimal](18,2) NOT NULL DEFAULT 0,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [varchar](10) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [varchar](20) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [OPG_employee_id] [int] NULL,
    [OPG_start_datetime] [datetime] NULL,
    [OPG_end_datetime] [datetime] NULL,
    [OPG_registered] [bit] NULL,
    [avance] [decimal](18,5) NOT NULL DEFAULT 0,
    [list_price] [decimal](18,5) NOT NULL DEFAULT 0,
    [art_id] [int] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [note] [nvarchar](150) NULL,
    [came_from] [nvarchar](20) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [is_sendt_to_invoice] [bit] NULL,
    [AfgiftPrEnhedRV] [decimal](18,5) NULL,
    [AfgiftPrLine] [decimal](18,2) NULL,
    [AfgiftPrLineRV] [decimal](18,2) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [time_entry_id] [int] NULL,
    [Dim] [varchar](10) NULL,
    [wo_head_id] [int] NOT NULL DEFAULT 0,
    [serial_number] [nvarchar](max) NULL,
    [batch_number] [nvarchar](50) NULL,
    [remark] [nvarchar](255) NULL,
    [PrisRV] [decimal](18,5) NOT NULL DEFAULT 0,
    [IaltRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [MomsRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [NetWeight] [decimal](18,5) NULL,
    [GrossWeight] [decimal](18,5) NULL,
    [CameFromNo] [nvarchar](255) NULL,
    [calculated_work_hours_pct] [decimal](18,5) NULL,
    [line_type_more] [smallint] NULL,
    [description] [nvarchar](max) NULL,
    [product_sub_type] [int] NULL,
    [mobil_needs_upd] [bit] NULL,
    CONSTRAINT [PK_OPGLIN_TMP] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[OPGMedarbejder]', N'U') IS NOT NULL DROP TABLE [dbo].[OPGMedarbejder];
CREATE TABLE [dbo].[OPGMedarbejder] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [OpgaveId] [int] NOT NULL DEFAULT 0,
    [MedarbejderId] [int] NOT NULL DEFAULT 0,
    [Archived] [bit] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_OPGMedarbejder] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Parameters]', N'U') IS NOT NULL DROP TABLE [dbo].[Parameters];
CREATE TABLE [dbo].[Parameters] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ParmName] [nvarchar](255) NULL,
    [ParmUserId] [int] NULL,
    [ParmIniFile] [nvarchar](max) NULL,
    [Is_template] [bit] NULL,
    [Template_name] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_Parameters] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PDFMailService]', N'U') IS NOT NULL DROP TABLE [dbo].[PDFMailService];
CREATE TABLE [dbo].[PDFMailService] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_PDFMailService] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PosBonPayData]', N'U') IS NOT NULL DROP TABLE [dbo].[PosBonPayData];
CREATE TABLE [dbo].[PosBonPayData] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [PosKartId] [nvarchar](255) NULL,
    [FromType] [int] NOT NULL DEFAULT 0,
    [FileType] [int] NOT NULL DEFAULT 0,
    [FileData] [varbinary](max) NULL,
    [FileDataText] [nvarchar](max) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_PosBonPayData] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosComplaint]', N'U') IS NOT NULL DROP TABLE [dbo].[PosComplaint];
CREATE TABLE [dbo].[PosComplaint] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ComplaintNo] [int] NULL,
    [addresse_id] [int] NULL,
    [ComplaintDate] [datetime] NULL,
    [DebitorNr] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Telefon] [nvarchar](255) NULL,
    [UserPosId] [int] NULL,
    [KasseNo] [int] NULL,
    [ComplaintVareNr] [nvarchar](255) NULL,
    [VareName] [nvarchar](255) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    CONSTRAINT [PK_PosComplaint] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PosCounted]', N'U') IS NOT NULL DROP TABLE [dbo].[PosCounted];
CREATE TABLE [dbo].[PosCounted] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [CountDate] [datetime] NOT NULL DEFAULT (getdate()),
    [KasseNo] [int] NULL,
    [UserName] [nvarchar](255) NULL,
    [UserPosId] [int] NULL,
    [StartCashBalance] [decimal](18,2) NULL,
    [CountOfDay] [decimal](18,5) NULL,
    [EndCashBalance] [decimal](18,2) NULL,
    [SaleOfDay] [decimal](18,5) NULL,
    [CardSale] [decimal](18,5) NULL,
    [CashSale] [decimal](18,5) NULL,
    [CashInBank] [decimal](18,5) NULL,
    [CashDiff] [decimal](18,5) NULL,
    [PennyDiff] [decimal](18,5) NULL,
    [CoinCount] [nvarchar](255) NULL,
    [UseFinance] [bit] NULL,
    [KasseKladdeId_tmp] [int] NULL,
    [unique_guid_tmp] [nvarchar](255) NULL,
    [CardSaleOther] [decimal](18,5) NULL,
    [CashIn] [decimal](18,5) NULL,
    [CashOut] [decimal](18,5) NULL,
    [CountFromDate] [datetime] NULL DEFAULT (getdate()),
    CONSTRAINT [PK_PosCounted] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosCustomBtn]', N'U') IS NOT NULL DROP TABLE [dbo].[PosCustomBtn];
CREATE TABLE [dbo].[PosCustomBtn] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [group_id] [int] NULL,
    [position] [int] NULL,
    [label] [nvarchar](255) NULL,
    [product] [nvarchar](255) NULL,
    [button_color] [int] NULL,
    [font_color] [int] NULL,
    [font_size] [int] NULL,
    [font_bold] [bit] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_PosCustomBtn] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PosCustomBtnGpr]', N'U') IS NOT NULL DROP TABLE [dbo].[PosCustomBtnGpr];
CREATE TABLE [dbo].[PosCustomBtnGpr] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NULL,
    [position] [int] NULL,
    [label] [nvarchar](255) NULL,
    [button_color] [int] NULL,
    [font_color] [int] NULL,
    [font_size] [int] NULL,
    [font_bold] [bit] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_PosCustomBtnGpr] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PosCustomerCommittee]', N'U') IS NOT NULL DROP TABLE [dbo].[PosCustomerCommittee];
CREATE TABLE [dbo].[PosCustomerCommittee] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BonId] [nvarchar](255) NULL,
    [CommitteeNo] [int] NULL,
    [addresse_id] [int] NULL,
    [CommitteeDate] [datetime] NULL,
    [DebitorNr] [nvarchar](255) NULL,
    [Name] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Telefon] [nvarchar](255) NULL,
    [UserPosId] [int] NULL,
    [KasseNo] [int] NULL,
    CONSTRAINT [PK_PosCustomerCommittee] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PosGiftCards]', N'U') IS NOT NULL DROP TABLE [dbo].[PosGiftCards];
CREATE TABLE [dbo].[PosGiftCards] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [GiftCardNo] [int] NULL,
    [GiftCardDate] [datetime] NULL,
    [ValidToDate] [datetime] NULL,
    [LastTransDate] [datetime] NULL,
    [StartAmount] [decimal](18,2) NULL,
    [AmountNow] [decimal](18,2) NULL,
    [UserName] [nvarchar](255) NULL,
    [UserPosId] [int] NULL,
    [KasseNo] [int] NULL,
    CONSTRAINT [PK_PosGiftCards] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosKart]', N'U') IS NOT NULL DROP TABLE [dbo].[PosKart];
CREATE TABLE [dbo].[PosKart] (
    [Id] [nvarchar](50) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BonDate] [datetime] NULL,
    [AmountTotal] [decimal](18,2) NULL,
    [AmountVat] [decimal](18,2) NULL,
    [Amount] [decimal](18,2) NULL,
    [UserName] [nvarchar](255) NULL,
    [BonNo] [int] NULL,
    [ByttePenge] [decimal](18,5) NULL,
    [PengeModtaget] [decimal](18,5) NULL,
    [PengeAfrundet] [decimal](18,5) NULL,
    [KasseNo] [int] NULL,
    [UserPosId] [int] NULL,
    [SlutRabatProcent] [decimal](18,5) NULL,
    [SlutRabatBelob] [decimal](18,2) NULL,
    [AmountTotalBeforeDiscount] [decimal](18,2) NULL,
    [BonSalesType] [int] NULL,
    [PayInOutCausesId] [int] NULL,
    [CreatedFrom] [int] NULL,
    CONSTRAINT [PK_PosKart] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosKartCommittee]', N'U') IS NOT NULL DROP TABLE [dbo].[PosKartCommittee];
CREATE TABLE [dbo].[PosKartCommittee] (
    [Id] [nvarchar](50) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BonDate] [datetime] NULL,
    [AmountTotal] [decimal](18,2) NULL,
    [AmountVat] [decimal](18,2) NULL,
    [Amount] [decimal](18,2) NULL,
    [UserName] [nvarchar](255) NULL,
    [BonNo] [int] NULL,
    [ByttePenge] [decimal](18,5) NULL,
    [PengeModtaget] [decimal](18,5) NULL,
    [PengeAfrundet] [decimal](18,5) NULL,
    [KasseNo] [int] NULL,
    [UserPosId] [int] NULL,
    [SlutRabatProcent] [decimal](18,5) NULL,
    [SlutRabatBelob] [decimal](18,2) NULL,
    [AmountTotalBeforeDiscount] [decimal](18,2) NULL,
    [BonSalesType] [int] NULL,
    [PayInOutCausesId] [int] NULL,
    [CreatedFrom] [int] NULL,
    CONSTRAINT [PK_PosKartCommittee] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosKartPark]', N'U') IS NOT NULL DROP TABLE [dbo].[PosKartPark];
CREATE TABLE [dbo].[PosKartPark] (
    [Id] [nvarchar](50) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BonDate] [datetime] NULL,
    [AmountTotal] [decimal](18,2) NULL,
    [AmountVat] [decimal](18,2) NULL,
    [Amount] [decimal](18,2) NULL,
    [UserName] [nvarchar](255) NULL,
    [BonNo] [int] NULL,
    [ByttePenge] [decimal](18,5) NULL,
    [PengeModtaget] [decimal](18,5) NULL,
    [PengeAfrundet] [decimal](18,5) NULL,
    [KasseNo] [int] NULL,
    [UserPosId] [int] NULL,
    [SlutRabatProcent] [decimal](18,5) NULL,
    [SlutRabatBelob] [decimal](18,2) NULL,
    [AmountTotalBeforeDiscount] [decimal](18,2) NULL,
    [BonSalesType] [int] NULL,
    [PayInOutCausesId] [int] NULL,
    [CreatedFrom] [int] NULL,
    CONSTRAINT [PK_PosKartPark] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosKasseKart]', N'U') IS NOT NULL DROP TABLE [dbo].[PosKasseKart];
CREATE TABLE [dbo].[PosKasseKart] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [KasseNo] [int] NOT NULL DEFAULT 0,
    [KasseTekst] [nvarchar](max) NULL,
    [Locked] [bit] NULL,
    [DebitorNo] [nvarchar](255) NULL,
    [FinansKontoBehold] [nvarchar](255) NULL,
    [FinansAfrundKonto] [nvarchar](255) NULL,
    [FinansAfrundModKonto] [nvarchar](255) NULL,
    [FinansDiffKonto] [nvarchar](255) NULL,
    [FinansDiffModKonto] [nvarchar](255) NULL,
    [NummerSerieName] [nvarchar](255) NULL,
    [DefaultBonPrinter] [nvarchar](255) NULL,
    [PosCardIntegration] [bit] NULL,
    [DKEXEDirectory] [nvarchar](255) NULL,
    [PosTerminalType] [nvarchar](255) NULL,
    [DefaultLabelPrinter] [nvarchar](255) NULL,
    [FinansBankKonto] [nvarchar](255) NULL,
    [DirectSaleF3] [bit] NULL,
    [AfterCalcSameItem] [bit] NULL,
    [UsePriceDiscount] [bit] NULL,
    [PrintBonDirect] [bit] NULL,
    [UsePriceDiscountGroupOnly] [bit] NULL,
    [UseFinance] [bit] NULL,
    [MorgenBeholdning] [decimal](18,5) NULL,
    [UseCustDisplay] [bit] NULL,
    [CustDisplayDelay] [int] NULL,
    [CustDisplayLine1] [nvarchar](255) NULL,
    [CustDisplayLine2] [nvarchar](255) NULL,
    [BookedForced] [bit] NULL,
    [ImmediatePayment] [bit] NULL,
    [FinanceProduktNo] [nvarchar](255) NULL,
    [BookJournal] [bit] NULL,
    [PrintOpenCashRegister] [bit] NULL,
    [split_card_payment] [bit] NULL,
    [paytype1_on_sale] [nvarchar](255) NULL,
    [paytype1_on_sale_txt] [nvarchar](max) NULL,
    [paytype2_on_sale] [nvarchar](255) NULL,
    [paytype2_on_sale_txt] [nvarchar](max) NULL,
    [paytype3_on_sale] [nvarchar](255) NULL,
    [paytype3_on_sale_txt] [nvarchar](max) NULL,
    [paytype4_on_sale] [nvarchar](255) NULL,
    [paytype4_on_sale_txt] [nvarchar](max) NULL,
    CONSTRAINT [PK_PosKasseKart] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosLine]', N'U') IS NOT NULL DROP TABLE [dbo].[PosLine];
CREATE TABLE [dbo].[PosLine] (
    [Id] [nvarchar](50) NOT NULL,
    [LineNumber] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [ItemNumber] [nvarchar](255) NULL,
    [ItemDesc] [nvarchar](255) NULL,
    [ItemQuantity] [decimal](18,5) NULL,
    [ItemPrice] [decimal](18,5) NULL,
    [ItemDicountProcent] [decimal](18,5) NULL,
    [ItemAmount] [decimal](18,2) NULL,
    [ItemCostPrice] [decimal](18,5) NULL,
    [ItemDicountAmount] [decimal](18,2) NULL,
    [Valuta] [nvarchar](255) NULL,
    [ValutaKurs] [decimal](18,5) NULL,
    [ItemAmountVal] [decimal](18,2) NULL,
    [CalcMoms] [bit] NULL,
    [ItemVatCode] [int] NULL,
    [DiscountGroupId] [int] NULL,
    [DiscountUsed] [bit] NULL,
    CONSTRAINT [PK_PosLine] PRIMARY KEY ([Id], [LineNumber])
);
GO

IF OBJECT_ID(N'[dbo].[PosLineCommittee]', N'U') IS NOT NULL DROP TABLE [dbo].[PosLineCommittee];
CREATE TABLE [dbo].[PosLineCommittee] (
    [Id] [nvarchar](50) NOT NULL,
    [LineNumber] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [ItemNumber] [nvarchar](255) NULL,
    [ItemDesc] [nvarchar](255) NULL,
    [ItemQuantity] [decimal](18,5) NULL,
    [ItemPrice] [decimal](18,5) NULL,
    [ItemDicountProcent] [decimal](18,5) NULL,
    [ItemAmount] [decimal](18,2) NULL,
    [ItemCostPrice] [decimal](18,5) NULL,
    [ItemDicountAmount] [decimal](18,2) NULL,
    [Valuta] [nvarchar](255) NULL,
    [ValutaKurs] [decimal](18,5) NULL,
    [ItemAmountVal] [decimal](18,2) NULL,
    [CalcMoms] [bit] NULL,
    [ItemVatCode] [int] NULL,
    [DiscountGroupId] [int] NULL,
    [DiscountUsed] [bit] NULL,
    CONSTRAINT [PK_PosLineCommittee] PRIMARY KEY ([Id], [LineNumber])
);
GO

IF OBJECT_ID(N'[dbo].[PosLinePark]', N'U') IS NOT NULL DROP TABLE [dbo].[PosLinePark];
CREATE TABLE [dbo].[PosLinePark] (
    [Id] [nvarchar](50) NOT NULL,
    [LineNumber] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [ItemNumber] [nvarchar](255) NULL,
    [ItemDesc] [nvarchar](255) NULL,
    [ItemQuantity] [decimal](18,5) NULL,
    [ItemPrice] [decimal](18,5) NULL,
    [ItemDicountProcent] [decimal](18,5) NULL,
    [ItemAmount] [decimal](18,2) NULL,
    [ItemCostPrice] [decimal](18,5) NULL,
    [ItemDicountAmount] [decimal](18,2) NULL,
    [Valuta] [nvarchar](255) NULL,
    [ValutaKurs] [decimal](18,5) NULL,
    [ItemAmountVal] [decimal](18,2) NULL,
    [CalcMoms] [bit] NULL,
    [ItemVatCode] [int] NULL,
    [DiscountGroupId] [int] NULL,
    [DiscountUsed] [bit] NULL,
    CONSTRAINT [PK_PosLinePark] PRIMARY KEY ([Id], [LineNumber])
);
GO

IF OBJECT_ID(N'[dbo].[PosLog]', N'U') IS NOT NULL DROP TABLE [dbo].[PosLog];
CREATE TABLE [dbo].[PosLog] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [KasseNo] [int] NULL,
    [UserName] [nvarchar](255) NULL,
    [LogDateTime] [datetime] NULL,
    [LogText] [nvarchar](max) NULL,
    CONSTRAINT [PK_PosLog] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosPayInOutCauses]', N'U') IS NOT NULL DROP TABLE [dbo].[PosPayInOutCauses];
CREATE TABLE [dbo].[PosPayInOutCauses] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Type] [int] NULL,
    [TypeText] [nvarchar](max) NULL,
    [TypeDesc] [nvarchar](255) NULL,
    [FinanceAcount] [nvarchar](255) NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_PosPayInOutCauses] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosPayLine]', N'U') IS NOT NULL DROP TABLE [dbo].[PosPayLine];
CREATE TABLE [dbo].[PosPayLine] (
    [Id] [nvarchar](50) NOT NULL,
    [LineNumber] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [PayType] [nvarchar](255) NULL,
    [Amount] [decimal](18,2) NULL,
    [AmountRounded] [decimal](18,2) NULL,
    [Valuta] [nvarchar](255) NULL,
    [BonId] [int] NULL,
    [ImmediateSale] [bit] NULL,
    CONSTRAINT [PK_PosPayLine] PRIMARY KEY ([Id], [LineNumber])
);
GO

IF OBJECT_ID(N'[dbo].[PosPayType]', N'U') IS NOT NULL DROP TABLE [dbo].[PosPayType];
CREATE TABLE [dbo].[PosPayType] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [PayType] [nvarchar](255) NULL,
    [FinansKonto] [nvarchar](255) NULL,
    [FinansModKonto] [nvarchar](255) NULL,
    [IsBetalingsKort] [bit] NULL,
    [IsCountType] [bit] NULL,
    [IsRoundingType] [bit] NULL,
    [IsAutomaticCard] [bit] NULL,
    [AutomaticToPayType] [nvarchar](255) NULL,
    [RoundTo] [decimal](18,5) NULL,
    [IsActive] [bit] NULL,
    [MergeType] [int] NULL,
    [cash_register] [int] NULL,
    [show_on_payment] [bit] NULL,
    CONSTRAINT [PK_PosPayType] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PosSettings]', N'U') IS NOT NULL DROP TABLE [dbo].[PosSettings];
CREATE TABLE [dbo].[PosSettings] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [PayType1OnSale] [nvarchar](255) NULL,
    [PayType2OnSale] [nvarchar](255) NULL,
    [PayType1OnSaleTxt] [nvarchar](max) NULL,
    [PayType2OnSaleTxt] [nvarchar](max) NULL,
    [BonTextDownLine1] [nvarchar](max) NULL,
    [BonTextDownLine2] [nvarchar](max) NULL,
    [BonTextDownLine3] [nvarchar](max) NULL,
    [PosCardIntegration] [bit] NULL,
    [DKEXEDirectory] [nvarchar](255) NULL,
    [AllowSalesPriceZero] [nvarchar](255) NULL,
    [ItemPriceInclVat] [bit] NULL,
    [RunPosTestEnvironment] [bit] NULL,
    [AllowEndDiscount] [bit] NULL,
    [AllowLineDiscount] [bit] NULL,
    [AllowEndDiscountWhen] [bit] NULL,
    [MaxEndDiscountProcent] [decimal](18,5) NULL,
    [MaxLineDiscountProcent] [decimal](18,5) NULL,
    [AlarmWhenLineDiscount] [bit] NULL,
    [GiftCardsNoSeries] [nvarchar](255) NULL,
    [GiftCardsItemNo] [nvarchar](255) NULL,
    [QuantityCheckOut] [bit] NULL,
    [QuantityMax] [decimal](18,5) NULL,
    [PaymentInItemNo] [nvarchar](255) NULL,
    [PaymentOutItemNo] [nvarchar](255) NULL,
    [SalesPriceCheckOut] [bit] NULL,
    [MaxSalesPrice] [decimal](18,5) NULL,
    [PayType3OnSale] [nvarchar](255) NULL,
    [PayType4OnSale] [nvarchar](255) NULL,
    [PayType3OnSaleTxt] [nvarchar](max) NULL,
    [PayType4OnSaleTxt] [nvarchar](max) NULL,
    [SecondaryCurrencyName] [nvarchar](255) NULL,
    [SecondaryCurrencyRate] [decimal](18,5) NULL,
    CONSTRAINT [PK_PosSettings] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[ProductCategories]', N'U') IS NOT NULL DROP TABLE [dbo].[ProductCategories];
CREATE TABLE [dbo].[ProductCategories] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [name] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_ProductCategories] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjArter]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjArter];
CREATE TABLE [dbo].[ProjArter] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [art_id] [int] NULL,
    [type] [varchar](255) NULL,
    [Max] [int] NULL,
    CONSTRAINT [PK_ProjArter] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjBudget]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjBudget];
CREATE TABLE [dbo].[ProjBudget] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [proj_id] [int] NULL,
    [Hvd_id] [int] NULL,
    CONSTRAINT [PK_ProjBudget] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjBudgetInvoice]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjBudgetInvoice];
CREATE TABLE [dbo].[ProjBudgetInvoice] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Hvd_id] [int] NULL,
    [product_no] [varchar](255) NULL,
    CONSTRAINT [PK_ProjBudgetInvoice] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjHVD]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjHVD];
CREATE TABLE [dbo].[ProjHVD] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ProjNr] [varchar](255) NULL,
    [BilagsType] [int] NULL,
    [ProjPlanStartDate] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [varchar](255) NULL,
    [FakKundeAtt] [varchar](255) NULL,
    [FakKundeAdr1] [varchar](255) NULL,
    [FakKundeAdr2] [varchar](255) NULL,
    [FakKundePostNr] [varchar](255) NULL,
    [FakKundeBy] [varchar](255) NULL,
    [FakKundeLand] [varchar](255) NULL,
    [FakKundeGruppe] [varchar](255) NULL,
    [FakKundeFinansKonto] [varchar](255) NULL,
    [FakKundeDim] [varchar](255) NULL,
    [LevKundeNr] [varchar](255) NULL,
    [LevKundeNavn] [varchar](255) NULL,
    [LevKundeAtt] [varchar](255) NULL,
    [LevKundeAdr1] [varchar](255) NULL,
    [LevKundeAdr2] [varchar](255) NULL,
    [LevKundePostNr] [varchar](255) NULL,
    [LevKundeBy] [varchar](255) NULL,
    [LevKundeGruppe] [varchar](255) NULL,
    [Navn] [nvarchar](255) NULL,
    [Kontakt] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Land] [nvarchar](255) NULL,
    [Gruppe] [nvarchar](255) NULL,
    CONSTRAINT [PK_ProjHVD] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjHVD_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjHVD_TMP];
CREATE TABLE [dbo].[ProjHVD_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ProjNr] [varchar](255) NULL,
    [BilagsType] [int] NULL,
    [ProjPlanStartDate] [datetime] NULL,
    [BilagsNr] [int] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [varchar](255) NULL,
    [FakKundeAtt] [varchar](255) NULL,
    [FakKundeAdr1] [varchar](255) NULL,
    [FakKundeAdr2] [varchar](255) NULL,
    [FakKundePostNr] [varchar](255) NULL,
    [FakKundeBy] [varchar](255) NULL,
    [FakKundeLand] [varchar](255) NULL,
    [FakKundeGruppe] [varchar](255) NULL,
    [FakKundeFinansKonto] [varchar](255) NULL,
    [FakKundeDim] [varchar](255) NULL,
    [LevKundeNr] [varchar](255) NULL,
    [LevKundeNavn] [varchar](255) NULL,
    [LevKundeAtt] [varchar](255) NULL,
    [LevKundeAdr1] [varchar](255) NULL,
    [LevKundeAdr2] [varchar](255) NULL,
    [LevKundePostNr] [varchar](255) NULL,
    [LevKundeBy] [varchar](255) NULL,
    [LevKundeGruppe] [varchar](255) NULL,
    [Navn] [nvarchar](255) NULL,
    [Kontakt] [nvarchar](255) NULL,
    [Adresse1] [nvarchar](255) NULL,
    [Adresse2] [nvarchar](255) NULL,
    [PostNr] [nvarchar](255) NULL,
    [Bynavn] [nvarchar](255) NULL,
    [Land] [nvarchar](255) NULL,
    [Gruppe] [nvarchar](255) NULL,
    CONSTRAINT [PK_ProjHVD_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjInvoice]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjInvoice];
CREATE TABLE [dbo].[ProjInvoice] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Hvd_id] [int] NULL,
    [invDate] [datetime] NULL,
    CONSTRAINT [PK_ProjInvoice] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjLIN]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjLIN];
CREATE TABLE [dbo].[ProjLIN] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [LinieNr] [int] NULL,
    [BilagsType] [int] NULL,
    [HovedVareNr] [varchar](255) NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ProjLIN] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PROJLIN_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[PROJLIN_TMP];
CREATE TABLE [dbo].[PROJLIN_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [BilagsNr] [int] NULL,
    [LinieNr] [int] NULL,
    [BilagsType] [int] NULL,
    [Hvd_id] [int] NULL,
    [Moms] [decimal](18,2) NULL,
    [VareNr] [varchar](255) NULL,
    [HovedVareNr] [varchar](255) NULL,
    [Lnr] [smallint] NULL,
    [Total] [nvarchar](255) NULL,
    CONSTRAINT [PK_PROJLIN_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PROJMedarbejder]', N'U') IS NOT NULL DROP TABLE [dbo].[PROJMedarbejder];
CREATE TABLE [dbo].[PROJMedarbejder] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ProjId] [int] NULL,
    [MedarbejderId] [int] NULL,
    CONSTRAINT [PK_PROJMedarbejder] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ProjTaskTypes]', N'U') IS NOT NULL DROP TABLE [dbo].[ProjTaskTypes];
CREATE TABLE [dbo].[ProjTaskTypes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [type_id] [int] NOT NULL DEFAULT 0,
    [name] [nvarchar](50) NULL,
    [type] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [department] [int] NULL,
    [doc_type_with_end_invoice] [nvarchar](max) NULL,
    CONSTRAINT [PK_ProjTaskTypes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchLine]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchLine];
CREATE TABLE [dbo].[PurchLine] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Hvd_id] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [nvarchar](255) NULL,
    [Betegnelse] [nvarchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [Enhed] [nvarchar](255) NULL,
    [RabatPct] [decimal](18,5) NULL,
    [Pris] [decimal](18,5) NULL,
    [Ialt] [decimal](18,2) NULL,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [ItemPrics] [decimal](18,5) NULL,
    [VareSalgsFinansNr] [nvarchar](255) NULL,
    [VareForbrugFinansNr] [nvarchar](255) NULL,
    [LagerFinansNr] [nvarchar](255) NULL,
    [LeveringsDato] [datetime] NULL,
    [WeightPrEnhed] [decimal](18,5) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [nvarchar](255) NULL,
    [IntrastatNr] [decimal](18,5) NULL,
    [TransaktionsArt] [nvarchar](255) NULL,
    [TransportMaade] [nvarchar](255) NULL,
    [Lager] [nvarchar](255) NULL,
    [BatchNr] [nvarchar](255) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [nvarchar](255) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [nvarchar](255) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [FakAntal] [decimal](18,5) NULL,
    [FlgseddelAntal] [decimal](18,5) NULL,
    [LevAntal_tmp] [decimal](18,5) NULL,
    [Avance] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [art_id] [int] NULL,
    [TransAkt] [bigint] NULL,
    [Employee_id] [int] NULL,
    [Proj_hvd_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [arbj_proj_type] [smallint] NULL,
    [sales_price] [decimal](18,5) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [Dim] [nvarchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [tax_code] [int] NULL,
    [note] [nvarchar](max) NULL,
    [supplier_no1] [nvarchar](255) NULL,
    [remark] [nvarchar](255) NULL,
    [mobil_id] [varchar](255) NULL,
    CONSTRAINT [PK_PurchLine] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchLine_batch_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchLine_batch_TMP];
CREATE TABLE [dbo].[PurchLine_batch_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [purch_line_id] [int] NULL,
    [batch_no] [varchar](255) NULL,
    [purch_table_id] [int] NULL,
    CONSTRAINT [PK_PurchLine_batch_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchLine_serie_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchLine_serie_TMP];
CREATE TABLE [dbo].[PurchLine_serie_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [purch_line_id] [int] NULL,
    [serie_no] [varchar](255) NULL,
    [purch_table_id] [int] NULL,
    CONSTRAINT [PK_PurchLine_serie_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchLine_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchLine_TMP];
CREATE TABLE [dbo].[PurchLine_TMP] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [Hvd_id] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [LinieNr] [smallint] NOT NULL DEFAULT 0,
    [LinieType] [smallint] NULL,
    [VareNr] [nvarchar](255) NULL,
    [Betegnelse] [nvarchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [Enhed] [nvarchar](255) NULL,
    [RabatPct] [decimal](18,5) NULL,
    [Pris] [decimal](18,5) NULL,
    [Ialt] [decimal](18,2) NULL,
    [VareMomsKode] [int] NULL,
    [VareGruppe] [int] NULL,
    [ItemPrics] [decimal](18,5) NULL,
    [VareSalgsFinansNr] [nvarchar](255) NULL,
    [VareForbrugFinansNr] [nvarchar](255) NULL,
    [LagerFinansNr] [nvarchar](255) NULL,
    [LeveringsDato] [datetime] NULL,
    [WeightPrEnhed] [decimal](18,5) NULL,
    [LagerKode] [int] NULL,
    [Lokation] [nvarchar](255) NULL,
    [IntrastatNr] [decimal](18,5) NULL,
    [TransaktionsArt] [nvarchar](255) NULL,
    [TransportMaade] [nvarchar](255) NULL,
    [Lager] [nvarchar](255) NULL,
    [BatchNr] [nvarchar](255) NULL,
    [SnBnKode] [smallint] NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [AfgiftPrEnhed] [decimal](18,5) NULL,
    [EkspNr] [nvarchar](255) NULL,
    [StrTab] [smallint] NULL,
    [StrKod] [smallint] NULL,
    [Varetype] [smallint] NULL,
    [HovedVareNr] [nvarchar](255) NULL,
    [OrdreAntal] [decimal](18,5) NULL,
    [LevAntal] [decimal](18,5) NULL,
    [RestAntal] [decimal](18,5) NULL,
    [InColli] [bit] NULL,
    [FakAntal] [decimal](18,5) NULL,
    [FlgseddelAntal] [decimal](18,5) NULL,
    [LevAntal_tmp] [decimal](18,5) NULL,
    [Avance] [decimal](18,5) NULL,
    [list_price] [decimal](18,5) NULL,
    [art_id] [int] NULL,
    [TransAkt] [bigint] NULL,
    [Employee_id] [int] NULL,
    [Proj_hvd_id] [int] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [arbj_proj_type] [smallint] NULL,
    [sales_price] [decimal](18,5) NULL,
    [identification_id] [bigint] NULL,
    [line_action] [int] NULL,
    [Dim] [nvarchar](255) NULL,
    [serial_number] [nvarchar](255) NULL,
    [batch_number] [nvarchar](255) NULL,
    [tax_code] [int] NULL,
    [note] [nvarchar](max) NULL,
    [supplier_no1] [nvarchar](255) NULL,
    [remark] [nvarchar](255) NULL,
    [mobil_id] [varchar](255) NULL,
    CONSTRAINT [PK_PurchLine_TMP] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchTable]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchTable];
CREATE TABLE [dbo].[PurchTable] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [Locked] [bit] NULL,
    [LockedBy] [nvarchar](255) NULL,
    [BilagsDato] [datetime] NULL,
    [ForfaldsDato] [datetime] NULL,
    [LeveringsDato] [datetime] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [int] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [nvarchar](255) NULL,
    [FakKundeAtt] [nvarchar](255) NULL,
    [FakKundeAdr1] [nvarchar](255) NULL,
    [FakKundeAdr2] [nvarchar](255) NULL,
    [FakKundePostNr] [nvarchar](255) NULL,
    [FakKundeBy] [nvarchar](255) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [KreditorFinansKonto] [nvarchar](255) NULL,
    [FakKundeDim] [nvarchar](255) NULL,
    [LevKundeNr] [nvarchar](255) NULL,
    [LevKundeNavn] [nvarchar](255) NULL,
    [LevKundeAtt] [nvarchar](255) NULL,
    [LevKundeAdr1] [nvarchar](255) NULL,
    [LevKundeAdr2] [nvarchar](255) NULL,
    [LevKundePostNr] [nvarchar](255) NULL,
    [LevKundeBy] [nvarchar](255) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [KrePrisKode] [nvarchar](255) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [nvarchar](max) NULL,
    [Levering] [nvarchar](255) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,5) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [nvarchar](255) NULL,
    [Alfa2] [nvarchar](255) NULL,
    [Alfa3] [nvarchar](255) NULL,
    [Weight] [decimal](18,5) NULL,
    [TransaktionsArt] [nvarchar](255) NULL,
    [TransportMaade] [nvarchar](255) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [nvarchar](255) NULL,
    [Kasse] [nvarchar](255) NULL,
    [PBSNr] [nvarchar](255) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [nvarchar](255) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [nvarchar](255) NULL,
    [FIK_ID] [nvarchar](255) NULL,
    [EANNr] [nvarchar](255) NULL,
    [EANKontakt] [nvarchar](255) NULL,
    [KreBilagsNr] [nvarchar](255) NULL,
    [FakKundeLand] [nvarchar](255) NULL,
    [CreatedFrom] [int] NULL,
    [Tmp_id] [int] NULL,
    [BankOcrLinje] [bit] NULL,
    [BankOcrArtId] [int] NULL,
    [BankCreditorNoOCR] [nvarchar](255) NULL,
    [BankRegNr] [nvarchar](255) NULL,
    [BankKontoNr] [nvarchar](255) NULL,
    [BankIBAN] [nvarchar](255) NULL,
    [BankSWITFT] [nvarchar](255) NULL,
    [IsPrinted] [bit] NULL,
    [OrdreReference] [nvarchar](255) NULL,
    [KundeReference] [nvarchar](255) NULL,
    [OrdreStatus] [nvarchar](255) NULL,
    [OrdreStatus_id] [int] NULL,
    [FinansKontoNo] [nvarchar](255) NULL,
    [TransAkt] [bigint] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [BankNavn] [nvarchar](255) NULL,
    [added_from] [int] NULL,
    [RoundingAmount] [decimal](18,2) NULL,
    [order_processing] [int] NULL,
    [order_sent] [bit] NULL,
    [invoice_received] [bit] NULL,
    [Dim] [nvarchar](255) NULL,
    [requisition_number] [nvarchar](255) NULL,
    [use_total_check] [bit] NULL,
    [total_check_value] [decimal](18,2) NULL,
    [ship_to_id] [int] NULL,
    [tax_code] [int] NULL,
    [scan_id] [nvarchar](255) NULL,
    [email_p_request] [nvarchar](255) NULL,
    [email_p_requisition] [nvarchar](255) NULL,
    [email_p_delivery_note] [nvarchar](max) NULL,
    [Alfa4] [nvarchar](255) NULL,
    [Alfa5] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [mobil_id] [varchar](255) NULL,
    CONSTRAINT [PK_PurchTable] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[PurchTable_TMP]', N'U') IS NOT NULL DROP TABLE [dbo].[PurchTable_TMP];
CREATE TABLE [dbo].[PurchTable_TMP] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [BilagsType] [int] NOT NULL DEFAULT 0,
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [Locked] [bit] NULL,
    [LockedBy] [nvarchar](255) NULL,
    [BilagsDato] [datetime] NULL,
    [ForfaldsDato] [datetime] NULL,
    [LeveringsDato] [datetime] NULL,
    [MomsKode] [int] NULL,
    [StdMomsKtoNr] [int] NULL,
    [FakKundeNr] [varchar](255) NULL,
    [FakKundeNavn] [nvarchar](255) NULL,
    [FakKundeAtt] [nvarchar](255) NULL,
    [FakKundeAdr1] [nvarchar](255) NULL,
    [FakKundeAdr2] [nvarchar](255) NULL,
    [FakKundePostNr] [nvarchar](255) NULL,
    [FakKundeBy] [nvarchar](255) NULL,
    [FakKundeGruppe] [smallint] NULL,
    [KreditorFinansKonto] [nvarchar](255) NULL,
    [FakKundeDim] [nvarchar](255) NULL,
    [LevKundeNr] [nvarchar](255) NULL,
    [LevKundeNavn] [nvarchar](255) NULL,
    [LevKundeAtt] [nvarchar](255) NULL,
    [LevKundeAdr1] [nvarchar](255) NULL,
    [LevKundeAdr2] [nvarchar](255) NULL,
    [LevKundePostNr] [nvarchar](255) NULL,
    [LevKundeBy] [nvarchar](255) NULL,
    [LevKundeGruppe] [smallint] NULL,
    [KrePrisKode] [nvarchar](255) NULL,
    [BetalBetNr] [smallint] NULL,
    [BetalBetTxt] [nvarchar](max) NULL,
    [Levering] [nvarchar](255) NULL,
    [OrdreNr] [int] NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Subtotal] [decimal](18,2) NULL,
    [BundRabatPct] [decimal](18,5) NULL,
    [Fragt] [decimal](18,2) NULL,
    [Momspligtigt] [decimal](18,2) NULL,
    [MomsPct] [decimal](18,5) NULL,
    [Moms] [decimal](18,2) NULL,
    [Ialt] [decimal](18,2) NULL,
    [Alfa1] [nvarchar](255) NULL,
    [Alfa2] [nvarchar](255) NULL,
    [Alfa3] [nvarchar](255) NULL,
    [Weight] [decimal](18,5) NULL,
    [TransaktionsArt] [nvarchar](255) NULL,
    [TransportMaade] [nvarchar](255) NULL,
    [ProjNr] [int] NULL,
    [KontantRabat] [decimal](18,2) NULL,
    [EkspNr] [nvarchar](255) NULL,
    [Kasse] [nvarchar](255) NULL,
    [PBSNr] [nvarchar](255) NULL,
    [EDato] [datetime] NULL,
    [PDFviaEmail] [bit] NULL,
    [PDFEmail] [nvarchar](255) NULL,
    [ReportFile_Id] [int] NULL,
    [Betalingskontrol] [nvarchar](255) NULL,
    [FIK_ID] [varchar](255) NULL,
    [EANNr] [nvarchar](255) NULL,
    [EANKontakt] [nvarchar](255) NULL,
    [KreBilagsNr] [nvarchar](255) NULL,
    [FakKundeLand] [nvarchar](255) NULL,
    [CreatedFrom] [int] NULL,
    [Tmp_id] [int] NULL,
    [BankOcrLinje] [bit] NULL,
    [BankOcrArtId] [int] NULL,
    [BankCreditorNoOCR] [nvarchar](255) NULL,
    [BankRegNr] [nvarchar](255) NULL,
    [BankKontoNr] [nvarchar](255) NULL,
    [BankIBAN] [nvarchar](255) NULL,
    [BankSWITFT] [nvarchar](255) NULL,
    [IsPrinted] [bit] NULL,
    [OrdreReference] [nvarchar](255) NULL,
    [KundeReference] [nvarchar](255) NULL,
    [OrdreStatus] [nvarchar](255) NULL,
    [OrdreStatus_id] [int] NULL,
    [FinansKontoNo] [nvarchar](255) NULL,
    [TransAkt] [bigint] NULL,
    [unique_guid] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [BankNavn] [nvarchar](255) NULL,
    [added_from] [int] NULL,
    [RoundingAmount] [decimal](18,2) NULL,
    [order_processing] [int] NULL,
    [order_sent] [bit] NULL,
    [invoice_received] [bit] NULL,
    [Dim] [nvarchar](255) NULL,
    [requisition_number] [nvarchar](255) NULL,
    [use_total_check] [bit] NULL,
    [total_check_value] [decimal](18,2) NULL,
    [ship_to_id] [int] NULL,
    [tax_code] [int] NULL,
    [scan_id] [nvarchar](255) NULL,
    [email_p_request] [nvarchar](255) NULL,
    [email_p_requisition] [nvarchar](255) NULL,
    [email_p_delivery_note] [nvarchar](max) NULL,
    [Alfa4] [nvarchar](255) NULL,
    [Alfa5] [nvarchar](255) NULL,
    [AutoBookSettings] [nvarchar](max) NULL,
    [BookingInProgress] [bit] NULL,
    [BookedDate] [datetime] NULL,
    [mobil_id] [varchar](255) NULL,
    CONSTRAINT [PK_PurchTable_TMP] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Rapporter]', N'U') IS NOT NULL DROP TABLE [dbo].[Rapporter];
CREATE TABLE [dbo].[Rapporter] (
    [Report_id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [ReportType] [int] NULL,
    [ReportGroup] [int] NULL,
    [DocumentType] [int] NULL,
    [ReportName] [nvarchar](255) NULL,
    [NumCopies] [int] NULL,
    [AllowEdit] [bit] NULL,
    [FileInUse] [int] NULL,
    [RaportNameShow] [nvarchar](255) NULL,
    [RaportDefaultPrinter] [nvarchar](255) NULL,
    [UseOnListe] [bit] NULL,
    [OtherLayoutToPDF] [bit] NOT NULL DEFAULT 0,
    [UseWindowsDefault] [bit] NULL,
    [Systemstype] [int] NULL,
    CONSTRAINT [PK_Rapporter] PRIMARY KEY ([Report_id])
);
GO

IF OBJECT_ID(N'[dbo].[ReportFiles]', N'U') IS NOT NULL DROP TABLE [dbo].[ReportFiles];
CREATE TABLE [dbo].[ReportFiles] (
    [ReportFile_Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [GroupName] [nvarchar](50) NULL,
    [FileName] [nvarchar](50) NULL,
    [FileData] [varbinary](max) NULL,
    [CopyOf_id] [int] NULL,
    [CreatedDate] [datetime] NULL,
    [sent_to] [nvarchar](100) NULL,
    [is_sent] [bit] NULL,
    [from_id] [int] NULL,
    [from_id_tablename] [nvarchar](50) NULL,
    [mailform_id] [int] NULL,
    [c_by] [int] NULL,
    CONSTRAINT [PK_ReportFiles] PRIMARY KEY ([ReportFile_Id])
);
GO

IF OBJECT_ID(N'[dbo].[Reports]', N'U') IS NOT NULL DROP TABLE [dbo].[Reports];
CREATE TABLE [dbo].[Reports] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Reportname] [varchar](255) NULL,
    [ReportType] [varchar](255) NULL,
    [Reportcontent] [text] NULL,
    CONSTRAINT [PK_Reports] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[s_Attributes]', N'U') IS NOT NULL DROP TABLE [dbo].[s_Attributes];
CREATE TABLE [dbo].[s_Attributes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [s_Attribute_Value] [decimal](18,5) NULL,
    [s_Attribute_ID] [int] NULL,
    CONSTRAINT [PK_s_Attributes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[s_Attributes_x_Groups]', N'U') IS NOT NULL DROP TABLE [dbo].[s_Attributes_x_Groups];
CREATE TABLE [dbo].[s_Attributes_x_Groups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [s_AttributeCategory_ID] [int] NULL,
    [s_Attribute_ID] [int] NULL,
    CONSTRAINT [PK_s_Attributes_x_Groups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[s_Products]', N'U') IS NOT NULL DROP TABLE [dbo].[s_Products];
CREATE TABLE [dbo].[s_Products] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_s_Products] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[s_Products_x_Attributes]', N'U') IS NOT NULL DROP TABLE [dbo].[s_Products_x_Attributes];
CREATE TABLE [dbo].[s_Products_x_Attributes] (
    [s_Products_x_Attributes_ID] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [s_Product_ID] [int] NULL,
    [s_Attribute_ID] [int] NULL,
    CONSTRAINT [PK_s_Products_x_Attributes] PRIMARY KEY ([s_Products_x_Attributes_ID])
);
GO

IF OBJECT_ID(N'[dbo].[ServiceKartotek]', N'U') IS NOT NULL DROP TABLE [dbo].[ServiceKartotek];
CREATE TABLE [dbo].[ServiceKartotek] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [ServiceNo] [int] NOT NULL DEFAULT 0,
    [DebitorNo] [nvarchar](255) NULL,
    [LeveringOplysninger] [nvarchar](255) NULL,
    [Text] [nvarchar](max) NULL,
    [Interval] [smallint] NULL,
    [StartDate] [datetime] NULL,
    [SlutDate] [datetime] NULL,
    [SidsteDoneDato] [datetime] NULL,
    [NextDate] [datetime] NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [OurResponsible] [int] NULL,
    [ServiceType] [int] NULL,
    [GarantiStart] [datetime] NULL,
    [GarantiSlut] [datetime] NULL,
    [Modelnavn] [nvarchar](255) NULL,
    [NyPris] [decimal](18,5) NULL,
    [ProduktNavn] [nvarchar](255) NULL,
    [ProduktSerieNo] [nvarchar](255) NULL,
    [FastPrisYesNo] [bit] NULL,
    [FastPris] [decimal](18,5) NULL,
    [LevKundeNavn] [nvarchar](255) NULL,
    [LevKundeAtt] [nvarchar](255) NULL,
    [LevKundeAdr1] [nvarchar](255) NULL,
    [LevKundeAdr2] [nvarchar](255) NULL,
    [LevKundePostNr] [nvarchar](255) NULL,
    [LevKundeBy] [nvarchar](255) NULL,
    [LevKundeTelefon] [nvarchar](255) NULL,
    [LevKundeEmail] [nvarchar](255) NULL,
    [BeskrivelseOpgave] [nvarchar](max) NULL,
    [VareNr] [nvarchar](255) NULL,
    [is_active] [int] NULL,
    [WoDescriptionTags] [nvarchar](max) NULL,
    [DeliveryCountry] [nvarchar](255) NULL,
    [DeliveryMobile] [nvarchar](255) NULL,
    [DeliveryMethod] [int] NULL,
    [DeliveryCustomerNo] [nvarchar](max) NULL,
    [DeliveryVatNo] [nvarchar](255) NULL,
    [CustomerRef] [nvarchar](max) NULL,
    [Department] [int] NULL,
    [Dimension] [nvarchar](255) NULL,
    [SalesPerson] [int] NULL,
    [SyncToMobile] [bit] NULL,
    [ZeroServiceLinesToSO] [int] NULL,
    [use_for_template] [int] NULL,
    CONSTRAINT [PK_ServiceKartotek] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[ServiceProduktLine]', N'U') IS NOT NULL DROP TABLE [dbo].[ServiceProduktLine];
CREATE TABLE [dbo].[ServiceProduktLine] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ServiceNo] [int] NULL,
    [VareNr] [varchar](255) NULL,
    [Antal] [decimal](18,2) NULL,
    CONSTRAINT [PK_ServiceProduktLine] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ServiceType]', N'U') IS NOT NULL DROP TABLE [dbo].[ServiceType];
CREATE TABLE [dbo].[ServiceType] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_ServiceType] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Stande]', N'U') IS NOT NULL DROP TABLE [dbo].[Stande];
CREATE TABLE [dbo].[Stande] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [StandNummer] [varchar](255) NULL,
    CONSTRAINT [PK_Stande] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[SuppBank]', N'U') IS NOT NULL DROP TABLE [dbo].[SuppBank];
CREATE TABLE [dbo].[SuppBank] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_SuppBank] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[SystemKladde]', N'U') IS NOT NULL DROP TABLE [dbo].[SystemKladde];
-- The booking code writes every column of a journal row, the first included (DbFunctionsAll.DoInsert from column
-- 0, no identity), so id is a plain column here.
CREATE TABLE [dbo].[SystemKladde] (
    [id] [int] NULL,
    [UserId] [int] NULL,
    [Company] [int] NULL,
    [Belob] [decimal](18,2) NULL,
    [DKontoNr] [varchar](255) NULL,
    [Balance] [decimal](18,2) NULL,
    [LineNo] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NOT NULL DEFAULT (getdate()),
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [doc_type] [int] NULL,
    [DType] [nvarchar](255) NULL,
    [Tekst] [nvarchar](max) NULL,
    [MomsKode] [nvarchar](255) NULL,
    [MType] [nvarchar](255) NULL,
    [Mkonto] [nvarchar](255) NULL,
    [Dim] [nvarchar](255) NULL,
    [Moms] [decimal](18,2) NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [tax_code] [int] NULL,
    [cdate] [datetime] NULL
);
GO

IF OBJECT_ID(N'[dbo].[SystemKladdeSales]', N'U') IS NOT NULL DROP TABLE [dbo].[SystemKladdeSales];
CREATE TABLE [dbo].[SystemKladdeSales] (
    [UserId] [int] NOT NULL DEFAULT 0,
    [Company] [int] NOT NULL DEFAULT 0,
    [BelobVAL] [decimal](18,2) NULL,
    [BelobRV] [decimal](18,2) NULL,
    [DKontoNr] [nvarchar](255) NULL,
    [LineNo] [int] NOT NULL DEFAULT 0,
    [Dato] [datetime] NOT NULL DEFAULT (getdate()),
    [BilagsNr] [int] NOT NULL DEFAULT 0,
    [DType] [nvarchar](255) NULL,
    [Tekst] [nvarchar](max) NULL,
    [MomsKode] [nvarchar](255) NULL,
    [MType] [nvarchar](255) NULL,
    [Mkonto] [nvarchar](255) NULL,
    [Dim] [nvarchar](255) NULL,
    [MomsRV] [decimal](18,2) NULL,
    [MomsVAL] [decimal](18,5) NULL,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [doc_type] [int] NULL,
    [cdate] [datetime] NULL,
    [tax_code] [int] NULL
);
GO

IF OBJECT_ID(N'[dbo].[tax_code]', N'U') IS NOT NULL DROP TABLE [dbo].[tax_code];
CREATE TABLE [dbo].[tax_code] (
    [IDENTITY_Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [vat_code_txt] [nvarchar](max) NULL,
    [vat_account] [nvarchar](255) NULL,
    [vat_import_offset_account] [nvarchar](255) NULL,
    [vat_rate] [decimal](18,5) NULL,
    [vat_free_rate] [decimal](18,5) NULL,
    [vat_type] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [vat_short_code] [nvarchar](255) NULL,
    [vat_in_report] [int] NOT NULL DEFAULT 0,
    [id] [int] NOT NULL DEFAULT 0,
    [Standard_DK_VATcodes] [nvarchar](255) NULL,
    [is_active] [bit] NOT NULL DEFAULT 0,
    [vat_geographic] [int] NOT NULL DEFAULT 0,
    [vat_import_offset_in_report] [int] NOT NULL DEFAULT 0,
    [vat_product_service] [int] NOT NULL DEFAULT 0,
    [vat_rubric_in_report] [int] NOT NULL DEFAULT 0,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [reverse_tax_settings] [int] NULL,
    CONSTRAINT [PK_tax_code] PRIMARY KEY ([IDENTITY_Id])
);
GO

IF OBJECT_ID(N'[dbo].[TaxMore]', N'U') IS NOT NULL DROP TABLE [dbo].[TaxMore];
CREATE TABLE [dbo].[TaxMore] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [KontoNr] [nvarchar](255) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [tax_in_report] [int] NULL,
    CONSTRAINT [PK_TaxMore] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[TextArchiv]', N'U') IS NOT NULL DROP TABLE [dbo].[TextArchiv];
CREATE TABLE [dbo].[TextArchiv] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [relation] [nvarchar](255) NULL,
    [modul] [nvarchar](255) NULL,
    [Form] [nvarchar](255) NULL,
    [Company] [int] NULL,
    [shortcut] [nvarchar](255) NULL,
    [text] [nvarchar](max) NULL,
    [category] [int] NULL,
    [longtext] [nvarchar](max) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [mobil_id] [nvarchar](255) NULL,
    [type] [varchar](255) NULL,
    [forms_array] [varchar](max) NULL,
    CONSTRAINT [PK_TextArchiv] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[time_entries]', N'U') IS NOT NULL DROP TABLE [dbo].[time_entries];
CREATE TABLE [dbo].[time_entries] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [mobil_id] [int] NULL,
    [Company] [int] NULL,
    [name] [varchar](255) NULL,
    CONSTRAINT [PK_time_entries] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[TimeEntryTypes]', N'U') IS NOT NULL DROP TABLE [dbo].[TimeEntryTypes];
CREATE TABLE [dbo].[TimeEntryTypes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [name] [nvarchar](255) NULL,
    [mobil_id] [nvarchar](255) NULL,
    [description] [nvarchar](max) NULL,
    [product_no] [nvarchar](255) NULL,
    [line_text] [nvarchar](max) NULL,
    [entry_type] [int] NULL,
    [list_price] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [sale_price] [decimal](18,5) NULL,
    [is_active] [bit] NULL,
    [clocking_id] [uniqueidentifier] NULL,
    [internal_type] [bit] NULL,
    [color] [int] NULL,
    CONSTRAINT [PK_TimeEntryTypes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[ToolRibbonGroup]', N'U') IS NOT NULL DROP TABLE [dbo].[ToolRibbonGroup];
CREATE TABLE [dbo].[ToolRibbonGroup] (
    [ToolRibbonGroup_ID] [int] IDENTITY(1,1) NOT NULL,
    [ToolRibbonGroup_TabID] [int] NULL,
    [ToolRibbonGroup_Enable] [smallint] NULL,
    [ToolRibbonGroup_Position] [smallint] NULL,
    [ToolRibbonGroup_Form] [varchar](255) NULL,
    [ToolRibbonGroup_Key] [nvarchar](255) NULL,
    [ToolRibbonGroup_Caption] [nvarchar](255) NULL,
    CONSTRAINT [PK_ToolRibbonGroup] PRIMARY KEY ([ToolRibbonGroup_ID])
);
GO

IF OBJECT_ID(N'[dbo].[ToolRibbonTab]', N'U') IS NOT NULL DROP TABLE [dbo].[ToolRibbonTab];
CREATE TABLE [dbo].[ToolRibbonTab] (
    [ToolRibbonTab_ID] [int] IDENTITY(1,1) NOT NULL,
    [ToolRibbonTab_Form] [varchar](255) NULL,
    [ToolRibbonTab_Position] [smallint] NULL,
    [ToolRibbonTab_Key] [nvarchar](255) NULL,
    [ToolRibbonTab_Caption] [nvarchar](255) NULL,
    CONSTRAINT [PK_ToolRibbonTab] PRIMARY KEY ([ToolRibbonTab_ID])
);
GO

IF OBJECT_ID(N'[dbo].[ToolRibbonTool]', N'U') IS NOT NULL DROP TABLE [dbo].[ToolRibbonTool];
CREATE TABLE [dbo].[ToolRibbonTool] (
    [ToolRibbonTool_ID] [int] IDENTITY(1,1) NOT NULL,
    [ToolRibbonTool_GroupID] [int] NULL,
    [ToolRibbonTool_Position] [smallint] NULL,
    [ToolRibbonTool_Form] [varchar](255) NULL,
    [ToolRibbonTool_ToolType] [smallint] NULL,
    [ToolRibbonTool_PopUp] [int] NULL,
    [ToolRibbonTool_Key] [nvarchar](255) NULL,
    [ToolRibbonTool_Caption] [nvarchar](255) NULL,
    [ToolRibbonTool_Image] [smallint] NULL,
    [ToolRibbonTool_NewGroup] [smallint] NULL,
    [ToolRibbonTool_Size] [smallint] NULL,
    [ToolRibbonTool_ToolTip] [nvarchar](255) NULL,
    [ToolRibbonTool_Enable] [smallint] NULL,
    [ToolRibbonTool_Shortcut] [nvarchar](255) NULL,
    [ToolRibbonTool_ImageName] [nvarchar](255) NULL,
    [ToolRibbonTool_SizeText] [nvarchar](max) NULL,
    [ToolRibbonTool_AppMenu] [smallint] NULL,
    CONSTRAINT [PK_ToolRibbonTool] PRIMARY KEY ([ToolRibbonTool_ID])
);
GO

IF OBJECT_ID(N'[dbo].[TransAkt]', N'U') IS NOT NULL DROP TABLE [dbo].[TransAkt];
CREATE TABLE [dbo].[TransAkt] (
    [Id] [bigint] IDENTITY(1,1) NOT NULL,
    [DateUsed] [datetime] NOT NULL DEFAULT (getdate()),
    CONSTRAINT [PK_TransAkt] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[TransAkt_Inven_Trans]', N'U') IS NOT NULL DROP TABLE [dbo].[TransAkt_Inven_Trans];
CREATE TABLE [dbo].[TransAkt_Inven_Trans] (
    [Id] [bigint] IDENTITY(1,1) NOT NULL,
    [DateUsed] [datetime] NULL,
    CONSTRAINT [PK_TransAkt_Inven_Trans] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Udligninger]', N'U') IS NOT NULL DROP TABLE [dbo].[Udligninger];
CREATE TABLE [dbo].[Udligninger] (
    [Id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [PostType] [int] NOT NULL DEFAULT 0,
    [KontoNr] [nvarchar](255) NULL,
    [TransAkt] [bigint] NOT NULL DEFAULT 0,
    [Dato] [datetime] NOT NULL DEFAULT (getdate()),
    [BelobRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [BelobVAL] [decimal](18,2) NOT NULL DEFAULT 0,
    [Ophaevet] [bit] NOT NULL DEFAULT 0,
    [PostRef] [bigint] NOT NULL DEFAULT 0,
    [IsDiffPost] [bit] NULL,
    [OffsetRef] [int] NULL,
    [CreditNodeId] [int] NULL,
    CONSTRAINT [PK_Udligninger] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[UdlignKladde]', N'U') IS NOT NULL DROP TABLE [dbo].[UdlignKladde];
CREATE TABLE [dbo].[UdlignKladde] (
    [Id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [KasseKladdeId] [bigint] NOT NULL DEFAULT 0,
    [KasseKladdeLineId] [bigint] NOT NULL DEFAULT 0,
    [PostRefId] [bigint] NOT NULL DEFAULT 0,
    [PostType] [int] NOT NULL DEFAULT 0,
    [KontoNr] [nvarchar](255) NULL,
    [BelobRV] [decimal](18,2) NOT NULL DEFAULT 0,
    [BelobVAL] [decimal](18,2) NOT NULL DEFAULT 0,
    [ClosePost] [bit] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_UdlignKladde] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[user_info]', N'U') IS NOT NULL DROP TABLE [dbo].[user_info];
CREATE TABLE [dbo].[user_info] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [AppUsers_id] [int] NOT NULL DEFAULT 0,
    [form_name] [nvarchar](255) NULL,
    [form_field] [nvarchar](255) NULL,
    [field_value] [nvarchar](255) NULL,
    CONSTRAINT [PK_user_info] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VALUTA]', N'U') IS NOT NULL DROP TABLE [dbo].[VALUTA];
CREATE TABLE [dbo].[VALUTA] (
    [Company] [int] NOT NULL DEFAULT 0,
    [Valuta] [nvarchar](255) NULL,
    [Kurs] [decimal](18,5) NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [VarePrisIValuta] [bit] NULL,
    [KursregFinansNr] [nvarchar](255) NULL,
    [SidstAjourført] [datetime] NULL,
    [max_round_amount] [decimal](18,2) NULL,
    [Id] [int] IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_VALUTA] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[Vare]', N'U') IS NOT NULL DROP TABLE [dbo].[Vare];
CREATE TABLE [dbo].[Vare] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [VareNr] [varchar](20) NULL,
    [Gruppe] [int] NULL,
    [Navn] [varchar](max) NULL,
    [Enhedkøb] [varchar](50) NULL,
    [Enhedsalg] [varchar](50) NULL,
    [Kollikøb] [decimal](18,5) NULL,
    [Kollisalg] [decimal](18,5) NULL,
    [Faktorsalg] [decimal](18,5) NULL,
    [Faktorkøb] [decimal](18,5) NULL,
    [Kostmetode] [int] NULL,
    [Avanceberegn] [bit] NULL,
    [StdKost] [decimal](18,5) NULL,
    [StdSalg] [decimal](18,5) NULL,
    [StdAvance] [decimal](18,5) NULL,
    [Sidstekost] [decimal](18,5) NULL,
    [Beholdning] [decimal](18,5) NULL,
    [Minimum] [decimal](18,5) NULL,
    [Maximum] [decimal](18,5) NULL,
    [Barcode] [varchar](50) NULL,
    [BarcodeKolli] [varchar](50) NULL,
    [Rettet] [date] NULL,
    [VareMrk] [varchar](50) NULL,
    [LevNr] [varchar](20) NULL,
    [DoRecalc] [bit] NULL,
    [Lokation] [varchar](50) NULL,
    [Lagerkode] [int] NULL,
    [Salgsmomskode] [int] NULL,
    [Kobsmomskode] [int] NULL,
    [Sidstekobsdato] [date] NULL,
    [Sidstesalgsdato] [date] NULL,
    [ToldPosition] [varchar](50) NULL,
    [SupplerendeEnheder] [decimal](18,0) NULL,
    [VaegtPrEnhed] [varchar](10) NULL,
    [Bemaerkninger] [text] NULL,
    [Transportmaade] [varchar](50) NULL,
    [Slettemarkeret] [bit] NULL,
    [VisPopupBem] [bit] NULL,
    [PopupBem] [text] NULL,
    [SerieNrKode] [int] NULL,
    [BatchKode] [int] NULL,
    [OptaltAntal] [decimal](18,5) NULL,
    [OptaltDato] [date] NULL,
    [VareType] [int] NULL,
    [Tekst0] [varchar](150) NULL,
    [Tekst1] [varchar](150) NULL,
    [Tekst2] [varchar](150) NULL,
    [Tekst4] [varchar](150) NULL,
    [Tekst3] [varchar](150) NULL,
    [Tekst5] [varchar](150) NULL,
    [Tekst6] [varchar](150) NULL,
    [Tekst7] [varchar](150) NULL,
    [Tekst8] [varchar](150) NULL,
    [Tekst9] [varchar](150) NULL,
    [Num0] [decimal](18,5) NULL,
    [Num1] [decimal](18,5) NULL,
    [Num2] [decimal](18,5) NULL,
    [Num3] [decimal](18,5) NULL,
    [Num4] [decimal](18,5) NULL,
    [Num5] [decimal](18,5) NULL,
    [Num6] [decimal](18,5) NULL,
    [Num7] [decimal](18,5) NULL,
    [Num8] [decimal](18,5) NULL,
    [Num9] [decimal](18,5) NULL,
    [Date0] [date] NULL,
    [Date1] [date] NULL,
    [Date2] [date] NULL,
    [Date3] [date] NULL,
    [Date4] [date] NULL,
    [Date5] [date] NULL,
    [Date6] [date] NULL,
    [Date7] [date] NULL,
    [Date8] [date] NULL,
    [Date9] [date] NULL,
    [Iordre_Køb] [decimal](18,5) NULL,
    [Modtaget_Køb] [decimal](18,5) NULL,
    [Iordre_Salg] [decimal](18,5) NULL,
    [Reserveret_Salg] [decimal](18,5) NULL,
    [Udleveret_Salg] [decimal](18,5) NULL,
    [DisponibelBeholdning] [decimal](18,5) NULL,
    [Beskrivelse] [ntext] NULL,
    [QuickNr] [varchar](20) NULL,
    [KostPrisModel] [int] NULL,
    [DiscountGroupId] [int] NULL,
    [StdKostDiscount] [decimal](18,5) NULL,
    [excise_tax] [decimal](18,5) NULL,
    [AvanceGroupId] [int] NULL,
    [is_active] [bit] NULL,
    [show_in_POS] [int] NULL,
    [show_in_webshop] [int] NULL,
    [show_on_mobilapp] [int] NULL,
    [negativ_sale_POS] [int] NULL,
    [mobil_id] [nvarchar](50) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [inventory] [decimal](18,5) NULL,
    [reserved] [decimal](18,5) NULL,
    [ordered] [decimal](18,5) NULL,
    [delivered] [decimal](18,5) NULL,
    [received] [decimal](18,5) NULL,
    [sales_line] [decimal](18,5) NULL,
    [purch_line] [decimal](18,5) NULL,
    [sales_work_line] [decimal](18,5) NULL,
    [sales_project_line] [decimal](18,5) NULL,
    [inventory_value] [decimal](18,5) NULL,
    [delivered_value] [decimal](18,5) NULL,
    [received_value] [decimal](18,5) NULL,
    [supplier_no1] [varchar](100) NULL,
    [supplier_no2] [varchar](100) NULL,
    [supplier_no3] [varchar](100) NULL,
    [supplier_no4] [varchar](100) NULL,
    [supplier_no5] [varchar](100) NULL,
    [InvenPosition_id] [int] NULL,
    [purchase_order_qty] [decimal](18,5) NULL,
    [reg_calculate_this_item] [int] NULL,
    [note] [nvarchar](max) NULL,
    [supplier_no6] [varchar](100) NULL,
    [supplier_no7] [varchar](100) NULL,
    [supplier_no8] [varchar](100) NULL,
    [supplier_no9] [varchar](100) NULL,
    [supplier_no10] [varchar](100) NULL,
    [webshop_id] [nvarchar](50) NULL,
    [webshop_needs_upd] [bit] NULL,
    [name_02] [varchar](max) NULL,
    [use_for_template] [int] NULL,
    [own_production] [int] NULL,
    [entrie] [nvarchar](255) NULL,
    [mps_line] [decimal](18,5) NULL,
    [mps_consumption] [decimal](18,5) NULL,
    [ShowPopupRemarkPurch] [bit] NULL,
    [RemarkPurch] [nvarchar](255) NULL,
    [item_statistics_id] [int] NULL,
    [available_inventory] [decimal](18,5) NULL,
    [GrossWeightPerUnit] [decimal](18,5) NULL,
    [QuantityReportingType] [int] NULL,
    [ExcludeSurchargeWO] [bit] NULL,
    [ExcludeCalcLineProfitWO] [bit] NULL,
    [Categories] [nvarchar](255) NULL,
    [CountryOfOrigin] [nvarchar](255) NULL,
    [api_id] [uniqueidentifier] NOT NULL DEFAULT (newid()),
    [costprice_subsidy] [decimal](18,5) NULL,
    [costprice_costs] [decimal](18,5) NULL,
    [costprice_freight] [decimal](18,5) NULL,
    [calculated_work_hours_active] [bit] NULL,
    [calculated_work_hours_pct] [decimal](18,5) NULL,
    [doc_folder_name] [nvarchar](max) NULL,
    [product_sub_type] [int] NULL,
    [mobil_needs_upd] [bit] NULL,
    [inventory_need_upd] [bit] NULL,
    CONSTRAINT [PK_Vare] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Vare_shop_data]', N'U') IS NOT NULL DROP TABLE [dbo].[Vare_shop_data];
CREATE TABLE [dbo].[Vare_shop_data] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    [webshop_id] [varchar](255) NULL,
    [language] [varchar](255) NULL,
    [webshop_needs_upd] [varchar](255) NULL,
    CONSTRAINT [PK_Vare_shop_data] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Vare_shop_images]', N'U') IS NOT NULL DROP TABLE [dbo].[Vare_shop_images];
CREATE TABLE [dbo].[Vare_shop_images] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    [position] [varchar](255) NULL,
    [webshop_id] [varchar](255) NULL,
    [webshop_needs_upd] [varchar](255) NULL,
    CONSTRAINT [PK_Vare_shop_images] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareAvanceGroup]', N'U') IS NOT NULL DROP TABLE [dbo].[VareAvanceGroup];
CREATE TABLE [dbo].[VareAvanceGroup] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareAvanceGroup] [varchar](255) NULL,
    CONSTRAINT [PK_VareAvanceGroup] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareCount]', N'U') IS NOT NULL DROP TABLE [dbo].[VareCount];
CREATE TABLE [dbo].[VareCount] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_VareCount] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareCustAvance]', N'U') IS NOT NULL DROP TABLE [dbo].[VareCustAvance];
CREATE TABLE [dbo].[VareCustAvance] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ItemCode] [int] NULL,
    [AccountCode] [int] NULL,
    [ItemRelation] [int] NULL,
    [AccountRelation] [int] NULL,
    [AvanceType] [int] NULL,
    [Qty] [decimal](18,5) NULL,
    [FromDate] [datetime] NULL,
    [ToDate] [datetime] NULL,
    [Rate] [decimal](18,5) NULL,
    [SearchAgain] [bit] NULL,
    [SearchSimilar] [bit] NULL,
    [Currency] [nvarchar](255) NULL,
    [OrderBy] [int] NULL,
    [AddValues] [bit] NULL,
    CONSTRAINT [PK_VareCustAvance] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareCustDiscount]', N'U') IS NOT NULL DROP TABLE [dbo].[VareCustDiscount];
CREATE TABLE [dbo].[VareCustDiscount] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [ItemCode] [int] NULL,
    [ItemRelation] [int] NULL,
    [AccountCode] [int] NULL,
    [AccountRelation] [int] NULL,
    [DiscType] [int] NULL,
    [Qty] [varchar](255) NULL,
    [Rate] [decimal](18,5) NULL,
    [FromDate] [datetime] NULL,
    [ToDate] [datetime] NULL,
    [SearchAgain] [bit] NULL,
    [SearchSimilar] [bit] NULL,
    [Currency] [nvarchar](255) NULL,
    CONSTRAINT [PK_VareCustDiscount] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[VareDiscountGroup]', N'U') IS NOT NULL DROP TABLE [dbo].[VareDiscountGroup];
CREATE TABLE [dbo].[VareDiscountGroup] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [varchar](255) NULL,
    [VareDiscountGroup] [varchar](255) NULL,
    CONSTRAINT [PK_VareDiscountGroup] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Varepost]', N'U') IS NOT NULL DROP TABLE [dbo].[Varepost];
CREATE TABLE [dbo].[Varepost] (
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [nvarchar](255) NULL,
    [LinieType] [int] NULL,
    [Antal] [decimal](18,5) NULL,
    [Lager] [varchar](255) NULL,
    [Dato] [date] NULL,
    [BilagsNr] [int] NULL,
    [Tekst] [nvarchar](max) NULL,
    [Kostpris] [decimal](18,5) NULL,
    [Dim] [nvarchar](255) NULL,
    [SerieNrKode] [int] NULL,
    [BatchKode] [int] NULL,
    [Closed] [bit] NULL,
    [TransAkt] [bigint] NULL,
    [KundeNr] [varchar](255) NULL,
    [KundeNavn] [varchar](255) NULL,
    CONSTRAINT [PK_Varepost] PRIMARY KEY ([ID])
);
GO

IF OBJECT_ID(N'[dbo].[VarePris]', N'U') IS NOT NULL DROP TABLE [dbo].[VarePris];
CREATE TABLE [dbo].[VarePris] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_VarePris] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VarePrisSalg]', N'U') IS NOT NULL DROP TABLE [dbo].[VarePrisSalg];
CREATE TABLE [dbo].[VarePrisSalg] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [VareNr] [nvarchar](255) NULL,
    [PrisKode] [nvarchar](255) NULL,
    [VarePris] [decimal](18,5) NULL,
    [Valuta] [nvarchar](255) NULL,
    [VedAntal] [int] NULL,
    [Cdato] [datetime] NULL,
    [Mdato] [datetime] NULL,
    CONSTRAINT [PK_VarePrisSalg] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Varereg]', N'U') IS NOT NULL DROP TABLE [dbo].[Varereg];
CREATE TABLE [dbo].[Varereg] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Varenr] [varchar](255) NULL,
    CONSTRAINT [PK_Varereg] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareSalgPrisKode]', N'U') IS NOT NULL DROP TABLE [dbo].[VareSalgPrisKode];
CREATE TABLE [dbo].[VareSalgPrisKode] (
    [Company] [int] NOT NULL,
    [PrisKode] [nvarchar](50) NOT NULL,
    [Beskrivelse] [nvarchar](max) NULL,
    [InklMoms] [bit] NULL,
    CONSTRAINT [PK_VareSalgPrisKode] PRIMARY KEY ([Company], [PrisKode])
);
GO

IF OBJECT_ID(N'[dbo].[VareSamle]', N'U') IS NOT NULL DROP TABLE [dbo].[VareSamle];
CREATE TABLE [dbo].[VareSamle] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [SamleVareNr] [nvarchar](255) NULL,
    [VareNr] [nvarchar](255) NULL,
    [Navn] [nvarchar](255) NULL,
    [Antal] [decimal](18,5) NULL,
    [StdKost] [decimal](18,5) NULL,
    [Enhed] [nvarchar](255) NULL,
    [LinieNr] [smallint] NULL,
    [StdSalg] [decimal](18,5) NULL,
    CONSTRAINT [PK_VareSamle] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[VARESER]', N'U') IS NOT NULL DROP TABLE [dbo].[VARESER];
CREATE TABLE [dbo].[VARESER] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_VARESER] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VareStatus]', N'U') IS NOT NULL DROP TABLE [dbo].[VareStatus];
CREATE TABLE [dbo].[VareStatus] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VareNr] [varchar](255) NULL,
    CONSTRAINT [PK_VareStatus] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VARGRP]', N'U') IS NOT NULL DROP TABLE [dbo].[VARGRP];
CREATE TABLE [dbo].[VARGRP] (
    [Company] [int] NOT NULL DEFAULT 0,
    [GruppeNr] [int] NOT NULL DEFAULT 0,
    [Navn] [varchar](255) NULL,
    [Bemærkning] [nvarchar](max) NULL,
    [VareForbrugFinansNr] [nvarchar](255) NULL,
    [LagerFinansNrAfgang] [nvarchar](255) NULL,
    [LagerFinansNrTilgang] [nvarchar](255) NULL,
    [VareSalgFinansNr] [nvarchar](255) NULL,
    [VareKobFinansNr] [nvarchar](255) NULL,
    [LagRegFinansNrAfgang] [nvarchar](255) NULL,
    [LagRegFinansNrTilgang] [nvarchar](255) NULL,
    [Avance] [decimal](18,5) NULL,
    -- The product groups screen writes every column of a group row, the first included (DbFunctionsAll.DoInsert
    -- from column 0, no identity), so Id and api_id are plain columns here and the key is Company and GruppeNr.
    [Id] [int] NULL,
    [api_id] [uniqueidentifier] NULL DEFAULT (newid()),
    CONSTRAINT [PK_VARGRP] PRIMARY KEY ([Company], [GruppeNr])
);
GO

IF OBJECT_ID(N'[dbo].[varegrp_item_statistics]', N'U') IS NOT NULL DROP TABLE [dbo].[varegrp_item_statistics];
CREATE TABLE [dbo].[varegrp_item_statistics] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [group_no] [int] NOT NULL DEFAULT 0,
    [name_id] [int] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_varegrp_item_statistics] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_categorie_group_values]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_categorie_group_values];
CREATE TABLE [dbo].[variant_categorie_group_values] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [int] NOT NULL DEFAULT 0,
    [categorie_id] [int] NULL,
    [group_id] [int] NULL,
    [position] [int] NULL,
    [value_id] [bigint] NULL,
    [item_no] [nvarchar](255) NULL,
    [default_value] [bit] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_categorie_group_values] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_categorie_groups]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_categorie_groups];
CREATE TABLE [dbo].[variant_categorie_groups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [int] NOT NULL DEFAULT 0,
    [categorie_id] [int] NULL,
    [position] [int] NULL,
    [group_id] [int] NULL,
    [variant_type_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_categorie_groups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_categories]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_categories];
CREATE TABLE [dbo].[variant_categories] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [type] [int] NOT NULL DEFAULT 0,
    [categorie_name] [nvarchar](255) NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_categories] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_group_values]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_group_values];
CREATE TABLE [dbo].[variant_group_values] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [int] NOT NULL DEFAULT 0,
    [group_id] [int] NULL,
    [position] [int] NULL,
    [value_id] [bigint] NULL,
    [variant_type_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_group_values] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_groups]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_groups];
CREATE TABLE [dbo].[variant_groups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NOT NULL DEFAULT 0,
    [type] [int] NOT NULL DEFAULT 0,
    [group_name] [nvarchar](255) NULL,
    [variant_type_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_groups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Variant_Gruppe_Vaerdier]', N'U') IS NOT NULL DROP TABLE [dbo].[Variant_Gruppe_Vaerdier];
CREATE TABLE [dbo].[Variant_Gruppe_Vaerdier] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [Gruppe_Varianter_Vaerdier_ID] [int] NULL,
    CONSTRAINT [PK_Variant_Gruppe_Vaerdier] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Variant_Kategorier_Grupper]', N'U') IS NOT NULL DROP TABLE [dbo].[Variant_Kategorier_Grupper];
CREATE TABLE [dbo].[Variant_Kategorier_Grupper] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [KategorierGrupper_Sort] [varchar](255) NULL,
    [VariantKategori_ID] [int] NULL,
    [VariantGruppe_ID] [int] NULL,
    CONSTRAINT [PK_Variant_Kategorier_Grupper] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Variant_Kategorier_Grupper_Vaerdier]', N'U') IS NOT NULL DROP TABLE [dbo].[Variant_Kategorier_Grupper_Vaerdier];
CREATE TABLE [dbo].[Variant_Kategorier_Grupper_Vaerdier] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VariantVaerdier_ID] [int] NULL,
    CONSTRAINT [PK_Variant_Kategorier_Grupper_Vaerdier] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_types]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_types];
CREATE TABLE [dbo].[variant_types] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [int] NOT NULL DEFAULT 0,
    [type_name] [nvarchar](255) NULL,
    [type_parrent_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_types] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[variant_values]', N'U') IS NOT NULL DROP TABLE [dbo].[variant_values];
CREATE TABLE [dbo].[variant_values] (
    [id] [bigint] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [type] [int] NOT NULL DEFAULT 0,
    [position] [int] NULL,
    [variant_value] [nvarchar](255) NULL,
    [variant_type_id] [int] NULL,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    CONSTRAINT [PK_variant_values] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VariantGrupper]', N'U') IS NOT NULL DROP TABLE [dbo].[VariantGrupper];
CREATE TABLE [dbo].[VariantGrupper] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VariantGruppe_ID] [int] NULL,
    [VariantGruppe_Navn] [varchar](255) NULL,
    CONSTRAINT [PK_VariantGrupper] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VariantKategorier]', N'U') IS NOT NULL DROP TABLE [dbo].[VariantKategorier];
CREATE TABLE [dbo].[VariantKategorier] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VariantKategori_ID] [int] NULL,
    CONSTRAINT [PK_VariantKategorier] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VariantTyper]', N'U') IS NOT NULL DROP TABLE [dbo].[VariantTyper];
CREATE TABLE [dbo].[VariantTyper] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [VariantType_ID] [int] NULL,
    CONSTRAINT [PK_VariantTyper] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[VariantVaerdier]', N'U') IS NOT NULL DROP TABLE [dbo].[VariantVaerdier];
CREATE TABLE [dbo].[VariantVaerdier] (
    [VariantVaerdier_ID] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    CONSTRAINT [PK_VariantVaerdier] PRIMARY KEY ([VariantVaerdier_ID])
);
GO

IF OBJECT_ID(N'[dbo].[VatDeclaration]', N'U') IS NOT NULL DROP TABLE [dbo].[VatDeclaration];
CREATE TABLE [dbo].[VatDeclaration] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company] [int] NOT NULL DEFAULT 0,
    [c_date] [datetime] NULL,
    [c_by] [int] NULL,
    [m_date] [datetime] NULL,
    [m_by] [int] NULL,
    [declaration_id] [nvarchar](255) NULL,
    [period_start] [datetime] NULL,
    [period_end] [datetime] NULL,
    [declaration_deadline] [datetime] NULL,
    [SalgsMomsBeloeb] [int] NULL,
    [KoebsMomsBeloeb] [int] NULL,
    [MomsEUYdelserBeloeb] [int] NULL,
    [MomsEUKoebBeloeb] [int] NULL,
    [EUKoebBeloeb] [int] NULL,
    [EUKoebYdelseBeloeb] [int] NULL,
    [EUSalgBeloebVarerBeloeb] [int] NULL,
    [IkkeEUSalgBeloebVarerBeloeb] [int] NULL,
    [EUSalgYdelseBeloeb] [int] NULL,
    [EksportOmsaetningBeloeb] [int] NULL,
    [OlieAfgiftBeloeb] [int] NULL,
    [ElAfgiftBeloeb] [int] NULL,
    [GasAfgiftBeloeb] [int] NULL,
    [KulAfgiftBeloeb] [int] NULL,
    [CO2AfgiftBeloeb] [int] NULL,
    [VandAfgiftBeloeb] [int] NULL,
    [AfgiftTilsvarBeloeb] [int] NULL,
    CONSTRAINT [PK_VatDeclaration] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Work_task_lines]', N'U') IS NOT NULL DROP TABLE [dbo].[Work_task_lines];
CREATE TABLE [dbo].[Work_task_lines] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [product_no] [varchar](255) NULL,
    CONSTRAINT [PK_Work_task_lines] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[Work_task_lines_Temp]', N'U') IS NOT NULL DROP TABLE [dbo].[Work_task_lines_Temp];
CREATE TABLE [dbo].[Work_task_lines_Temp] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [Company] [int] NULL,
    [employee_id] [int] NULL,
    [work_order_id] [int] NULL,
    [work_task_id] [int] NULL,
    [line_no] [int] NULL,
    [line_type] [int] NULL,
    [line_invoiceType] [int] NULL,
    [product_no] [nvarchar](255) NULL,
    [price_code] [int] NULL,
    [start_datetime] [datetime] NULL,
    [end_datetime] [datetime] NULL,
    [description] [nvarchar](max) NULL,
    [descriptionMore] [nvarchar](max) NULL,
    [quantity] [decimal](18,5) NULL,
    [quantityReal] [decimal](18,5) NULL,
    [quantityTimespan] [nvarchar](255) NULL,
    [sales_price] [decimal](18,5) NULL,
    [cost_price] [decimal](18,5) NULL,
    [registered] [bit] NULL,
    [invoiced] [bit] NULL,
    [postThisNow] [bit] NULL,
    [postedByUser] [bit] NULL,
    [postedByUserId] [int] NULL,
    [KladdeId] [int] NULL,
    [art_id] [int] NULL,
    [hvd_id] [int] NULL,
    [end_work_order_by_book] [bit] NULL,
    [internal_note] [nvarchar](max) NULL,
    [hvd_company] [int] NULL,
    [QuickStartRunning] [bit] NULL,
    [mobil_id] [nvarchar](255) NULL,
    [time_entry_types_id] [int] NULL,
    [clocking_id] [nvarchar](255) NULL,
    [session_id] [nvarchar](255) NULL,
    [deleted] [bit] NULL,
    [deleted_date] [datetime] NULL,
    [link_id] [uniqueidentifier] NULL,
    CONSTRAINT [PK_Work_task_lines_Temp] PRIMARY KEY ([Id])
);
GO

IF OBJECT_ID(N'[dbo].[ZIP]', N'U') IS NOT NULL DROP TABLE [dbo].[ZIP];
CREATE TABLE [dbo].[ZIP] (
    [PostNr] [nvarchar](50) NOT NULL,
    [By] [nvarchar](255) NULL,
    [IsEnable] [bit] NULL,
    CONSTRAINT [PK_ZIP] PRIMARY KEY ([PostNr])
);
GO

