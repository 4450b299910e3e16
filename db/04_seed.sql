-- OnDoc database: the plainest data with which every part of the program can run. @files is set by the loader.

INSERT INTO mitarbeiter (mitarbeiternr, tgnummer, name, vorname, kurzzeichen, email, funktion, kube) VALUES
 (1, 'TG001', 'Muster', 'Anna', 'AMU', 'anna.muster@example.com', 'Kundenberaterin', 1),
 (2, 'TG002', 'Beispiel', 'Beat', 'BBE', 'beat.beispiel@example.com', 'Teamleiter', 0),
 (3, 'TG003', 'Test', 'Claudia', 'CTE', 'claudia.test@example.com', 'Sachbearbeiterin', 0);

INSERT INTO ondoc_admin (tgnummer, bemerkung) VALUES ('TG001', 'Systemadministratorin');

INSERT INTO team (teamnr, bezeichnung) VALUES (1, 'Firmenkunden'), (2, 'Privatkunden');
INSERT INTO mitarbeiter_team (mitarbeiternr, teamnr) VALUES (1, 1), (1, 2), (2, 1), (3, 2);

INSERT INTO profil (profilnr, mitarbeiternr, bezeichnung, standard, unterschriftlinks, unterschriftrechts, teamnr) VALUES
 (1, 1, 'Standard', 1, 1, 2, 1),
 (2, 1, 'Privatkunden', 0, 1, 3, 2),
 (3, 2, 'Standard', 1, 2, 1, 1),
 (4, 3, 'Standard', 1, 3, 2, 2);

INSERT INTO Mitarbeiter_Favoriten (mitarbeiternr, dokumenttypnr) VALUES (1, 1), (1, 2), (2, 1);

