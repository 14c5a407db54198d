CREATE TABLE [dbo].[Event] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OwnerID] bigint NOT NULL,
    [ViewerID] bigint NOT NULL,
    [TemplateName] nvarchar(50) NULL,
    [Json] ntext NULL,
    [ShowLevel] int NOT NULL,
    [AddTime] datetime NOT NULL
);
CREATE TABLE [dbo].[Profile] (
    [UserID] bigint NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL,
    [ViewCount] bigint NOT NULL,
    [Status] int NOT NULL
);
CREATE TABLE [dbo].[Friend] (
    [FromID] bigint NOT NULL,
    [ToID] bigint NOT NULL,
    [IsTrue] bit NOT NULL,
    [IsCommon] bit NOT NULL,
    PRIMARY KEY ([FromID], [ToID])
);
CREATE TABLE [dbo].[Group] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL,
    [JoinLevel] int NOT NULL,
    [ShowLevel] int NOT NULL,
    [Summary] nvarchar(500) NULL
);
CREATE TABLE [dbo].[GroupUser] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] bigint NOT NULL,
    [UserID] bigint NOT NULL,
    [Status] int NOT NULL,
    [AddTime] datetime NOT NULL
);
CREATE TABLE [dbo].[Message] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FromID] bigint NOT NULL,
    [ToID] bigint NOT NULL,
    [Title] nvarchar(100) NULL,
    [Body] ntext NULL,
    [IsHtml] bit NOT NULL,
    [IsSee] bit NOT NULL,
    [IsToDel] bit NOT NULL,
    [IsFromDel] bit NOT NULL,
    [SendTime] datetime NOT NULL
);
CREATE TABLE [dbo].[SuperNote] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] bigint NOT NULL,
    [Type] tinyint NOT NULL,
    [Url] nvarchar(500) NULL,
    [Title] nvarchar(100) NULL,
    [Faceurl] nvarchar(500) NULL,
    [AddTime] datetime NOT NULL
);
CREATE TABLE [dbo].[Album] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] bigint NOT NULL,
    [Name] nvarchar(50) NULL,
    [Description] nvarchar(500) NULL,
    [Location] nvarchar(50) NULL,
    [FaceUrl] nvarchar(500) NULL,
    [Order] int NOT NULL,
    [ShowLevel] int NOT NULL,
    [Count] int NOT NULL,
    [AddTime] datetime NOT NULL
);
CREATE TABLE [dbo].[Photo] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AlbumID] bigint NOT NULL,
    [UserID] bigint NOT NULL
);
CREATE TABLE [dbo].[Entry] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(100) NULL,
    [Status] int NOT NULL,
    [CreaterID] bigint NOT NULL,
    [UpdateTime] datetime NOT NULL,
    [EditCount] int NOT NULL,
    [CurrentID] bigint NULL
);
CREATE TABLE [dbo].[EntryVersion] (
    [ID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [EntryID] bigint NOT NULL,
    [UserID] bigint NOT NULL,
    [Status] int NOT NULL,
    [Reference] nvarchar(500) NULL,
    [Ext] ntext NULL,
    [AddTime] datetime NOT NULL
);
