/*
 * Process-wide static DataTable slot, null until something assigns it.
 */
using System.Data.Sql;
using System.Security;
using System.Security.Principal;

namespace OnDoc.Klassen
{
    public static class Int_Gridsettings
    {
        public static System.Data.DataTable Grids { get; set; }
    }
}
