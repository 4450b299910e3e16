using System;
using System.Linq;
using OnDoc.Klassen;
using Xunit;

namespace OnDoc.Tests
{
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            Liste.Schliessen();
        }

        [Fact]
        public void ListOpensForTheEmployeeAndOnALinkedDocument()
        {
            var liste = Liste.Start(1);
            Assert.True(AppParams.isSysadmin);
            Assert.Contains("OD00000001", Liste.Dokumente(liste));
            Assert.DoesNotContain("OD00000008", Liste.Dokumente(liste));
            Liste.Waehle(liste, "OD00000002", "OD00000003");
            Assert.Equal("OD00000002", liste.selected_dokumentid);
            Assert.Equal(2, Liste.Grid(liste).View.GetSelectedRecords().Count);

            var link = Liste.Start(2, "ondoc::?funktion=showdoc&id=OD00000004");
            Assert.False(AppParams.isSysadmin);
            Assert.Equal(new[] { "OD00000004" }, Liste.Dokumente(link).ToArray());
        }
    }
}