INSERT INTO mitarbeiter_gridsettings (id, mitarbeiterid, datum, aktiv, bezeichnung, gridsettings, standard, preview, attributes, splitterdistance) VALUES
 (-102, 0, NOW(), 1, 'Dokumentpaket', 'U2ZEYXRhR3JpZC1MYXlvdXQgMQpjb2x1bW4JZmlsZWV4dAk2NAkxCQpjb2x1bW4JZG9rdW1lbnRpZAkxMTAJMQlEb2t1bWVudC1JRApjb2x1bW4JUGFydG5lci1Ocgk5MAkwCVBhcnRuZXItTnIKY29sdW1uCVBhcnRuZXIJMTUwCTAJUGFydG5lcgpjb2x1bW4JRG9rQmV6CTIyMAkxCUJlemVpY2hudW5nCmNvbHVtbglEb2tUeXAJMTUwCTEJRG9rdW1lbnR0eXAKY29sdW1uCVN0YXR1cwkxMTAJMQlTdGF0dXMKY29sdW1uCVZlcmFudHdvcnRsaWNoCTEzMAkwCVZlcmFudHdvcnRsaWNoCmNvbHVtbglFcnN0ZWxsdCBhbQkxMjAJMAlFcnN0ZWxsdCBhbQpjb2x1bW4JTXV0aWVydCBhbQkxMjAJMAlNdXRpZXJ0IGFtCmNvbHVtbglUZXJtaW4JOTAJMAlUZXJtaW4KY29sdW1uCVByw7xmdW5nX0xpbmtzCTE1MAkwCVByw7xmdW5nIGxpbmtzCmNvbHVtbglQcsO8ZnVuZ19SZWNodHMJMTUwCTAJUHLDvGZ1bmcgcmVjaHRzCmNvbHVtbglha3Rpb24JMTQwCTAJQWt0aW9uCmNvbHVtbglCZWFyYmVpdHVuZ19ad2luZ2VuZAkxMDAJMAlCZWFyYmVpdHVuZ19ad2luZ2VuZApjb2x1bW4JdG9hcHByb3ZlCTEwMAkwCXRvYXBwcm92ZQpjb2x1bW4JYXBwcm92ZWQJMTAwCTAJYXBwcm92ZWQKY29sdW1uCWZha3NpbWlsZQkxMDAJMAlmYWtzaW1pbGUKY29sdW1uCXp1X3JldG91cm5pZXJlbgk2MAkwCVJldG91cgpjb2x1bW4JQ291dmVydGllcnQJMTAwCTAJQ291dmVydGllcnQK', 0, 0, 0, 0),
 (-101, 0, NOW(), 1, 'Standard', 'U2ZEYXRhR3JpZC1MYXlvdXQgMQpjb2x1bW4JZmlsZWV4dAk2NAkxCQpjb2x1bW4JZG9rdW1lbnRpZAkxMTAJMQlEb2t1bWVudC1JRApjb2x1bW4JUGFydG5lci1Ocgk5MAkxCVBhcnRuZXItTnIKY29sdW1uCVBhcnRuZXIJMTUwCTEJUGFydG5lcgpjb2x1bW4JRG9rQmV6CTIyMAkxCUJlemVpY2hudW5nCmNvbHVtbglEb2tUeXAJMTUwCTEJRG9rdW1lbnR0eXAKY29sdW1uCVN0YXR1cwkxMTAJMQlTdGF0dXMKY29sdW1uCVZlcmFudHdvcnRsaWNoCTEzMAkxCVZlcmFudHdvcnRsaWNoCmNvbHVtbglFcnN0ZWxsdCBhbQkxMjAJMQlFcnN0ZWxsdCBhbQpjb2x1bW4JTXV0aWVydCBhbQkxMjAJMQlNdXRpZXJ0IGFtCmNvbHVtbglUZXJtaW4JOTAJMQlUZXJtaW4KY29sdW1uCVByw7xmdW5nX0xpbmtzCTE1MAkxCVByw7xmdW5nIGxpbmtzCmNvbHVtbglQcsO8ZnVuZ19SZWNodHMJMTUwCTEJUHLDvGZ1bmcgcmVjaHRzCmNvbHVtbglha3Rpb24JMTQwCTEJQWt0aW9uCmNvbHVtbglCZWFyYmVpdHVuZ19ad2luZ2VuZAkxMDAJMAlCZWFyYmVpdHVuZ19ad2luZ2VuZApjb2x1bW4JdG9hcHByb3ZlCTEwMAkwCXRvYXBwcm92ZQpjb2x1bW4JYXBwcm92ZWQJMTAwCTAJYXBwcm92ZWQKY29sdW1uCWZha3NpbWlsZQkxMDAJMAlmYWtzaW1pbGUKY29sdW1uCXp1X3JldG91cm5pZXJlbgk2MAkxCVJldG91cgpjb2x1bW4JQ291dmVydGllcnQJMTAwCTAJQ291dmVydGllcnQK', 0, 0, 0, 0),
 (-100, 0, NOW(), 1, 'Vorschau rechts', 'U2ZEYXRhR3JpZC1MYXlvdXQgMQpjb2x1bW4JZmlsZWV4dAk2NAkxCQpjb2x1bW4JZG9rdW1lbnRpZAkxMTAJMQlEb2t1bWVudC1JRApjb2x1bW4JUGFydG5lci1Ocgk5MAkxCVBhcnRuZXItTnIKY29sdW1uCVBhcnRuZXIJMTUwCTEJUGFydG5lcgpjb2x1bW4JRG9rQmV6CTIyMAkxCUJlemVpY2hudW5nCmNvbHVtbglEb2tUeXAJMTUwCTEJRG9rdW1lbnR0eXAKY29sdW1uCVN0YXR1cwkxMTAJMQlTdGF0dXMKY29sdW1uCVZlcmFudHdvcnRsaWNoCTEzMAkxCVZlcmFudHdvcnRsaWNoCmNvbHVtbglFcnN0ZWxsdCBhbQkxMjAJMQlFcnN0ZWxsdCBhbQpjb2x1bW4JTXV0aWVydCBhbQkxMjAJMQlNdXRpZXJ0IGFtCmNvbHVtbglUZXJtaW4JOTAJMQlUZXJtaW4KY29sdW1uCVByw7xmdW5nX0xpbmtzCTE1MAkxCVByw7xmdW5nIGxpbmtzCmNvbHVtbglQcsO8ZnVuZ19SZWNodHMJMTUwCTEJUHLDvGZ1bmcgcmVjaHRzCmNvbHVtbglha3Rpb24JMTQwCTEJQWt0aW9uCmNvbHVtbglCZWFyYmVpdHVuZ19ad2luZ2VuZAkxMDAJMAlCZWFyYmVpdHVuZ19ad2luZ2VuZApjb2x1bW4JdG9hcHByb3ZlCTEwMAkwCXRvYXBwcm92ZQpjb2x1bW4JYXBwcm92ZWQJMTAwCTAJYXBwcm92ZWQKY29sdW1uCWZha3NpbWlsZQkxMDAJMAlmYWtzaW1pbGUKY29sdW1uCXp1X3JldG91cm5pZXJlbgk2MAkxCVJldG91cgpjb2x1bW4JQ291dmVydGllcnQJMTAwCTAJQ291dmVydGllcnQK', 0, 2, 1, 0);

