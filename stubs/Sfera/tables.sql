-- Tabele zastępczego API automatyzacji ERP (stubs/Sfera): tu trafiają zmiany wykonane przez program
CREATE TABLE ErpItemGroup (Id INT IDENTITY(1,1) PRIMARY KEY, ItemId INT NOT NULL, GroupId INT NOT NULL);
CREATE TABLE ErpItemFeature (Id INT IDENTITY(1,1) PRIMARY KEY, ItemId INT NOT NULL, FeatureId INT NOT NULL);
CREATE TABLE ErpItemShop (Id INT IDENTITY(1,1) PRIMARY KEY, ItemId INT NOT NULL, Enabled BIT NOT NULL);
CREATE TABLE ErpTemplateRun (Id INT IDENTITY(1,1) PRIMARY KEY, TemplateId INT NOT NULL, Operator NVARCHAR(100) NULL, RunAt DATETIME NOT NULL);
