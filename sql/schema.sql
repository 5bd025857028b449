-- Tabele i widoki programu (tylko kolumny używane przez program)
CREATE TABLE Zzzqa_Rfz_Pamietanie (
    PaId INT IDENTITY(1,1) PRIMARY KEY,
    PaIdView INT NOT NULL,
    PaLook1 NVARCHAR(255) NULL,
    PaLook2 NVARCHAR(255) NULL,
    PaLook3 NVARCHAR(255) NULL,
    PaDate1 DATETIME NULL,
    PaDate2 DATETIME NULL,
    PaCheckedCombo1 NVARCHAR(255) NULL,
    PaCheckedCombo2 NVARCHAR(255) NULL,
    PaTxt1 NVARCHAR(255) NULL,
    PaTxt2 NVARCHAR(255) NULL
);

CREATE TABLE Zzzqa_Rfz_Ustawienia (
    UsId INT PRIMARY KEY,
    UsKatalog NVARCHAR(260) NULL,
    UsKategoriaLot INT NULL,
    UsKategoriaMorze INT NULL,
    UsLicNr NVARCHAR(50) NOT NULL,
    UsLicNazwa NVARCHAR(200) NULL,
    UsLicUlica NVARCHAR(100) NULL,
    UsLicNrDomu NVARCHAR(20) NULL,
    UsLicNrLokalu NVARCHAR(20) NULL,
    UsLicKodPt NVARCHAR(10) NULL,
    UsLicMiejsc NVARCHAR(100) NULL,
    UsLicNip NVARCHAR(20) NULL
);

-- wersja ewaluacyjna: numer licencji 0, bez posiadacza
INSERT INTO Zzzqa_Rfz_Ustawienia (UsId, UsKatalog, UsLicNr, UsLicNazwa, UsLicUlica, UsLicNrDomu, UsLicNrLokalu, UsLicKodPt, UsLicMiejsc, UsLicNip)
VALUES (1, N'', N'MA==', N'', N'', N'', N'', N'', N'', N'');

CREATE TABLE Zzzqa_Ama_Dziennik (
    DzId INT IDENTITY(1,1) PRIMARY KEY,
    DzIdPracownika INT NULL,
    DzIdWiersza1 NVARCHAR(50) NULL,
    DzIdWiersza2 NVARCHAR(50) NULL,
    DzOperacja INT NULL,
    DzPolecenie NVARCHAR(4000) NULL,
    DzTabela INT NULL
);

CREATE TABLE Zzzqa_Anz_SzablonyKont (
    SkId INT IDENTITY(1,1) PRIMARY KEY,
    SkNazwa NVARCHAR(100) NOT NULL,
    SkSymbolRokObrotowy NVARCHAR(20) NULL,
    SkRewSerwer NVARCHAR(100) NULL,
    SkRewBaza NVARCHAR(100) NULL,
    SkRewLogin NVARCHAR(50) NULL,
    SkRewHaslo NVARCHAR(100) NULL,
    SkRewAutent BIT NOT NULL DEFAULT 0
);

CREATE TABLE Zzzqa_Anz_SzablonyKontItem (
    SkiId INT IDENTITY(1,1) PRIMARY KEY,
    SkiIdSzablonu INT NOT NULL,
    SkiTypPlanuKont INT NOT NULL,
    SkiIdPlanuKont INT NOT NULL
);

-- kategorie produktów systemu ERP (w bazie ERP) i widok programu nad nimi
CREATE TABLE sl_KategoriaProduktu (
    kp_Id INT IDENTITY(1,1) PRIMARY KEY,
    kp_Nazwa NVARCHAR(50) NOT NULL
);

CREATE VIEW vKategoriaprodukt AS SELECT kp_Id AS id, kp_Nazwa AS nazwa FROM sl_KategoriaProduktu;

-- wydania zewnętrzne i pozycje zleceń produkcyjnych (wydruki dokumentów i etykiet)
CREATE TABLE Zzzqa_Ama_WydanieZewn (
    WzId INT IDENTITY(1,1) PRIMARY KEY,
    WzNumerPelny NVARCHAR(50) NOT NULL,
    WzData DATETIME NULL,
    WzIdPracownika INT NULL
);

CREATE TABLE Zzzqa_Ama_WydanieZewnItem (
    WziId INT IDENTITY(1,1) PRIMARY KEY,
    WziIdWydaniaZewn INT NOT NULL,
    WziIdDokPoz INT NULL,
    WziIlosc DECIMAL(18,3) NOT NULL DEFAULT 0
);

CREATE TABLE Zzzqa_Ama_ZlecProdItem (
    ZpiId INT IDENTITY(1,1) PRIMARY KEY,
    ZpiIdZlecProd INT NOT NULL,
    ZpiIdDokPoz INT NULL,
    ZpiIlosc DECIMAL(18,3) NOT NULL DEFAULT 0,
    ZpiIloscDodatk DECIMAL(18,3) NOT NULL DEFAULT 0,
    ZpiIloscZrealiz DECIMAL(18,3) NOT NULL DEFAULT 0,
    ZpiUwzgledniac BIT NOT NULL DEFAULT 1
);
