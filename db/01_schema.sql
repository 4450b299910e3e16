-- OnDoc database: tables. Flags are BOOL so that they read back as True/False.

CREATE TABLE mitarbeiter (
    mitarbeiternr INT PRIMARY KEY,
    tgnummer VARCHAR(20) NOT NULL,
    name VARCHAR(100) NOT NULL,
    vorname VARCHAR(100) NOT NULL DEFAULT '',
    kurzzeichen VARCHAR(10) NOT NULL DEFAULT '',
    email VARCHAR(200) NOT NULL DEFAULT '',
    funktion VARCHAR(100) NOT NULL DEFAULT '',
    kube BOOL NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE ondoc_admin (
    id INT AUTO_INCREMENT PRIMARY KEY,
    tgnummer VARCHAR(20) NOT NULL,
    bemerkung VARCHAR(200) NOT NULL DEFAULT ''
);

CREATE TABLE team (
    teamnr INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE mitarbeiter_team (
    mitarbeiternr INT NOT NULL,
    teamnr INT NOT NULL,
    PRIMARY KEY (mitarbeiternr, teamnr)
);

CREATE TABLE profil (
    profilnr INT AUTO_INCREMENT PRIMARY KEY,
    mitarbeiternr INT NOT NULL,
    bezeichnung VARCHAR(100) NOT NULL,
    standard BOOL NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1,
    unterschriftlinks INT NULL,
    unterschriftrechts INT NULL,
    teamnr INT NULL,
    versandoption VARCHAR(20) NOT NULL DEFAULT 'B2_POST'
);

CREATE TABLE Mitarbeiter_Favoriten (
    mitarbeiternr INT NOT NULL,
    dokumenttypnr INT NOT NULL,
    PRIMARY KEY (mitarbeiternr, dokumenttypnr)
);

CREATE TABLE mitarbeiter_gridsettings (
    id INT AUTO_INCREMENT PRIMARY KEY,
    mitarbeiterid INT NOT NULL,
    datum DATETIME NULL,
    aktiv BOOL NOT NULL DEFAULT 1,
    bezeichnung VARCHAR(100) NOT NULL,
    gridsettings LONGTEXT NULL,
    standard BOOL NOT NULL DEFAULT 0,
    preview INT NOT NULL DEFAULT 0,
    attributes INT NOT NULL DEFAULT 0,
    splitterdistance INT NOT NULL DEFAULT 0
);

CREATE TABLE partner (
    nrpar00 INT PRIMARY KEY,
    bkpar00 VARCHAR(100) NOT NULL,
    saldiert BOOL NOT NULL DEFAULT 0,
    anrede VARCHAR(50) NOT NULL DEFAULT '',
    name VARCHAR(100) NOT NULL DEFAULT '',
    vorname VARCHAR(100) NOT NULL DEFAULT '',
    strasse VARCHAR(100) NOT NULL DEFAULT '',
    plz VARCHAR(10) NOT NULL DEFAULT '',
    ort VARCHAR(100) NOT NULL DEFAULT '',
    briefanrede VARCHAR(200) NOT NULL DEFAULT '',
    banklagernd BOOL NOT NULL DEFAULT 0,
    kubenr INT NULL
);

CREATE TABLE Partner_Rel (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Person_Nummer INT NOT NULL,
    BP_Nr INT NOT NULL,
    Aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE Postzustellung (
    nreintrag INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE office_vorlage (
    office_vorlagenr INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    apptype VARCHAR(10) NOT NULL,
    extension VARCHAR(10) NOT NULL,
    vorlage LONGBLOB NULL,
    aktiv BOOL NOT NULL DEFAULT 1,
    mutiert_am DATETIME NULL
);

CREATE TABLE dokumenttyp (
    dokumenttypnr INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    beschreibung VARCHAR(255) NOT NULL DEFAULT '',
    office_vorlagenr INT NULL,
    uri VARCHAR(500) NULL,
    Versandstrasse_moeglich BOOL NOT NULL DEFAULT 0,
    vertrag BOOL NOT NULL DEFAULT 0,
    faksimile BOOL NOT NULL DEFAULT 0,
    toapprove BOOL NOT NULL DEFAULT 0,
    bearbeitung_zwingend BOOL NOT NULL DEFAULT 0,
    zu_retournieren BOOL NOT NULL DEFAULT 0,
    barcode BOOL NOT NULL DEFAULT 0,
    serienbrief BOOL NOT NULL DEFAULT 0,
    nativ BOOL NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1
);

-- erstellung: 1 business partner, 2 person
CREATE TABLE Dokumenttyp_BP_Person_Erstellung (
    dokumenttypnr INT PRIMARY KEY,
    erstellung INT NOT NULL
);

CREATE TABLE dokumentpaket (
    dokumentpaketnr INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    beschreibung VARCHAR(255) NOT NULL DEFAULT '',
    hinweis VARCHAR(255) NOT NULL DEFAULT '',
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE dokumentpaket_dokumenttyp (
    id INT AUTO_INCREMENT PRIMARY KEY,
    dokumentpaketnr INT NOT NULL,
    dokumenttypnr INT NOT NULL,
    zwingend BOOL NOT NULL DEFAULT 0,
    sort INT NOT NULL DEFAULT 0
);

CREATE TABLE Vorlagenfeldregel (
    vorlagenfeldregelnr INT PRIMARY KEY,
    dokumenttypnr INT NOT NULL DEFAULT 0,
    bezeichnung VARCHAR(100) NOT NULL,
    feldname VARCHAR(100) NOT NULL,
    datentyp VARCHAR(20) NOT NULL DEFAULT 'TEXT',
    lookup VARCHAR(50) NOT NULL DEFAULT '',
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE dokumentstatus (
    dokumentstatusnr INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    sort INT NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE dokumentnummer (
    nr INT AUTO_INCREMENT PRIMARY KEY
);

CREATE TABLE dokument (
    dokumentid VARCHAR(30) PRIMARY KEY,
    dokumenttypnr INT NOT NULL,
    nrpar00 INT NOT NULL DEFAULT 0,
    bezeichnung VARCHAR(255) NOT NULL DEFAULT '',
    dokumentdatum DATETIME NULL,
    erstellt_am DATETIME NOT NULL,
    ersteller INT NOT NULL DEFAULT 0,
    mutiertam DATETIME NULL,
    mutierer INT NOT NULL DEFAULT 0,
    verantwortlich INT NOT NULL DEFAULT 0,
    zustaendig INT NOT NULL DEFAULT 0,
    teamnr INT NOT NULL DEFAULT 0,
    status INT NOT NULL DEFAULT 1,
    postzustellung INT NOT NULL DEFAULT 0,
    unterschriftlinks INT NOT NULL DEFAULT 0,
    unterschriftrechts INT NOT NULL DEFAULT 0,
    toApprove BOOL NOT NULL DEFAULT 0,
    approved BOOL NOT NULL DEFAULT 0,
    approval1 BOOL NOT NULL DEFAULT 0,
    approval2 BOOL NOT NULL DEFAULT 0,
    bearbeitung_zwingend BOOL NOT NULL DEFAULT 0,
    faksimile BOOL NOT NULL DEFAULT 0,
    signiert BOOL NOT NULL DEFAULT 0,
    zu_retournieren BOOL NOT NULL DEFAULT 0,
    termin DATETIME NULL,
    wiederbearbeitung BOOL NOT NULL DEFAULT 0,
    barcode VARCHAR(50) NOT NULL DEFAULT '',
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE dokumentinhalt (
    dokumentid VARCHAR(30) PRIMARY KEY,
    inhalt LONGBLOB NULL,
    extension VARCHAR(10) NOT NULL
);

CREATE TABLE DokInBearbeitung (
    dokumentid VARCHAR(30) PRIMARY KEY,
    mitarbeiternr INT NOT NULL,
    seit DATETIME NOT NULL
);

CREATE TABLE dokument_bewilligung (
    id INT AUTO_INCREMENT PRIMARY KEY,
    dokumentid VARCHAR(30) NOT NULL,
    mitarbeiter_bewilligung INT NOT NULL,
    bewilligt BOOL NOT NULL DEFAULT 0,
    bewilligt_am DATETIME NULL,
    abgelehnt BOOL NOT NULL DEFAULT 0,
    bewilligungstyp INT NOT NULL DEFAULT 1,
    erstellt_am DATETIME NULL,
    mutiert_am DATETIME NULL,
    mutierer INT NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1,
    notiz TEXT NULL,
    betreff VARCHAR(255) NULL,
    notizgrund TEXT NULL
);

CREATE TABLE edex_sb_serienbrief (
    serienbriefnr INT AUTO_INCREMENT PRIMARY KEY,
    bezeichnung VARCHAR(255) NOT NULL DEFAULT '',
    dokumenttypnr INT NOT NULL,
    profilnr INT NOT NULL DEFAULT 0,
    ersteller INT NOT NULL DEFAULT 0,
    erstellt_am DATETIME NULL,
    mutiert_am DATETIME NULL,
    mutierer INT NOT NULL DEFAULT 0,
    unterschriftlinks INT NOT NULL DEFAULT 0,
    unterschriftrechts INT NOT NULL DEFAULT 0,
    toApprove BOOL NOT NULL DEFAULT 0,
    approved BOOL NOT NULL DEFAULT 0,
    approval1 BOOL NOT NULL DEFAULT 0,
    approval2 BOOL NOT NULL DEFAULT 0,
    status INT NOT NULL DEFAULT 0,
    daten LONGTEXT NULL,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE edex_sb_serienbrief_dokument (
    inteintragnr INT AUTO_INCREMENT PRIMARY KEY,
    serienbriefnr INT NOT NULL,
    dokumentid VARCHAR(30) NOT NULL,
    partnernr INT NOT NULL DEFAULT 0,
    dokument LONGBLOB NULL,
    erstellt_am DATETIME NULL
);

CREATE TABLE serienbrief_bewilligung (
    id INT AUTO_INCREMENT PRIMARY KEY,
    serienbriefnr INT NOT NULL,
    mitarbeiter_bewilligung INT NOT NULL,
    bewilligt BOOL NOT NULL DEFAULT 0,
    bewilligt_am DATETIME NULL,
    abgelehnt BOOL NOT NULL DEFAULT 0,
    bewilligungstyp INT NOT NULL DEFAULT 1,
    erstellt_am DATETIME NULL,
    mutiert_am DATETIME NULL,
    mutierer INT NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1,
    notiz TEXT NULL,
    betreff VARCHAR(255) NULL,
    notizgrund TEXT NULL
);

-- fnkt: 1 reserved for the mailing line, 2 for billing
CREATE TABLE versandstrasse_reserviert (
    dokumentid VARCHAR(30) PRIMARY KEY,
    mitarbeiternr INT NOT NULL,
    fnkt INT NOT NULL,
    reserviert_am DATETIME NOT NULL
);

-- status: 2 being prepared, 1 dispatched
CREATE TABLE versandcouvert (
    couvertnr INT AUTO_INCREMENT PRIMARY KEY,
    paketnr VARCHAR(40) NOT NULL,
    partnernr INT NOT NULL,
    versandoption VARCHAR(20) NOT NULL,
    mitteilung TEXT NULL,
    gas VARCHAR(100) NOT NULL DEFAULT '',
    gasadresse VARCHAR(255) NOT NULL DEFAULT '',
    serienbriefnr INT NOT NULL DEFAULT 0,
    status INT NOT NULL DEFAULT 2,
    mitarbeiternr INT NOT NULL DEFAULT 0,
    erstellt_am DATETIME NULL
);

CREATE TABLE versandcouvert_dokument (
    id INT AUTO_INCREMENT PRIMARY KEY,
    couvertnr INT NOT NULL,
    dokumentid VARCHAR(30) NOT NULL
);

CREATE TABLE OnDoc_DocLog (
    id INT AUTO_INCREMENT PRIMARY KEY,
    datum DATETIME NOT NULL,
    mitarbeiternr INT NOT NULL DEFAULT 0,
    dokumentid VARCHAR(30) NOT NULL DEFAULT '',
    partnernr VARCHAR(20) NOT NULL DEFAULT '',
    aktion VARCHAR(255) NOT NULL DEFAULT '',
    meldung TEXT NULL,
    quelle VARCHAR(100) NOT NULL DEFAULT ''
);

-- Each flag column names the ribbon function of the document list that the group may use.
CREATE TABLE Relaunch_Berechtigungsgruppe (
    id INT PRIMARY KEY,
    bezeichnung VARCHAR(100) NOT NULL,
    RibbonButtonCreateNewSerienbrief BOOL NOT NULL DEFAULT 0,
    RibbonButtonCreateNewPaket BOOL NOT NULL DEFAULT 0,
    ribbonButtonVersandstrasse BOOL NOT NULL DEFAULT 0,
    RibbonTabNativVorlagen BOOL NOT NULL DEFAULT 0,
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE Relaunch_Berechtigungsgruppe_Mitarbeiter (
    id INT AUTO_INCREMENT PRIMARY KEY,
    berechtigungsgruppeid INT NOT NULL,
    mitarbeiternr INT NOT NULL
);

CREATE TABLE OnDoc_EDK_Routing (
    id INT AUTO_INCREMENT PRIMARY KEY,
    dokumenttypnr INT NOT NULL,
    ziel VARCHAR(100) NOT NULL,
    bemerkung VARCHAR(255) NOT NULL DEFAULT '',
    aktiv BOOL NOT NULL DEFAULT 1
);

CREATE TABLE OnDoc_EDK_Log (
    id INT AUTO_INCREMENT PRIMARY KEY,
    datum DATETIME NOT NULL,
    dokumentid VARCHAR(30) NOT NULL DEFAULT '',
    partnernr INT NOT NULL DEFAULT 0,
    status VARCHAR(50) NOT NULL DEFAULT '',
    meldung TEXT NULL
);

CREATE TABLE OnDoc_QDF_Log (
    id INT AUTO_INCREMENT PRIMARY KEY,
    datum DATETIME NOT NULL,
    mitarbeiternr INT NOT NULL DEFAULT 0,
    funktion VARCHAR(100) NOT NULL DEFAULT '',
    dokumentid VARCHAR(30) NOT NULL DEFAULT '',
    meldung TEXT NULL
);

CREATE TABLE OnDoc_Admin_VorlagenSync (
    id INT AUTO_INCREMENT PRIMARY KEY,
    office_vorlagenr INT NOT NULL,
    bezeichnung VARCHAR(100) NOT NULL,
    quelle VARCHAR(255) NOT NULL DEFAULT '',
    synchronisiert_am DATETIME NULL,
    status VARCHAR(50) NOT NULL DEFAULT ''
);

-- Named grid layouts (TableHelper.FormatTable): the columns shown, their captions and widths.
CREATE TABLE OnDoc_Gridlayout (
    id INT AUTO_INCREMENT PRIMARY KEY,
    layout VARCHAR(50) NOT NULL,
    spalte VARCHAR(50) NOT NULL,
    caption VARCHAR(100) NOT NULL DEFAULT '',
    breite INT NOT NULL DEFAULT 0,
    reihenfolge INT NOT NULL DEFAULT 0
);
