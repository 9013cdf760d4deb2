-- The SQLite schema of the Acme demo model. Int32 columns are declared "int", so that the
-- provider reads them as Int32. The store writes EmployeeTypeId (from the rowid) and every
-- TimeStamp through the triggers below; the TimeStamp is the model's concurrency token.
CREATE TABLE [Region] (
    [RegionId] int NOT NULL PRIMARY KEY
);
CREATE TABLE [EmployeeType] (
    [EmployeeTypeId] int PRIMARY KEY,
    [Name] nvarchar(100) NOT NULL,
    [CreatedBy] nvarchar(50),
    [CreatedDate] datetime,
    [ModifiedBy] nvarchar(50),
    [ModifiedDate] datetime,
    [TimeStamp] blob
);
CREATE TABLE [Employee] (
    [EmployeeId] int NOT NULL PRIMARY KEY,
    [EmployeeTypeId] int NOT NULL REFERENCES [EmployeeType] ([EmployeeTypeId])
);
CREATE TABLE [Territory] (
    [TerritoryId] nvarchar(20) NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NOT NULL,
    [RegionId] int NOT NULL REFERENCES [Region] ([RegionId]),
    [CreatedBy] nvarchar(50),
    [CreatedDate] datetime,
    [ModifiedBy] nvarchar(50),
    [ModifiedDate] datetime,
    [TimeStamp] blob
);
CREATE TABLE [EmployeeTerritory] (
    [EmployeeId] int NOT NULL REFERENCES [Employee] ([EmployeeId]),
    [TerritoryId] nvarchar(20) NOT NULL REFERENCES [Territory] ([TerritoryId]),
    PRIMARY KEY ([EmployeeId], [TerritoryId])
);
CREATE TRIGGER [EmployeeType_Insert] AFTER INSERT ON [EmployeeType] BEGIN
    UPDATE [EmployeeType] SET [EmployeeTypeId] = new.rowid, [TimeStamp] = randomblob(8) WHERE rowid = new.rowid;
END;
CREATE TRIGGER [EmployeeType_Update] AFTER UPDATE ON [EmployeeType] BEGIN
    UPDATE [EmployeeType] SET [TimeStamp] = randomblob(8) WHERE rowid = new.rowid;
END;
CREATE TRIGGER [Territory_Insert] AFTER INSERT ON [Territory] BEGIN
    UPDATE [Territory] SET [TimeStamp] = randomblob(8) WHERE rowid = new.rowid;
END;
CREATE TRIGGER [Territory_Update] AFTER UPDATE ON [Territory] BEGIN
    UPDATE [Territory] SET [TimeStamp] = randomblob(8) WHERE rowid = new.rowid;
END;