INSERT INTO dokumentstatus (dokumentstatusnr, bezeichnung, sort) VALUES
 (1, 'In Bearbeitung', 1), (2, 'Erstellt', 2), (3, 'Versandbereit', 3), (-2, 'Archiviert', 9);

INSERT INTO Postzustellung (nreintrag, bezeichnung) VALUES (1, 'A-Post'), (2, 'B-Post'), (3, 'Einschreiben');

INSERT INTO partner (nrpar00, bkpar00, saldiert, anrede, name, vorname, strasse, plz, ort, briefanrede, banklagernd, kubenr) VALUES
 (1000208, 'Muster AG', 0, 'Firma', 'Muster AG', '', 'Seestrasse 10', '8002', 'Zürich', 'Sehr geehrte Damen und Herren', 0, 1),
 (1000300, 'Beispiel GmbH', 0, 'Firma', 'Beispiel GmbH', '', 'Bahnhofplatz 3', '3011', 'Bern', 'Sehr geehrte Damen und Herren', 1, 1),
 (1000400, 'Alt Handels AG', 1, 'Firma', 'Alt Handels AG', '', 'Marktgasse 7', '4051', 'Basel', 'Sehr geehrte Damen und Herren', 0, 2),
 (100000001, 'Muster Hans', 0, 'Herr', 'Muster', 'Hans', 'Seestrasse 12', '8002', 'Zürich', 'Sehr geehrter Herr Muster', 0, 1),
 (100000002, 'Beispiel Eva', 0, 'Frau', 'Beispiel', 'Eva', 'Bahnhofplatz 5', '3011', 'Bern', 'Sehr geehrte Frau Beispiel', 0, 1),
 (100000003, 'Alt Otto', 1, 'Herr', 'Alt', 'Otto', 'Marktgasse 9', '4051', 'Basel', 'Sehr geehrter Herr Alt', 0, 2);

INSERT INTO Partner_Rel (Person_Nummer, BP_Nr, Aktiv) VALUES
 (100000001, 1000208, 1), (100000002, 1000300, 1), (100000003, 1000400, 1);

INSERT INTO office_vorlage (office_vorlagenr, bezeichnung, apptype, extension, vorlage, mutiert_am) VALUES
 (1, 'Brief', 'WORD', 'docx', LOAD_FILE(CONCAT(@files, 'vorlage_brief.docx')), NOW()),
 (2, 'Kalkulation', 'EXCEL', 'xlsx', LOAD_FILE(CONCAT(@files, 'vorlage_kalkulation.xlsx')), NOW()),
 (3, 'Formular', 'PDF', 'pdf', LOAD_FILE(CONCAT(@files, 'formular.pdf')), NOW());

