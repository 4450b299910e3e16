/*
 * Hosts one serienbrief1 control that fills this Syncfusion form and forwards calls to it. Each
 * constructor applies the theme's title bar colors and shadow opacities and hooks the Closing
 * handler. The profile number is handed to the control's Init on Load, and the control's dispose
 * is called when the form closes.
 */
using System;

namespace OnDoc.DocMgmt
{
    public partial class frmSerienbrief : Syncfusion.WinForms.Controls.SfForm
    {
        public frmSerienbrief()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Klassen.Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Klassen.Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Klassen.Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Klassen.Theaming.InactivShadowOpacity;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
        }

        public frmSerienbrief(int profilnr)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Klassen.Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Klassen.Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Klassen.Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Klassen.Theaming.InactivShadowOpacity;
            // Stored here so that the Load handler can pass it to the control's Init after
            // construction.
            this.profilnr = profilnr;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
        }



        /// <summary>
        /// Stays 0 when the parameterless constructor is used, so Init then receives 0.
        /// </summary>
        private int profilnr = 0;
        private bool IsPreview = false;
        private string PreviewFilename = "";
        private int broadcasterdone = 0;


        /// <summary>
        /// Forwards the document type number unchanged to the hosted control.
        /// </summary>
        public void create_new_sb(int dokumenttypnr)
        {
            serienbrief1.create_new_sb(dokumenttypnr);
        }

        private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on the Closing event, before the form itself is disposed.
            serienbrief1.dispose();
        }

        private void frmSerienbrief_Load(object sender, EventArgs e)
        {
            serienbrief1.Init(profilnr);
        }
    }
}
