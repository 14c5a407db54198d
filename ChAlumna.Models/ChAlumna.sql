CREATE TABLE [dbo].[School] (
	[trueid] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[id] bigint NULL,
	[school] nvarchar(50) NOT NULL,
	[province] bigint NULL,
	[ispudate] bit NOT NULL,
	[schoolclass] int NOT NULL
);
CREATE TABLE [dbo].[Xueyuan] (
	[trueid] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[id] bigint NULL,
	[xueyuan] nvarchar(50) NOT NULL,
	[school] bigint NOT NULL,
	[schoolclass] int NOT NULL
);
CREATE TABLE [dbo].[Province] (
	[trueid] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[id] int NULL,
	[name] nvarchar(50) NOT NULL
);
CREATE TABLE [dbo].[QinShi] (
	[trueid] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[id] bigint NULL,
	[QinShi] nvarchar(50) NOT NULL,
	[School] bigint NOT NULL,
	[SchoolClass] int NOT NULL
);
CREATE TABLE [dbo].[SchoolInformation] (
	[userid] bigint NOT NULL PRIMARY KEY,
	[University] bigint NOT NULL,
	[Grade] smallint NULL,
	[XueYuan] bigint NULL,
	[QinShi] bigint NULL,
	[HighSchool] bigint NULL,
	[JuniorSchool] bigint NULL
);
CREATE TABLE [dbo].[Profile] (
	[UserId] bigint NOT NULL PRIMARY KEY,
	[ShowText] nvarchar(20) NULL,
	[ShowTextTime] smalldatetime NULL,
	[Score] bigint NOT NULL,
	[ShowScore] bigint NOT NULL,
	[DelScore] bigint NOT NULL,
	[MagicBox] ntext NOT NULL,
	[FaceShowLevel] tinyint NOT NULL,
	[BasicInfoShowLevel] tinyint NOT NULL,
	[SchoolInfoShowLevel] tinyint NOT NULL,
	[ContactInfoShowLevel] tinyint NOT NULL,
	[PersonalInfoShowLevel] tinyint NOT NULL,
	[AllShowLevel] tinyint NOT NULL,
	[MessageAll] bigint NOT NULL,
	[MessageCount] bigint NOT NULL,
	[FileSizeAll] bigint NOT NULL,
	[FileSizeCount] bigint NOT NULL,
	[FriendAll] bigint NOT NULL,
	[FriendCount] bigint NOT NULL,
	[LogCount] bigint NOT NULL,
	[CommentCount] bigint NOT NULL,
	[GroupCount] int NOT NULL,
	[IsMagicBox] bit NOT NULL,
	[ViewCount] bigint NOT NULL,
	[CreateTime] smalldatetime NOT NULL,
	[IsStar] bit NOT NULL,
	[IsUpdate] bit NOT NULL,
	[Applications] varchar(4000) NULL,
	[Applicationlist] varchar(4000) NULL,
	[AlbumCount] bigint NOT NULL,
	[field] tinyint NULL,
	[InField] bit NOT NULL
);
CREATE TABLE [dbo].[Log] (
	[id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY
);
CREATE TABLE [dbo].[Push] (
	[id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Logid] bigint NOT NULL REFERENCES [dbo].[Log] ([id]) ON DELETE CASCADE,
	[userid] bigint NOT NULL,
	[PushTime] smalldatetime NOT NULL
);
