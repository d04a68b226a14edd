-- Schema of Ordinace.mdb (a SQLite file under the Access name); the build runs this with sqlite3 when the database is missing.

-- settings: one row
CREATE TABLE nastaveni (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    ico VARCHAR(10),
    proxyserver VARCHAR(100),
    proxyport INT,
    proxyuser VARCHAR(50),
    proxypassword VARCHAR(50),
    proxyuserdomain VARCHAR(50)
);

CREATE TABLE uzivatele (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    podpis VARCHAR(100)
);

CREATE TABLE pracoviste (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    nazev VARCHAR(100)
);

CREATE TABLE pacienti (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    titul VARCHAR(20),
    jmeno VARCHAR(50),
    prijmeni VARCHAR(50),
    rodnecislo VARCHAR(11),
    kodpojistovny VARCHAR(3)
);

-- code lists (Knihovna.importujCiselnik; sizes from its Parameters.Add)
-- Yes/No columns: "ON CONFLICT REPLACE" turns a written NULL into the default 0, as Access does (the import writes NULL to uzi and autokop).
CREATE TABLE diagnozy (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(5),
    zna VARCHAR(1),
    poh VARCHAR(1),
    vod VARCHAR(2),
    vdo VARCHAR(2),
    naz VARCHAR(70),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE vykony (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(5),
    odb VARCHAR(3),
    ome VARCHAR(1),
    omo VARCHAR(30),
    naz VARCHAR(254),
    vys VARCHAR(254),
    zum VARCHAR(1),
    tvy DOUBLE,
    ctn DOUBLE,
    pmz INT,
    pma INT,
    pjp VARCHAR(1),
    bod INT,
    kat VARCHAR(2),
    uma DOUBLE,
    ubo DOUBLE,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE leky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(7),
    naz VARCHAR(70),
    dop VARCHAR(30),
    cesta VARCHAR(7),
    forma VARCHAR(19),
    baleni VARCHAR(22),
    sila VARCHAR(15),
    obal VARCHAR(3),
    vyr VARCHAR(3),
    zem VARCHAR(3),
    drz VARCHAR(4),
    zemdrz VARCHAR(3),
    uhr1 DOUBLE,
    orc DOUBLE,
    mfc DOUBLE,
    lim1 VARCHAR(2),
    ome1 VARCHAR(27),
    ind1 VARCHAR(1),
    puhr1 VARCHAR(1),
    uhrproc DOUBLE,
    zvl VARCHAR(1),
    dnc VARCHAR(1),
    txl VARCHAR(1),
    tax DOUBLE,
    atc VARCHAR(7),
    atc3 VARCHAR(3),
    atc1 VARCHAR(1),
    s_reg VARCHAR(1),
    odtd VARCHAR(4),
    odtdj VARCHAR(2),
    odtdp DOUBLE,
    ekv DOUBLE,
    endx VARCHAR(1),
    dat VARCHAR(8),
    zap1 DOUBLE,
    uhr2 DOUBLE,
    zap2 DOUBLE,
    nezap VARCHAR(1),
    zpvyd VARCHAR(1),
    lim2 VARCHAR(2),
    ome2 VARCHAR(27),
    ind2 VARCHAR(1),
    upo2 VARCHAR(1),
    rp1 DOUBLE,
    rp2 VARCHAR(15),
    rp3 DOUBLE,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE lekyindiv (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(7),
    naz VARCHAR(70),
    dop VARCHAR(80),
    cesta VARCHAR(7),
    forma VARCHAR(19),
    baleni VARCHAR(22),
    sila VARCHAR(15),
    obal VARCHAR(3),
    typ VARCHAR(2),
    mjd VARCHAR(4),
    mno VARCHAR(8),
    uhr1 DOUBLE,
    mfc DOUBLE,
    lim1 VARCHAR(2),
    ome1 VARCHAR(27),
    ind1 VARCHAR(1),
    puhr1 VARCHAR(1),
    uhrproc DOUBLE,
    zvl VARCHAR(1),
    txl VARCHAR(1),
    tax DOUBLE,
    atc VARCHAR(7),
    atc3 VARCHAR(3),
    atc1 VARCHAR(1),
    zap1 DOUBLE,
    uhr2 DOUBLE,
    zap2 DOUBLE,
    nezap VARCHAR(1),
    zpvyd VARCHAR(1),
    rp1 VARCHAR(1),
    rp2 DOUBLE,
    rp3 VARCHAR(15),
    rp4 DOUBLE,
    rp5 INT,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE zdrprostredky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(7),
    naz VARCHAR(70),
    dop VARCHAR(80),
    pro VARCHAR(1),
    typ VARCHAR(2),
    mjd VARCHAR(4),
    vyr VARCHAR(3),
    zem VARCHAR(3),
    maxx DOUBLE,
    mfc DOUBLE,
    reu DOUBLE,
    lim VARCHAR(1),
    ome VARCHAR(27),
    upo VARCHAR(1),
    uhp DOUBLE,
    zvl VARCHAR(1),
    udo VARCHAR(10),
    skp VARCHAR(1),
    dat VARCHAR(8),
    kat VARCHAR(5),
    rp1 VARCHAR(1),
    rp2 DOUBLE,
    rp3 VARCHAR(15),
    rp4 DOUBLE,
    rp5 DOUBLE,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE odbornosti (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(3),
    naz VARCHAR(60),
    ph1 DOUBLE,
    ph2 DOUBLE,
    ph3 DOUBLE,
    ph4 DOUBLE,
    ph5 DOUBLE,
    pa1 DOUBLE,
    pa2 DOUBLE,
    sodb VARCHAR(3),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE doprava (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(2),
    naz VARCHAR(254),
    txt VARCHAR(254),
    tle DOUBLE,
    tos DOUBLE,
    pnm DOUBLE,
    pzn DOUBLE,
    ren DOUBLE,
    cen DOUBLE,
    bod DOUBLE,
    dokl INT,
    pwkm VARCHAR(1),
    pvkc VARCHAR(1),
    vakm VARCHAR(1),
    vakc VARCHAR(1),
    smsaz VARCHAR(1),
    smbod VARCHAR(1),
    smpau VARCHAR(1),
    szpmn VARCHAR(1),
    minuh INT,
    drun INT,
    druk INT,
    rez1 INT,
    rez2 INT,
    rez3 INT,
    rez4 INT,
    rez5 INT,
    rez6 INT,
    rez7 INT,
    rez8 INT,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE pojistovny (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(3),
    nazev VARCHAR(100),
    adresa1 VARCHAR(100),
    adresa2 VARCHAR(100),
    obec VARCHAR(100),
    psc VARCHAR(6),
    telefon VARCHAR(30),
    mobil VARCHAR(30),
    email VARCHAR(100),
    web VARCHAR(100),
    jmeno VARCHAR(30),
    ic VARCHAR(10),
    dic VARCHAR(20),
    bod INT,
    pocet INT,
    splatnost INT,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE psc (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    nazcobce VARCHAR(100),
    psc VARCHAR(5),
    nazpost VARCHAR(100),
    kodokresu VARCHAR(5),
    nazokresu VARCHAR(100),
    nazobce VARCHAR(100),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE icpp (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    icpp VARCHAR(8),
    odb VARCHAR(3),
    od DATETIME,
    do DATETIME,
    nazz VARCHAR(80),
    nap VARCHAR(80),
    adr2 VARCHAR(80),
    adr1 VARCHAR(80),
    psc VARCHAR(5),
    pri VARCHAR(80),
    uzi BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    nesmlvzp VARCHAR(1),
    kod VARCHAR(8),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE vekkoeficient (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod INT,
    vekod INT,
    vekdo INT,
    vekkoef DOUBLE,
    datod VARCHAR(4),
    datdo VARCHAR(4),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE degreskoef (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    pojistencu DOUBLE,
    koeficient DOUBLE,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE cisockovani (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod INT,
    davka INT,
    poradi VARCHAR(12),
    nazev VARCHAR(30),
    poznamka VARCHAR(255),
    zactyd INT,
    zacmes INT,
    zacrok INT,
    kontyd INT,
    konmes INT,
    konrok INT,
    ochrana INT,
    autokop BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    nazlatky VARCHAR(35),
    sarze VARCHAR(20),
    expirace DATETIME,
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE cislaborator (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(20),
    nazev VARCHAR(100),
    jednotka VARCHAR(50),
    dolnimez DOUBLE,
    hornimez DOUBLE,
    systemtext VARCHAR(50),
    procedura VARCHAR(50),
    vlastni BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

-- lab profiles: a named set of lab tests
CREATE TABLE cislaboratorprofil (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    kod VARCHAR(20),
    nazev VARCHAR(100)
);

CREATE TABLE cislaboratorpolozky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idprofilu INT,
    kod VARCHAR(20),
    nazev VARCHAR(100),
    jednotka VARCHAR(50),
    dolnimez DOUBLE,
    hornimez DOUBLE,
    idciselniku INT
);

-- stored phrases (VyberTextu)
CREATE TABLE texty (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    nazev VARCHAR(100),
    obsah MEMO
);

-- named doses (VyberDavky)
CREATE TABLE davky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    davka VARCHAR(100),
    dd DOUBLE
);

-- patient records
CREATE TABLE dekurz (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    idlekare INT,
    datumvysetreni DATETIME,
    kodpojistovny VARCHAR(3),
    obsah MEMO,
    diagnoza1 VARCHAR(5),
    diagnoza2 VARCHAR(5),
    diagnoza3 VARCHAR(5),
    diagnoza4 VARCHAR(5),
    storno BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE dlouhodobenemoci (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    diagnozakod VARCHAR(5),
    diagnozanazev VARCHAR(70),
    poznamka VARCHAR(255)
);

CREATE TABLE dlouhodobeleky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    lekkod VARCHAR(7),
    leknazev VARCHAR(70),
    lekdoplnek VARCHAR(80),
    poznamka VARCHAR(255),
    davkovani VARCHAR(100),
    ukonceno BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE alergierizika (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    nazev VARCHAR(100),
    poznamka VARCHAR(255)
);

CREATE TABLE ockovani (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    nazev VARCHAR(30),
    davka INT,
    datum DATETIME,
    sarze VARCHAR(20),
    expirace DATETIME
);

CREATE TABLE infekcninemoci (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    rokmesic VARCHAR(10),
    koddiagnozy VARCHAR(5),
    nazevdiagnozy VARCHAR(70)
);

-- typ: 0 RA, 1 OA, 2 PA, 3 SA, 4 odborna, 5 alergicka, 6 urazova, 7 status praesens, 8 lekova, 9 nynejsi onemocneni
CREATE TABLE anamnezy (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    typ INT,
    obsah MEMO
);

CREATE TABLE dispenzarizace (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    kodskupiny VARCHAR(10),
    nazev VARCHAR(100),
    diagnozakod VARCHAR(5),
    diagnozanazev VARCHAR(70),
    od DATETIME
);

CREATE TABLE hospitalizace (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    od DATETIME,
    do DATETIME,
    oddeleni VARCHAR(100),
    diagnozakod VARCHAR(5),
    poznamka VARCHAR(255)
);

CREATE TABLE tlakpulz (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    datum DATETIME,
    tlak VARCHAR(10),
    pulz VARCHAR(10)
);

CREATE TABLE hmotnostvyska (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    datum DATETIME,
    hmotnost INT,
    vyska INT
);

CREATE TABLE sedimentace (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    datum DATETIME,
    hodnota VARCHAR(20)
);

-- lab requests of a patient and their items (laboratorepolozky.idzadanky -> laboratore.id)
CREATE TABLE laboratore (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    idlekare INT,
    datum DATETIME,
    profil VARCHAR(255)
);

CREATE TABLE laboratorepolozky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idzadanky INT,
    kod VARCHAR(20),
    nazev VARCHAR(100),
    jednotka VARCHAR(50),
    dolnimez DOUBLE,
    hornimez DOUBLE,
    hodnota DOUBLE,
    idciselniku INT
);

CREATE TABLE uskutecnenevykony (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    iddekurzu INT,
    datum DATETIME,
    kod VARCHAR(5),
    pocet INT
);

CREATE TABLE neschopenky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    cislo VARCHAR(20),
    neschopenod DATETIME,
    koddiagnozy VARCHAR(5)
);

CREATE TABLE vystavenerecepty (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    iddekurzu INT,
    datum DATETIME,
    kodrec1 VARCHAR(7),
    kodrec2 VARCHAR(7)
);

CREATE TABLE regpoplatky (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    iddekurzu INT,
    idlekare INT,
    datumplatby DATETIME,
    vykon VARCHAR(5)
);

CREATE TABLE registrace (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    idpacienta INT,
    idlekare INT,
    datum DATETIME
);

INSERT INTO nastaveni (ico, proxyserver, proxyport, proxyuser, proxypassword, proxyuserdomain) VALUES ('', '', 0, '', '', '');
