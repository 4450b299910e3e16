using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Database;
using Model;
using OnDoc.Klassen;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace OnDoc.Tests
{
    public class VersandstrasseTests
    {
        private static string Sql(string sql, string id)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@id", id);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables.Count == 0 || db.dsdaten.Tables[0].Rows.Count == 0 ? "" : db.dsdaten.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>A package as the list builds it, its documents reserved.</summary>
        private static Versandpaket Paket(int partnernr, params string[] ids)
        {
            var vp = new Versandpaket { partnernr = partnernr, Versandoption = "B2_POST", PaketNr = Guid.NewGuid().ToString() };
            foreach (string id in ids)
            {
                vp.Dokument.Add(new Versanddokument(id, "1", partnernr.ToString()));
                var db = new DB(AppParams.connectionstring);
                db.add_parameter("@dokumentid", id);
                db.add_parameter("@mitarbeiter", "1");
                db.add_parameter("@fnkt", "1");
                db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true);
            }
            return vp;
        }

        private static string Reserviert(string id)
        {
            return Sql("select count(*) from versandstrasse_reserviert where dokumentid=@id", id);
        }

        [Fact]
        public void DispatchRecordsCouvertsAndFillsOutbox()
        {
            AppParams.CurrentMitarbeiter = 1;
            foreach (string n in new[] { "1", "2", "3" })
                Sql("insert into dokumentinhalt (dokumentid, inhalt, extension) select 'VS0000001" + n + "', inhalt, extension from dokumentinhalt where dokumentid=@id", "OD0000000" + n);
            var f = new Versandstrasse.Versandstrasse(new List<Versandpaket> { Paket(1000208, "VS00000011"), Paket(1000300, "VS00000012") });
            f.Show();
            f.add_doc(new Versanddokument("VS00000013", "2", "1000208"), "");
            var tree = Ui.Get<TreeViewAdv>(f, "treeViewPakete");
            Assert.Equal("1000208 - Muster AG", tree.Nodes[0].Text);
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            tree.SelectedNode = tree.Nodes[1];
            Ui.Get<ComboBox>(f, "cbVersandoption").Text = "B1";

            Ui.Answer(DialogResult.OK, "Versandstrasse");
            Ui.Invoke(f, "btnVersenden_Click");
            f.Close();

            string outbox = Ui.Get<string>(f, "outbox");
            string couvert1 = Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", "VS00000011");
            string couvert2 = Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", "VS00000012");
            Assert.NotEqual(couvert1, couvert2);
            Assert.Equal(couvert1, Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", "VS00000013"));
            Assert.Equal("B1", Sql("select versandoption from versandcouvert where couvertnr=@id", couvert2));
            foreach (string id in new[] { "VS00000011", "VS00000012", "VS00000013" })
            {
                Assert.Equal("1", Sql("select dbo.check_versandcouvert(@id)", id));
                Assert.Equal("0", Reserviert(id));
            }
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(outbox, couvert1, "VS00000011.pdf")));
            Assert.Equal(File.ReadAllBytes(Ui.Repo("db/files/formular.pdf")), File.ReadAllBytes(Path.Combine(outbox, couvert1, "VS00000013.pdf")));
            Assert.True(File.Exists(Path.Combine(outbox, couvert2, "VS00000012.pdf")));
        }

        [Fact]
        public void MailMergeDispatchSetsStatus()
        {
            AppParams.CurrentMitarbeiter = 1;
            var ep = new Versandpaket { isSerienbrief = true, sb = new serienbrief { serienbriefnr = 1 }, Versandoption = "B1", PaketNr = "0" };
            foreach (string nr in new[] { "1000208", "1000300" })
                ep.Dokument.Add(new Versanddokument("", "", "") { Partnernr = nr, DokumentID = "SB" + nr, dokument = Convert.ToBase64String(new byte[] { 1, 2 }) });
            var f = new Versandstrasse.Versandstrasse(new List<Versandpaket> { ep });
            Ui.WhenShown<Versandstrasse.Versandstrasse>(v =>
            {
                Ui.Answer(DialogResult.OK, "Versandstrasse");
                Ui.Invoke(v, "btnVersenden_Click");
                v.Close();
            });
            f.ShowDialog();

            Assert.Equal(1, f.sb.status);
            string couvert = Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", "SB1000300");
            Assert.Equal("1000300", Sql("select partnernr from versandcouvert where couvertnr=@id and serienbriefnr=1", couvert));
            Assert.NotEqual(couvert, Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", "SB1000208"));
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(Ui.Get<string>(f, "outbox"), couvert, "SB1000300.pdf")));
        }

        [Fact]
        public void ClosingWithoutDispatchReleasesReservations()
        {
            AppParams.CurrentMitarbeiter = 1;
            AppParams.versandstrassewindows_open = true;
            var f = new Versandstrasse.Versandstrasse(new List<Versandpaket> { Paket(1000208, "VS00000031", "VS00000032") });
            f.Show();
            var tree = Ui.Get<TreeViewAdv>(f, "treeViewPakete");
            tree.SelectedNode = (TreeNodeAdv)tree.Nodes[0].Nodes[0];
            Ui.Invoke(f, "btnEntfernen_Click");
            Assert.Equal("0", Reserviert("VS00000031"));
            Assert.Equal("1", Reserviert("VS00000032"));
            Assert.Equal(1, tree.Nodes[0].Nodes.Count);

            f.Close();

            Assert.False(AppParams.versandstrassewindows_open);
            Assert.Equal("0", Reserviert("VS00000032"));
            Assert.Equal("0", Sql("select dbo.check_versandcouvert(@id)", "VS00000032"));
        }
    }
}
