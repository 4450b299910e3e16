-- OnDoc database: functions and views (column names as the program reads them).

DELIMITER //
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC
RETURN NOW() //

CREATE FUNCTION str(n DOUBLE) RETURNS VARCHAR(30) DETERMINISTIC
RETURN LPAD(CAST(ROUND(n) AS CHAR), 10, ' ') //

CREATE FUNCTION BinaryToBase64(b LONGBLOB) RETURNS LONGTEXT DETERMINISTIC
RETURN REPLACE(TO_BASE64(b), CHAR(10), '') //

-- 0 free, 1 in a dispatched couvert, 2 in a couvert being prepared
CREATE FUNCTION check_versandcouvert(id VARCHAR(30)) RETURNS INT READS SQL DATA
RETURN IFNULL((SELECT MIN(c.status) FROM versandcouvert c
               INNER JOIN versandcouvert_dokument cd ON cd.couvertnr = c.couvertnr
               WHERE cd.dokumentid = id), 0) //
DELIMITER ;

CREATE VIEW dokument_trefferliste AS
SELECT UPPER(IFNULL(i.extension, 'docx')) AS fileext,
       d.dokumentid,
       d.nrpar00 AS `Partner-Nr`,
       IFNULL(p.bkpar00, '') AS Partner,
       d.bezeichnung AS DokBez,
       IFNULL(t.bezeichnung, '') AS DokTyp,
       IFNULL(s.bezeichnung, '') AS Status,
       CONCAT(IFNULL(m.name, ''), ' ', IFNULL(m.vorname, '')) AS Verantwortlich,
       d.erstellt_am AS `Erstellt am`,
       d.mutiertam AS `Mutiert am`,
       d.termin AS Termin,
       (SELECT CONCAT(CASE WHEN b.abgelehnt = 1 THEN 'Abgelehnt' WHEN b.bewilligt = 1 THEN 'Geprüft' ELSE 'Offen' END, ' - ', bm.name, ' ', bm.vorname)
          FROM dokument_bewilligung b LEFT JOIN mitarbeiter bm ON bm.mitarbeiternr = b.mitarbeiter_bewilligung
         WHERE b.dokumentid = d.dokumentid AND b.bewilligungstyp = 1 AND b.aktiv = 1 ORDER BY b.id DESC LIMIT 1) AS `Prüfung_Links`,
       (SELECT CONCAT(CASE WHEN b.abgelehnt = 1 THEN 'Abgelehnt' WHEN b.bewilligt = 1 THEN 'Geprüft' ELSE 'Offen' END, ' - ', bm.name, ' ', bm.vorname)
          FROM dokument_bewilligung b LEFT JOIN mitarbeiter bm ON bm.mitarbeiternr = b.mitarbeiter_bewilligung
         WHERE b.dokumentid = d.dokumentid AND b.bewilligungstyp = 2 AND b.aktiv = 1 ORDER BY b.id DESC LIMIT 1) AS `Prüfung_Rechts`,
       CASE WHEN d.approved = 1 AND d.signiert = 0 THEN 'Geprüft/Unterzeichnen'
            WHEN d.toApprove = 1 AND d.approved = 0 THEN 'Zur Prüfung' ELSE '' END AS aktion,
       d.bearbeitung_zwingend AS Bearbeitung_Zwingend,
       d.toApprove AS toapprove,
       d.approved,
       d.faksimile,
       d.zu_retournieren,
       check_versandcouvert(d.dokumentid) AS Couvertiert,
       d.status AS Status_Bezeichnungnr,
       d.verantwortlich AS verantwortlichnr,
       d.dokumenttypnr,
       d.aktiv
  FROM dokument d
  LEFT JOIN dokumentinhalt i ON i.dokumentid = d.dokumentid
  LEFT JOIN partner p ON p.nrpar00 = d.nrpar00
  LEFT JOIN dokumenttyp t ON t.dokumenttypnr = d.dokumenttypnr
  LEFT JOIN dokumentstatus s ON s.dokumentstatusnr = d.status
  LEFT JOIN mitarbeiter m ON m.mitarbeiternr = d.verantwortlich;

