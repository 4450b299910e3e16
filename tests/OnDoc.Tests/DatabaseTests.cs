using System;
using System.Data;
using BroadcastListener.Classes;
using BroadcastListener.Interfaces;
using Database;
using OnDoc.Klassen;
using Xunit;

namespace OnDoc.Tests
{
    public class DatabaseTests
    {
        private static DataTable Query(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql, false, true);
            return db.dsdaten.Tables[0];
        }

        [Fact]
        public void TSqlOfTheFirstCommitRuns()
        {
            // TOP 1 ... ORDER BY ... DESC, as frmToApproval reads the newest approval.
            Assert.Equal(2, Convert.ToInt32(Query("Select top 1 id from dokument_Bewilligung where dokumentid='OD00000004' order by id desc").Rows[0][0]));
            // isnull(uri,''), as createnewdoc asks whether a type starts outside.
            Assert.Equal("", Query("Select isnull(uri,'') from dokumenttyp where dokumenttypnr=1").Rows[0][0]);
            Assert.Contains("&partnernr&", Query("Select isnull(uri,'') from dokumenttyp where dokumenttypnr=5").Rows[0][0].ToString());
            // + joining strings with str(), ltrim and rtrim, as the mail links name the partner.
            Assert.Equal("(1000208) Muster AG", Query("Select '('+ltrim(rtrim(str(nrpar00)))+') '+bkpar00 from partner where nrpar00='1000208'").Rows[0][0]);
            // Flags read back as True/False.
            Assert.Equal("True", Query("Select toapprove from dokument_trefferliste where dokumentid='OD00000004'").Rows[0][0].ToString());
        }

        [Fact]
        public void StoredProcedureTakesAtParameters()
        {
            var db = new DB(AppParams.connectionstring);
            db.clear_parameter();
            db.add_parameter("@partnernr", "1000208");
            db.Get_Tabledata("sp_ondoc_bp_person", true, false);
            Assert.Equal(100000001, Convert.ToInt32(db.dsdaten.Tables[0].Rows[0]["pers_nr"]));
            Assert.Equal("Muster Hans", db.dsdaten.Tables[0].Rows[0]["person_kurzname"]);
        }

        [Fact]
        public void NewRowIsInsertedThroughUpdateData()
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata_for_Update("select top 1 * from dokument_bewilligung where id=-2", false, true);
            DataRow dr = db.daten.Tables[0].NewRow();
            dr["dokumentid"] = "OD00000001";
            dr["mitarbeiter_bewilligung"] = "3";
            dr["bewilligt"] = false;
            dr["abgelehnt"] = false;
            dr["bewilligungstyp"] = 1;
            dr["erstellt_am"] = DateTime.Now;
            dr["mutiert_am"] = DateTime.Now;
            dr["mutierer"] = 1;
            dr["aktiv"] = true;
            dr["notiz"] = "Test Einfügen";
            db.daten.Tables[0].Rows.Add(dr);
            db.Update_Data();

            DataTable rows = Query("Select mitarbeiter_bewilligung, notiz from dokument_bewilligung where dokumentid='OD00000001' and notiz='Test Einfügen'");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(3, Convert.ToInt32(rows.Rows[0][0]));
        }

        [Fact]
        public void CopiedDocumentCanBeSoftDeleted()
        {
            var db = new DB(AppParams.connectionstring);
            string kopie = db.copydoc("OD00000001", 2);
            Assert.StartsWith("OD", kopie);
            DataTable row = Query("Select d.verantwortlich, i.extension from dokument d inner join dokumentinhalt i on i.dokumentid=d.dokumentid where d.dokumentid='" + kopie + "'");
            Assert.Equal(2, Convert.ToInt32(row.Rows[0][0]));
            Assert.Equal("docx", row.Rows[0][1]);

            db.Exec_SQL("Update dokument set aktiv=0, mutiertam=getdate(), mutierer=1 where dokumentid='" + kopie + "'");
            Assert.Equal("False", Query("Select aktiv from dokument where dokumentid='" + kopie + "'").Rows[0][0].ToString());
            Assert.Equal("", db.copydoc(kopie, 2));
        }

        [Fact]
        public void LockIsSetQueriedAndReleased()
        {
            var db = new DB(AppParams.connectionstring);
            Assert.Equal(0, db.Dok_in_Bearbeitung(3, "OD00000009", 1));
            db.Dok_in_Bearbeitung(1, "OD00000009", 1);
            Assert.Equal(1, db.Dok_in_Bearbeitung(3, "OD00000009", 1));
            Assert.Equal(2, db.Dok_in_Bearbeitung(3, "OD00000009", 2));
            db.Dok_in_Bearbeitung(2, "OD00000009", 1);
            Assert.Equal(0, db.Dok_in_Bearbeitung(3, "OD00000009", 2));
        }

        [Fact]
        public void DocLogRecordsTheHistory()
        {
            AppParams.CurrentMitarbeiter = 3;
            Logging.DocLog.Info("Dokument angezeigt", "Test", "OD00000003", "1000300", "Dokument-Anzeige");
            DataTable log = Query("Select mitarbeiternr, partnernr, meldung from OnDoc_DocLog where dokumentid='OD00000003' and aktion='Dokument-Anzeige'");
            Assert.Equal(3, Convert.ToInt32(log.Rows[0]["mitarbeiternr"]));
            Assert.Equal("Dokument angezeigt", log.Rows[0]["meldung"]);
        }

        private class Listener : IMessageListener1
        {
            public string Heard = "";
            public void OnListen(string message, SenderInfo sender)
            {
                Heard = sender.SenderName + "/" + sender.Function + "/" + message;
            }
        }

        [Fact]
        public void BroadcastReachesEveryListenerUntilRemoved()
        {
            var listener = new Listener();
            Factory.Broadcaster().AddListener(listener);
            Factory.Broadcaster().Broadcast("OD00000001", new SenderInfo(sender: "Doklist", msg: "UpdateView", data: ""));
            Assert.Equal("Doklist/UpdateView/OD00000001", listener.Heard);
            Factory.Broadcaster().RemoveListener(listener);
            Factory.Broadcaster().Broadcast("OD00000002", new SenderInfo("Doklist", "UpdateView"));
            Assert.Equal("Doklist/UpdateView/OD00000001", listener.Heard);
        }
    }
}