INSERT INTO dokumenttyp (dokumenttypnr, bezeichnung, beschreibung, office_vorlagenr, uri, Versandstrasse_moeglich, vertrag, faksimile, toapprove, bearbeitung_zwingend, zu_retournieren, barcode, serienbrief, nativ) VALUES
 (1, 'Brief an Kunde', 'Brief mit Adresse und Unterschriften', 1, NULL, 1, 0, 1, 1, 0, 0, 1, 1, 0),
 (2, 'Kalkulation', 'Berechnung in Excel', 2, NULL, 0, 0, 0, 0, 0, 0, 0, 0, 0),
 (3, 'Formular Kontoeröffnung', 'PDF-Formular', 3, NULL, 1, 0, 0, 0, 0, 0, 0, 0, 0),
 (4, 'Vertrag', 'Vertrag, der zurückkommen muss', 1, NULL, 1, 1, 1, 1, 1, 1, 1, 0, 0),
 (5, 'Kundenportal', 'Wird im Kundenportal erstellt', NULL, 'ondocportal://erstellen?partner=&partnernr&', 0, 0, 0, 0, 0, 0, 0, 0, 0),
 (6, 'Notiz (Einzeldokument)', 'Leere Notiz als Einzeldatei', 1, NULL, 0, 0, 0, 0, 0, 0, 0, 0, 1);

INSERT INTO Dokumenttyp_BP_Person_Erstellung (dokumenttypnr, erstellung) VALUES (5, 1);

INSERT INTO dokumentpaket (dokumentpaketnr, bezeichnung, beschreibung, hinweis) VALUES
 (1, 'Kontoeröffnung', 'Unterlagen für eine Kontoeröffnung', 'Alle Dokumente unterschreiben lassen');
INSERT INTO dokumentpaket_dokumenttyp (dokumentpaketnr, dokumenttypnr, zwingend, sort) VALUES (1, 1, 1, 1), (1, 2, 0, 2);

INSERT INTO Vorlagenfeldregel (vorlagenfeldregelnr, dokumenttypnr, bezeichnung, feldname, datentyp, lookup) VALUES
 (1, 0, 'Dokumentdatum', 'Datum', 'DATUM', ''),
 (2, 0, 'Anrede', 'Partner_Anrede', 'TEXT', '&PA_ANREDE'),
 (3, 0, 'Name', 'Partner_Name', 'TEXT', '&PA_NAME'),
 (4, 0, 'Strasse', 'Partner_Strasse', 'TEXT', '&PA_STRASSE'),
 (5, 0, 'PLZ und Ort', 'Partner_PLZOrt', 'TEXT', '&PA_PLZORT'),
 (6, 0, 'Briefanrede', 'Briefanrede', 'TEXT', '&PA_BRIEFANREDE'),
 (7, 0, 'Betreff', 'Bezeichnung', 'TEXT', '&DO_BEZEICHNUNG'),
 (8, 0, 'Unterschrift links', 'Unterschrift_Links', 'TEXT', '&MA_LINKS'),
 (9, 0, 'Unterschrift rechts', 'Unterschrift_Rechts', 'TEXT', '&MA_RECHTS'),
 (10, 0, 'Dokument-ID', 'Dokumentid', 'TEXT', '&DO_ID');

