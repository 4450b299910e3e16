/*
 * Collects a view name and a standard flag that the caller reads after OK.
 */
using System;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>Asks for the name of a grid view and whether it becomes the standard.</summary>
    public partial class SaveAnsicht : SfForm
    {
        public string selectedtext = "";
        /// <summary>
        /// 1 when the box was checked, otherwise 0; both fields keep their start values when the
        /// dialog is cancelled.
        /// </summary>
        public int alsStandard = 0;

        public SaveAnsicht()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // The name is not checked, so an empty box is returned as an empty string.
            selectedtext = txtbezeichnung.Text;
            alsStandard = chkstandard.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
        }
    }
}
