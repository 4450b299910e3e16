/*
 * Checks the database layer against the test data through DB.Get_Tabledata. It runs T-SQL
 * constructs that other parts of the program rely on, calls a stored procedure with an @-prefixed
 * parameter, and checks that the broadcaster returned by Factory reaches a registered listener and
 * stops once it is removed. Each query uses a fresh DB object and reads the result from
 * dsdaten.Tables[0].
 */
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
        /// <summary>
        /// Runs plain SQL text; the stored procedure call further down passes true as the second
        /// argument instead.
        /// </summary>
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
            // Parameters are cleared first, so @partnernr is the only parameter sent to the
            // procedure.
            db.clear_parameter();
            db.add_parameter("@partnernr", "1000208");
            db.Get_Tabledata("sp_ondoc_bp_person", true, false);
            Assert.Equal(100000001, Convert.ToInt32(db.dsdaten.Tables[0].Rows[0]["pers_nr"]));
            Assert.Equal("Muster Hans", db.dsdaten.Tables[0].Rows[0]["person_kurzname"]);
        }

        /// <summary>
        /// Overwrites Heard on every call with sender/function/message, so any message delivered
        /// after removal would replace the value asserted first.
        /// </summary>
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
            // The named arguments sender and msg fill SenderName and Function, as the expected
            // text "Doklist/UpdateView/OD00000001" shows.
            Factory.Broadcaster().Broadcast("OD00000001", new SenderInfo(sender: "Doklist", msg: "UpdateView", data: ""));
            Assert.Equal("Doklist/UpdateView/OD00000001", listener.Heard);
            Factory.Broadcaster().RemoveListener(listener);
            Factory.Broadcaster().Broadcast("OD00000002", new SenderInfo("Doklist", "UpdateView"));
            // Heard still holds the first message, which proves the listener was removed before
            // the second broadcast.
            Assert.Equal("Doklist/UpdateView/OD00000001", listener.Heard);
        }
    }
}
