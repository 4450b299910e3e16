-- OnDoc database: stored procedures, with the parameters the program adds.

DELIMITER //

CREATE PROCEDURE SP_Dokumentbearbeitung_Mitarbeiter()
SELECT m.mitarbeiternr, CONCAT(m.name, ' ', m.vorname) AS name
  FROM mitarbeiter m WHERE m.aktiv = 1 ORDER BY m.name, m.vorname //

-- The customer advisors: the partner's own first, then the other advisors.
CREATE PROCEDURE sp_dokumentbearbeitung_kube(partnernr INT)
SELECT m.mitarbeiternr, CONCAT(m.name, ' ', m.vorname) AS name
  FROM mitarbeiter m
 WHERE m.aktiv = 1 AND (m.kube = 1 OR m.mitarbeiternr = (SELECT p.kubenr FROM partner p WHERE p.nrpar00 = partnernr))
 ORDER BY m.mitarbeiternr = IFNULL((SELECT p.kubenr FROM partner p WHERE p.nrpar00 = partnernr), 0) DESC, m.name //

CREATE PROCEDURE SP_Dokumentbearbeitung_StatusSelektion(dokumenttypnr INT, dokumentid VARCHAR(30), fnkt INT, mitarbeiternr INT, bck INT)
SELECT s.dokumentstatusnr, s.bezeichnung AS Bezeichnung
  FROM dokumentstatus s WHERE s.aktiv = 1 AND s.dokumentstatusnr > 0 ORDER BY s.sort //

CREATE PROCEDURE sp_dokumentbearbeitung_team(profilnr INT, mitarbeiternr INT)
SELECT t.teamnr, t.bezeichnung
  FROM team t INNER JOIN mitarbeiter_team mt ON mt.teamnr = t.teamnr
 WHERE mt.mitarbeiternr = mitarbeiternr AND t.aktiv = 1
 ORDER BY t.teamnr = IFNULL((SELECT p.teamnr FROM profil p WHERE p.profilnr = profilnr), 0) DESC, t.bezeichnung //

CREATE PROCEDURE sp_get_barcodetype_and_value(dokumentid VARCHAR(30), DokumentidBR VARCHAR(30))
SELECT t.barcode AS barcodetyp, CONCAT('*', d.dokumentid, '*') AS barcodewert
  FROM dokument d INNER JOIN dokumenttyp t ON t.dokumenttypnr = d.dokumenttypnr
 WHERE d.dokumentid = dokumentid //

CREATE PROCEDURE sp_edex_sb_get_standardvorlagenfelder(dokumenttypnr INT, type INT)
SELECT r.vorlagenfeldregelnr, r.bezeichnung AS Bezeichnung, r.feldname AS Feldname
  FROM Vorlagenfeldregel r
 WHERE r.aktiv = 1 AND (r.dokumenttypnr = 0 OR r.dokumenttypnr = dokumenttypnr)
 ORDER BY r.vorlagenfeldregelnr //

-- fnkt 1 reserves the document for the mailing line, 2 for billing, 0 releases it.
CREATE PROCEDURE Ondoc_Handle_Versandstrasse_Reserved_Dokcuments(dokumentid VARCHAR(30), mitarbeiter INT, fnkt INT)
BEGIN
    DELETE FROM versandstrasse_reserviert WHERE versandstrasse_reserviert.dokumentid = dokumentid;
    IF fnkt > 0 THEN
        INSERT INTO versandstrasse_reserviert (dokumentid, mitarbeiternr, fnkt, reserviert_am)
        VALUES (dokumentid, mitarbeiter, fnkt, NOW());
    END IF;
END //

-- Greater than 0 when the single document was deleted meanwhile.
CREATE PROCEDURE ondoc_check_delete_einzeldokument(dokumentid VARCHAR(30))
SELECT COUNT(*) AS geloescht FROM dokument d WHERE d.dokumentid = dokumentid AND d.aktiv = 0 //

-- The grid views of an employee, with the built-in views (negative ids) first.
CREATE PROCEDURE sp_ondoc_get_magridveiw(maid INT)
SELECT g.id, g.bezeichnung, g.standard, g.gridsettings, g.preview AS Preview, g.attributes AS Attributes,
       g.splitterdistance AS SplitterDistance
  FROM mitarbeiter_gridsettings g
 WHERE g.aktiv = 1 AND (g.mitarbeiterid = maid OR g.id < 0)
 ORDER BY g.id //

CREATE PROCEDURE sp_ondoc_bp_person(partnernr INT)
SELECT p.nrpar00 AS pers_nr, p.bkpar00 AS person_kurzname
  FROM Partner_Rel r INNER JOIN partner p ON p.nrpar00 = r.Person_Nummer
 WHERE r.BP_Nr = partnernr AND r.Aktiv = 1
 ORDER BY p.nrpar00 //