-- The approvals of a document as the attribute panel shows them (columns 0-2 visible).
CREATE VIEW dokumentbewilligung AS
SELECT CONCAT(IFNULL(m.name, ''), ' ', IFNULL(m.vorname, '')) AS Mitarbeiter,
       CASE WHEN b.abgelehnt = 1 THEN 'Abgelehnt' WHEN b.bewilligt = 1 THEN 'Geprüft' ELSE 'Offen' END AS Status,
       b.mutiert_am AS Datum,
       b.id, b.dokumentid, b.bewilligungstyp, b.aktiv, b.notiz, b.notizgrund
  FROM dokument_bewilligung b
  LEFT JOIN mitarbeiter m ON m.mitarbeiternr = b.mitarbeiter_bewilligung;

-- Open signature checks of documents and of mail-merge letters.
CREATE VIEW view_relaunch_approval AS
SELECT b.id, b.dokumentid, d.bezeichnung, d.nrpar00 AS partnernr, IFNULL(p.bkpar00, '') AS partner,
       IFNULL(t.bezeichnung, '') AS dokumenttyp, b.mitarbeiter_bewilligung, b.bewilligt, b.abgelehnt,
       b.bewilligungstyp, b.notiz, b.erstellt_am,
       CONCAT(IFNULL(m.name, ''), ' ', IFNULL(m.vorname, '')) AS auftraggeber
  FROM dokument_bewilligung b
  INNER JOIN dokument d ON d.dokumentid = b.dokumentid
  LEFT JOIN partner p ON p.nrpar00 = d.nrpar00
  LEFT JOIN dokumenttyp t ON t.dokumenttypnr = d.dokumenttypnr
  LEFT JOIN mitarbeiter m ON m.mitarbeiternr = b.mutierer
 WHERE b.aktiv = 1 AND b.bewilligt = 0 AND b.abgelehnt = 0 AND d.aktiv = 1;

CREATE VIEW view_relaunch_approval_Serienbrief AS
SELECT b.id, s.serienbriefnr, s.bezeichnung, s.dokumenttypnr, s.profilnr, b.mitarbeiter_bewilligung,
       b.bewilligt, b.abgelehnt, b.bewilligungstyp, b.notiz, b.erstellt_am
  FROM serienbrief_bewilligung b
  INNER JOIN edex_sb_serienbrief s ON s.serienbriefnr = b.serienbriefnr
 WHERE b.aktiv = 1 AND b.bewilligt = 0 AND b.abgelehnt = 0 AND s.aktiv = 1;

CREATE VIEW view_ondoc_doctypdetail AS
SELECT t.dokumenttypnr AS nr, t.bezeichnung AS Bezeichnung, t.beschreibung AS Beschreibung,
       IFNULL(v.bezeichnung, '') AS Vorlage, IFNULL(v.apptype, '') AS Applikation,
       t.Versandstrasse_moeglich, t.vertrag AS Vertrag, t.faksimile AS Faksimile,
       t.toapprove AS Unterschriften_Pruefung, t.bearbeitung_zwingend AS Bearbeitung_zwingend,
       t.barcode AS Barcode, IFNULL(BinaryToBase64(v.vorlage), '') AS Image
  FROM dokumenttyp t
  LEFT JOIN office_vorlage v ON v.office_vorlagenr = t.office_vorlagenr
 WHERE t.nativ = 0;

CREATE VIEW view_ondoc_doctypdetail_nativ AS
SELECT t.dokumenttypnr AS nr, t.bezeichnung AS Bezeichnung, t.beschreibung AS Beschreibung,
       IFNULL(v.bezeichnung, '') AS Vorlage, IFNULL(v.apptype, '') AS Applikation,
       IFNULL(BinaryToBase64(v.vorlage), '') AS Image
  FROM dokumenttyp t
  LEFT JOIN office_vorlage v ON v.office_vorlagenr = t.office_vorlagenr
 WHERE t.nativ = 1;

CREATE VIEW view_ondoc_docpacdetail AS
SELECT pk.dokumentpaketnr AS Nr, pk.bezeichnung AS Bezeichung, pk.beschreibung AS Beschreibung,
       pk.hinweis AS Hinweis, e.zwingend, e.sort, e.id AS ID, t.bezeichnung AS DokTyp,
       e.dokumenttypnr, IFNULL(v.apptype, '') AS apptype, IFNULL(BinaryToBase64(v.vorlage), '') AS image
  FROM dokumentpaket pk
  INNER JOIN dokumentpaket_dokumenttyp e ON e.dokumentpaketnr = pk.dokumentpaketnr
  INNER JOIN dokumenttyp t ON t.dokumenttypnr = e.dokumenttypnr
  LEFT JOIN office_vorlage v ON v.office_vorlagenr = t.office_vorlagenr;
