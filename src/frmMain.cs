using System;
using System.Text.RegularExpressions;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc
{
    /// <summary>
    /// The main window: hosts the document list and loads it for the current employee.
    /// </summary>
    public partial class frmMain : SfForm
    {
        private readonly string[] args;

        public frmMain(string[] args)
        {
            InitializeComponent();
            this.args = args;
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
        }

        /// <summary>
        /// Runs after the list's own Load, which would reset the preview of the view applied here.
        /// The argument ondoc::?funktion=showdoc&amp;id=… opens the list on that document.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            dokList1.mitarbeiternr = AppParams.CurrentMitarbeiter;
            dokList1.load_Profile();
            dokList1.set_functions();
            Match link = Regex.Match(string.Join(" ", args), @"funktion=showdoc&id=([^&\s]+)");
            if (link.Success)
                dokList1.ShowDoc(link.Groups[1].Value);
            else
                dokList1.refresh_dokumente();
        }
    }
}
