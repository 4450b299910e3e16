/*
 * Process-wide values shared by all callers: a user ID starting as an empty string and one
 * TreeViewAdv created when the class is first used.
 */
using Syncfusion.Windows.Forms.Tools;

using System;
using System.Data.Sql;
using System.Security;
using System.Security.Principal;

namespace OnDoc.Klassen
{
    public static class StaticValues
    {
        public static String UserID { get; set; } = "";
        public static TreeViewAdv vorlagen { get; set; } = new TreeViewAdv();

    }
}