CREATE PROCEDURE sp_ondoc_get_dokumentdetails(dokumentid VARCHAR(30))
BEGIN
    SELECT a.Attribut, a.Wert FROM (
        SELECT 1 AS nr, 'Dokument-ID' AS Attribut, d.dokumentid AS Wert FROM dokument d WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 2, 'Bezeichnung', d.bezeichnung FROM dokument d WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 3, 'Dokumenttyp', t.bezeichnung FROM dokument d INNER JOIN dokumenttyp t ON t.dokumenttypnr = d.dokumenttypnr WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 4, 'Partner', CONCAT(d.nrpar00, ' ', IFNULL(p.bkpar00, '')) FROM dokument d LEFT JOIN partner p ON p.nrpar00 = d.nrpar00 WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 5, 'Status', s.bezeichnung FROM dokument d INNER JOIN dokumentstatus s ON s.dokumentstatusnr = d.status WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 6, 'Dokumentdatum', DATE_FORMAT(d.dokumentdatum, '%d.%m.%Y') FROM dokument d WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 7, 'Erstellt am', DATE_FORMAT(d.erstellt_am, '%d.%m.%Y %H:%i') FROM dokument d WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 8, 'Ersteller', CONCAT(m.name, ' ', m.vorname) FROM dokument d INNER JOIN mitarbeiter m ON m.mitarbeiternr = d.ersteller WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 9, 'Verantwortlich', CONCAT(m.name, ' ', m.vorname) FROM dokument d INNER JOIN mitarbeiter m ON m.mitarbeiternr = d.verantwortlich WHERE d.dokumentid = dokumentid
        UNION ALL SELECT 10, 'Mutiert am', DATE_FORMAT(d.mutiertam, '%d.%m.%Y %H:%i') FROM dokument d WHERE d.dokumentid = dokumentid
    ) a ORDER BY a.nr;
END //

-- Address lines of the holder (d1-d7) and of the delivery address (h1-h7).
CREATE PROCEDURE OnDoc_sp_partner_detail(nrpar00 INT)
SELECT p.anrede AS d1, TRIM(CONCAT(p.vorname, ' ', p.name)) AS d2, p.strasse AS d3, CONCAT(p.plz, ' ', p.ort) AS d4,
       '' AS d5, '' AS d6, '' AS d7,
       p.anrede AS h1, TRIM(CONCAT(p.vorname, ' ', p.name)) AS h2, p.strasse AS h3, CONCAT(p.plz, ' ', p.ort) AS h4,
       '' AS h5, '' AS h6, '' AS h7
  FROM partner p WHERE p.nrpar00 = nrpar00 //

CREATE PROCEDURE ondoc_new_dokumentid()
BEGIN
    INSERT INTO dokumentnummer () VALUES ();
    SELECT CONCAT('OD', LPAD(LAST_INSERT_ID(), 8, '0')) AS dokumentid;
END //

-- Copies an active document with its content for the employee; answers the new id, or ''.
CREATE PROCEDURE ondoc_copydoc(dokumentid VARCHAR(30), mitarbeiternr INT)
BEGIN
    DECLARE neu VARCHAR(30) DEFAULT '';
    IF EXISTS (SELECT 1 FROM dokument d WHERE d.dokumentid = dokumentid AND d.aktiv = 1) THEN
        INSERT INTO dokumentnummer () VALUES ();
        SET neu = CONCAT('OD', LPAD(LAST_INSERT_ID(), 8, '0'));
        INSERT INTO dokument (dokumentid, dokumenttypnr, nrpar00, bezeichnung, dokumentdatum, erstellt_am, ersteller,
                              mutiertam, mutierer, verantwortlich, zustaendig, teamnr, status, postzustellung,
                              unterschriftlinks, unterschriftrechts, toApprove, bearbeitung_zwingend, faksimile,
                              zu_retournieren, termin)
        SELECT neu, d.dokumenttypnr, d.nrpar00, d.bezeichnung, d.dokumentdatum, NOW(), mitarbeiternr,
               NOW(), mitarbeiternr, mitarbeiternr, d.zustaendig, d.teamnr, 1, d.postzustellung,
               d.unterschriftlinks, d.unterschriftrechts, d.toApprove, d.bearbeitung_zwingend, d.faksimile,
               d.zu_retournieren, d.termin
          FROM dokument d WHERE d.dokumentid = dokumentid;
        INSERT INTO dokumentinhalt (dokumentid, inhalt, extension)
        SELECT neu, i.inhalt, i.extension FROM dokumentinhalt i WHERE i.dokumentid = dokumentid;
    END IF;
    SELECT neu AS dokumentid;
END //

DELIMITER ;
