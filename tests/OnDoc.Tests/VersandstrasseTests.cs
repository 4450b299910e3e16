/*
 * Tests the dispatch window: how documents chosen in the list are reserved, packed per partner and
 * sent as couverts, and how removing a document or closing without sending releases its
 * reservation. Sql reads a single value, Paket builds a package and reserves its documents the way
 * the list does, and Reserviert counts a document's reservations. The window's open flag in
 * AppParams is checked on each path: set while the window is open and cleared once it closes or is
 * not opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // Returns an empty string when the query gives no table or no row, and otherwise the
            // first cell as text, so counts compare as "0" or "1".
            return db.dsdaten.Tables.Count == 0 || db.dsdaten.Tables[0].Rows.Count == 0 ? "" : db.dsdaten.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>A package as the list builds it, its documents reserved.</summary>
        private static Versandpaket Paket(int partnernr, params string[] ids)
        {
            // A new Guid gives each package its own number.
            var vp = new Versandpaket { partnernr = partnernr, Versandoption = "B2_POST", PaketNr = Guid.NewGuid().ToString() };
            foreach (string id in ids)
            {
                vp.Dokument.Add(new Versanddokument(id, "1", partnernr.ToString()));
                // A fresh DB object for each document carries only these three parameters; the
                // routine reserves the document for employee 1.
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

        /// <summary>
        /// The documents chosen in the list go into one package per partner, a person's into the
        /// package of its partner; one more is added from the menu while the window is open; the
        /// dispatch makes one couvert per package.
        /// </summary>
        [Fact]
        public void ListPacksPerPartnerAndDispatchesCouverts()
        {
            var db = new DB(AppParams.connectionstring);
            // Fresh copies give the test documents that start with no couvert.
            string a = db.copydoc("OD00000001", 1), b = db.copydoc("OD00000003", 1), c = db.copydoc("OD00000001", 1), p = db.copydoc("OD00000007", 1);
            var liste = Liste.Start(1);
            // Choosing p, a and b opens the dispatch window and reserves each chosen document, as
            // b's count shows.
            Liste.Waehle(liste, p, a, b);
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonButtonVersandstrasse"));
            var f = Application.OpenForms.OfType<Versandstrasse.Versandstrasse>().Single();
            Assert.True(AppParams.versandstrassewindows_open);
            Assert.Equal("1", Reserviert(b));
            // Adding c from the menu while the window is open, then clicking the outbox button,
            // reuses the same window rather than opening a second one.
            Liste.Waehle(liste, c);
            Liste.Menue(liste, "zumVersandpaketHinzufügenToolStripMenuItem");
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonbuttonpostausgang"));
            Assert.Same(f, Application.OpenForms.OfType<Versandstrasse.Versandstrasse>().Single());
            var tree = Ui.Get<TreeViewAdv>(f, "treeViewPakete");
            Assert.Equal(new[] { "1000208 - Muster AG", "1000300 - Beispiel GmbH" }, ((TreeView)tree).Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The first partner's package holds a and c and also p, the person's document, placed
            // with its partner, in the order a, p, c.
            Assert.Equal(new[] { a + " - Offerte Zahlungsverkehr", p + " - Brief an Hans Muster", c + " - Offerte Zahlungsverkehr" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Only the second package, which holds b, gets option B1.
            tree.SelectedNode = tree.Nodes[1];
            Ui.Get<ComboBox>(f, "cbVersandoption").Text = "B1";

            Ui.Answer(DialogResult.OK, "Versandstrasse");
            Ui.Invoke(f, "btnVersenden_Click");
            f.Close();

            // The outbox path is read from the window's field after the window is closed.
            string outbox = Ui.Get<string>(f, "outbox");
            string couvert1 = Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", a);
            string couvert2 = Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", b);
            Assert.NotEqual(couvert1, couvert2);
            // a, c and p share one couvert and b has its own, so each package gives exactly one
            // couvert.
            Assert.Equal(new[] { couvert1, couvert1 }, new[] { c, p }.Select(id => Sql("select couvertnr from versandcouvert_dokument where dokumentid=@id", id)));
            Assert.Equal("B1", Sql("select versandoption from versandcouvert where couvertnr=@id", couvert2));
            // After sending, every document is couverted and none stays reserved.
            foreach (string id in new[] { a, b, c, p })
            {
                Assert.Equal("1", Sql("select dbo.check_versandcouvert(@id)", id));
                Assert.Equal("0", Reserviert(id));
            }
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(outbox, couvert1, a + ".pdf")));
            // The second couvert's file must equal the form file byte for byte.
            Assert.Equal(File.ReadAllBytes(Ui.Repo("db/files/formular.pdf")), File.ReadAllBytes(Path.Combine(outbox, couvert2, b + ".pdf")));

            // Sending a again is refused with a message saying it is already couverted, and the
            // window is not left open.
            var meldung = Ui.Answer(DialogResult.OK, "Versandstrasse");
            Liste.Waehle(liste, a);
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonButtonVersandstrasse"));
            Assert.Contains("bereits couvertiert", meldung.Single());
            Assert.False(AppParams.versandstrassewindows_open);
        }

        [Fact]
        public void ClosingWithoutDispatchReleasesReservations()
        {
            AppParams.CurrentMitarbeiter = 1;
            // The flag is set by hand because the window is built directly here rather than opened
            // from the list.
            AppParams.versandstrassewindows_open = true;
            var f = new Versandstrasse.Versandstrasse(new List<Versandpaket> { Paket(1000208, "VS00000031", "VS00000032") });
            f.Show();
            var tree = Ui.Get<TreeViewAdv>(f, "treeViewPakete");
            tree.SelectedNode = (TreeNodeAdv)tree.Nodes[0].Nodes[0];
            // Removing the first document releases only its own reservation and drops its node
            // from the package.
            Ui.Invoke(f, "btnEntfernen_Click");
            Assert.Equal("0", Reserviert("VS00000031"));
            Assert.Equal("1", Reserviert("VS00000032"));
            Assert.Equal(1, tree.Nodes[0].Nodes.Count);

            // Closing without sending clears the flag, releases the remaining reservation and
            // makes no couvert.
            f.Close();

            Assert.False(AppParams.versandstrassewindows_open);
            Assert.Equal("0", Reserviert("VS00000032"));
            Assert.Equal("0", Sql("select dbo.check_versandcouvert(@id)", "VS00000032"));
        }
    }
}
