-- Clocking database (KomOgGaaEntities)
-- Tables the program reads and writes, with the columns and types its entity classes, LINQ to SQL mappings,
-- parameters and casts use. Applied by Database/setup.sh through the SQL Server replacement;
-- each table is dropped first, so that running it again starts afresh.
-- 10 tables.

IF OBJECT_ID(N'[dbo].[breaks]', N'U') IS NOT NULL DROP TABLE [dbo].[breaks];
CREATE TABLE [dbo].[breaks] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [break_id] [uniqueidentifier] NOT NULL,
    [clocking_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [employee_id] [uniqueidentifier] NOT NULL,
    [start_time] [datetime] NOT NULL DEFAULT (getdate()),
    [end_time] [datetime] NOT NULL DEFAULT (getdate()),
    [seen] [bit] NOT NULL DEFAULT 0,
    [session_id] [uniqueidentifier] NULL,
    CONSTRAINT [PK_breaks] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[causes]', N'U') IS NOT NULL DROP TABLE [dbo].[causes];
CREATE TABLE [dbo].[causes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [cause_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [cause_short] [nvarchar](255) NULL,
    [cause_long] [nvarchar](255) NULL,
    [default_cause] [bit] NULL,
    [active] [bit] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_causes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[company]', N'U') IS NOT NULL DROP TABLE [dbo].[company];
CREATE TABLE [dbo].[company] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [api_key] [uniqueidentifier] NOT NULL,
    [name] [nvarchar](255) NULL,
    CONSTRAINT [PK_company] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[customers]', N'U') IS NOT NULL DROP TABLE [dbo].[customers];
CREATE TABLE [dbo].[customers] (
    [customer_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [customer_no] [nvarchar](max) NULL,
    [customer_name] [nvarchar](max) NULL,
    CONSTRAINT [PK_customers] PRIMARY KEY ([customer_id])
);
GO

IF OBJECT_ID(N'[dbo].[groups]', N'U') IS NOT NULL DROP TABLE [dbo].[groups];
CREATE TABLE [dbo].[groups] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [group_no] [int] NOT NULL DEFAULT 0,
    [group_name] [nvarchar](255) NULL,
    CONSTRAINT [PK_groups] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[hourtypes]', N'U') IS NOT NULL DROP TABLE [dbo].[hourtypes];
CREATE TABLE [dbo].[hourtypes] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [hourtype_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [hourtype_name] [nvarchar](255) NULL,
    [priority] [int] NOT NULL DEFAULT 0,
    [active] [bit] NOT NULL DEFAULT 0,
    [internal] [bit] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_hourtypes] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[users]', N'U') IS NOT NULL DROP TABLE [dbo].[users];
CREATE TABLE [dbo].[users] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [user_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [username] [nvarchar](255) NULL,
    [password] [nvarchar](255) NULL,
    [name] [nvarchar](255) NULL,
    [email] [nvarchar](255) NULL,
    [api_key] [uniqueidentifier] NOT NULL,
    [key_id] [nvarchar](255) NULL,
    [role] [tinyint] NOT NULL DEFAULT 0,
    [photo] [varbinary](max) NULL,
    [parameter] [nvarchar](max) NULL,
    [hashed] [bit] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_users] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[workhours]', N'U') IS NOT NULL DROP TABLE [dbo].[workhours];
CREATE TABLE [dbo].[workhours] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [clocking_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [employee_id] [uniqueidentifier] NOT NULL,
    [cause_id] [uniqueidentifier] NOT NULL,
    [start_time] [datetime] NOT NULL DEFAULT (getdate()),
    [end_time] [datetime] NOT NULL DEFAULT (getdate()),
    [seen] [bit] NOT NULL DEFAULT 0,
    [user_comment] [nvarchar](max) NULL,
    [workorder_id] [uniqueidentifier] NULL,
    [reg_type] [tinyint] NOT NULL DEFAULT 0,
    [hourtype_id] [uniqueidentifier] NULL,
    CONSTRAINT [PK_workhours] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[workorders]', N'U') IS NOT NULL DROP TABLE [dbo].[workorders];
CREATE TABLE [dbo].[workorders] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [workorder_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [workorder_no] [int] NULL,
    [title] [nvarchar](255) NULL,
    [description] [nvarchar](max) NULL,
    [customer_no] [nvarchar](max) NULL,
    [customer_name] [nvarchar](max) NULL,
    [closed] [bit] NOT NULL DEFAULT 0,
    [status] [int] NOT NULL DEFAULT 0,
    CONSTRAINT [PK_workorders] PRIMARY KEY ([id])
);
GO

IF OBJECT_ID(N'[dbo].[worksessions]', N'U') IS NOT NULL DROP TABLE [dbo].[worksessions];
CREATE TABLE [dbo].[worksessions] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [session_id] [uniqueidentifier] NOT NULL,
    [company_id] [uniqueidentifier] NOT NULL,
    [employee_id] [uniqueidentifier] NOT NULL,
    [clocking_id] [uniqueidentifier] NOT NULL,
    [workorder_id] [uniqueidentifier] NOT NULL,
    [start_time] [datetime] NOT NULL DEFAULT (getdate()),
    [end_time] [datetime] NOT NULL DEFAULT (getdate()),
    [seen] [bit] NOT NULL DEFAULT 0,
    [hourtype_id] [uniqueidentifier] NULL,
    [user_comment] [nvarchar](max) NULL,
    CONSTRAINT [PK_worksessions] PRIMARY KEY ([id])
);
GO