INSERT INTO dokument (dokumentid, dokumenttypnr, nrpar00, bezeichnung, dokumentdatum, erstellt_am, ersteller, mutiertam, mutierer, verantwortlich, zustaendig, teamnr, status, unterschriftlinks, unterschriftrechts, toApprove, approved, approval1, approval2, bearbeitung_zwingend, faksimile, signiert, zu_retournieren, termin) VALUES
 ('OD00000001', 1, 1000208, 'Offerte Zahlungsverkehr', '2026-12-01', '2026-12-01 09:00', 1, '2026-12-01 09:00', 1, 1, 1, 1, 2, 1, 2, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000002', 2, 1000208, 'Zinskalkulation', '2026-12-02', '2026-12-02 10:00', 1, '2026-12-02 10:00', 1, 1, 1, 1, 1, 1, 2, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000003', 3, 1000300, 'Formular Kontoeröffnung', '2026-12-03', '2026-12-03 11:00', 1, '2026-12-03 11:00', 3, 1, 1, 1, 2, 1, 2, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000004', 1, 1000300, 'Kreditbestätigung', '2026-12-04', '2026-12-04 08:30', 2, '2026-12-04 08:30', 2, 1, 1, 1, 2, 2, 1, 1, 0, 0, 0, 0, 1, 0, 0, NULL),
 ('OD00000005', 4, 1000208, 'Rahmenvertrag', '2026-12-05', '2026-12-05 14:00', 1, '2026-12-05 14:00', 1, 1, 1, 1, 2, 1, 2, 1, 1, 1, 1, 0, 1, 0, 1, '2026-12-31'),
 ('OD00000006', 1, 1000208, 'Bestätigung (archiviert)', '2026-11-20', '2026-11-20 09:00', 1, '2026-11-21 09:00', 1, 1, 1, 1, -2, 1, 2, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000007', 1, 100000001, 'Brief an Hans Muster', '2026-12-06', '2026-12-06 09:00', 1, '2026-12-06 09:00', 1, 1, 1, 2, 2, 1, 2, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000008', 1, 1000300, 'Offerte Leasing', '2026-12-07', '2026-12-07 09:00', 2, '2026-12-07 09:00', 2, 2, 2, 1, 2, 2, 1, 0, 0, 0, 0, 0, 0, 0, 0, NULL),
 ('OD00000009', 1, 1000208, 'Entwurf Jahresbrief', '2026-12-08', '2026-12-08 09:00', 1, '2026-12-08 09:00', 1, 1, 1, 1, 1, 1, 2, 0, 0, 0, 0, 1, 0, 0, 0, NULL);

INSERT INTO dokumentinhalt (dokumentid, inhalt, extension) VALUES
 ('OD00000001', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000002', LOAD_FILE(CONCAT(@files, 'kalkulation_muster.xlsx')), 'xlsx'),
 ('OD00000003', LOAD_FILE(CONCAT(@files, 'formular.pdf')), 'pdf'),
 ('OD00000004', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000005', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000006', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000007', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000008', LOAD_FILE(CONCAT(@files, 'brief_muster.docx')), 'docx'),
 ('OD00000009', LOAD_FILE(CONCAT(@files, 'vorlage_brief.docx')), 'docx');

ALTER TABLE dokumentnummer AUTO_INCREMENT = 100;

-- OD00000004 waits for Anna Muster's check (right side); the left side was approved by Beat Beispiel.
INSERT INTO dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligt, bewilligt_am, abgelehnt, bewilligungstyp, erstellt_am, mutiert_am, mutierer, aktiv, notiz) VALUES
 ('OD00000004', 2, 1, '2026-12-04 08:31', 0, 1, '2026-12-04 08:31', '2026-12-04 08:31', 2, 1, 'Bitte prüfen'),
 ('OD00000004', 1, 0, NULL, 0, 2, '2026-12-04 08:31', '2026-12-04 08:31', 2, 1, 'Bitte prüfen'),
 ('OD00000005', 1, 1, '2026-12-05 15:00', 0, 1, '2026-12-05 14:10', '2026-12-05 15:00', 1, 1, ''),
 ('OD00000005', 2, 1, '2026-12-05 16:00', 0, 2, '2026-12-05 14:10', '2026-12-05 16:00', 2, 1, '');

INSERT INTO edex_sb_serienbrief (serienbriefnr, bezeichnung, dokumenttypnr, profilnr, ersteller, erstellt_am, mutiert_am, mutierer, unterschriftlinks, unterschriftrechts, toApprove, status) VALUES
 (1, 'Jahresbrief Firmenkunden', 1, 3, 2, '2026-12-09 09:00', '2026-12-09 09:00', 2, 2, 1, 1, 0);

INSERT INTO serienbrief_bewilligung (serienbriefnr, mitarbeiter_bewilligung, bewilligt, abgelehnt, bewilligungstyp, erstellt_am, mutiert_am, mutierer, aktiv, notiz) VALUES
 (1, 1, 0, 0, 2, '2026-12-09 09:05', '2026-12-09 09:05', 2, 1, 'Serienbrief prüfen');

INSERT INTO Relaunch_Berechtigungsgruppe (id, bezeichnung, RibbonButtonCreateNewSerienbrief, RibbonButtonCreateNewPaket, ribbonButtonVersandstrasse, RibbonTabNativVorlagen) VALUES
 (1, 'Alle Funktionen', 1, 1, 1, 1),
 (2, 'Basis', 0, 0, 0, 0);
INSERT INTO Relaunch_Berechtigungsgruppe_Mitarbeiter (berechtigungsgruppeid, mitarbeiternr) VALUES (1, 1), (1, 2), (2, 3);

INSERT INTO OnDoc_EDK_Routing (dokumenttypnr, ziel, bemerkung) VALUES (1, 'Archiv', 'Briefe direkt archivieren'), (4, 'Vertragsverwaltung', '');
INSERT INTO OnDoc_EDK_Log (datum, dokumentid, partnernr, status, meldung) VALUES
 ('2026-12-01 09:05', 'OD00000001', 1000208, 'OK', 'Dokument an Archiv übergeben'),
 ('2026-12-05 14:05', 'OD00000005', 1000208, 'Fehler', 'Vertragsverwaltung nicht erreichbar');
INSERT INTO OnDoc_QDF_Log (datum, mitarbeiternr, funktion, dokumentid, meldung) VALUES
 ('2026-12-02 10:01', 1, 'Schnelldokument', 'OD00000002', 'Kalkulation erstellt'),
 ('2026-12-03 11:02', 1, 'Schnelldokument', 'OD00000003', 'Formular erstellt');
INSERT INTO OnDoc_Admin_VorlagenSync (office_vorlagenr, bezeichnung, quelle, synchronisiert_am, status) VALUES
 (1, 'Brief', 'Vorlagenverwaltung', '2026-11-30 18:00', 'übernommen');

INSERT INTO OnDoc_Gridlayout (layout, spalte, caption, breite, reihenfolge) VALUES
 ('trefferliste_relaunch', 'fileext', '', 64, 1),
 ('trefferliste_relaunch', 'dokumentid', 'Dokument-ID', 110, 2),
 ('trefferliste_relaunch', 'Partner-Nr', 'Partner-Nr', 90, 3),
 ('trefferliste_relaunch', 'Partner', 'Partner', 150, 4),
 ('trefferliste_relaunch', 'DokBez', 'Bezeichnung', 220, 5),
 ('trefferliste_relaunch', 'DokTyp', 'Dokumenttyp', 150, 6),
 ('trefferliste_relaunch', 'Status', 'Status', 110, 7),
 ('trefferliste_relaunch', 'Verantwortlich', 'Verantwortlich', 130, 8),
 ('trefferliste_relaunch', 'Erstellt am', 'Erstellt am', 120, 9),
 ('trefferliste_relaunch', 'Mutiert am', 'Mutiert am', 120, 10),
 ('trefferliste_relaunch', 'Termin', 'Termin', 90, 11),
 ('trefferliste_relaunch', 'Prüfung_Links', 'Prüfung links', 150, 12),
 ('trefferliste_relaunch', 'Prüfung_Rechts', 'Prüfung rechts', 150, 13),
 ('trefferliste_relaunch', 'aktion', 'Aktion', 140, 14),
 ('trefferliste_relaunch', 'zu_retournieren', 'Retour', 60, 15),
 ('view_dokumentpaket', 'fileext', '', 64, 1),
 ('view_dokumentpaket', 'dokumentid', 'Dokument-ID', 110, 2),
 ('view_dokumentpaket', 'DokBez', 'Bezeichnung', 220, 3),
 ('view_dokumentpaket', 'DokTyp', 'Dokumenttyp', 150, 4),
 ('view_dokumentpaket', 'Status', 'Status', 110, 5),
 ('Partner', 'nrpar00', 'Kunden-Nr.', 90, 1),
 ('Partner', 'bkpar00', 'Kurzbezeichnung', 200, 2),
 ('Partner', 'ort', 'Ort', 120, 3),
 ('Partner', 'saldiert', 'Saldiert', 60, 4),
 ('Partner', 'Typ', '', 30, 5);
