/*
 * Preview window that the broadcaster drives from sender "Doklist". Function "UpdateView" passes
 * the message text to docPreview1.Show_Doc, and "Close" closes the form. While closing, it
 * announces "WindowClosed" as "PreviewWindow" and then unregisters. Edit buttons are hidden on
 * load.
 */
using BroadcastListener.Classes;
using BroadcastListener.Interfaces;
using OnDoc.Klassen;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OnDoc.DocMgmt
{
    public partial class frmDocPreview : Syncfusion.WinForms.Controls.SfForm, IMessageListener1
    {
        public frmDocPreview()
        {
            InitializeComponent();
            Factory.Broadcaster().AddListener(this);
            Closing += new CancelEventHandler(Form_Closing);
            Style.TitleBar.BackColor = Theaming.Titelbar();
            Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            Style.ShadowOpacity = Theaming.ShadowOpacity;
            Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
        }

        public void OnListen(string message, SenderInfo sender)
        {
            // Messages from any other sender, or with any other function, are ignored.
            if (sender.SenderName == "Doklist")
            {
                if (sender.Function == "UpdateView")
                {
                    docPreview1.Show_Doc(message);
                }

                if (sender.Function == "Close")
                {
                    Close();
                }
            }
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            // The notice is sent while this form is still registered, before RemoveListener runs.
            Factory.Broadcaster().Broadcast("", new SenderInfo("PreviewWindow", "WindowClosed", ""));
            Factory.Broadcaster().RemoveListener(this);
        }

        private void DivPreview_Load(object sender, EventArgs e)
        {
            docPreview1.Hide_Editbuttons();
        }

    }
}
