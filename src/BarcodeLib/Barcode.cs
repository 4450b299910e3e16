using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using Database;
using OnDoc.Klassen;

namespace BarcodeLib
{
    public class Barcode
    {
        /// <summary>
        /// The text as a Code 128 barcode.
        /// </summary>
        public Bitmap Bild(string text)
        {
            var writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_128,
                Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 80 }
            };
            return writer.Write(text);
        }

        /// <summary>
        /// Barcode labels (BCK) for the documents that must come back: each active document marked
        /// zu_retournieren without a barcode gets one, stored with the document and written as a
        /// label image into the temp folder.
        /// </summary>
        public void Gen_BCK(string connectionstring)
        {
            var db = new DB(connectionstring);
            db.Get_Tabledata("select dokumentid from dokument where aktiv=1 and zu_retournieren=1 and barcode=''");
            foreach (DataRow row in db.dsdaten.Tables[0].Rows)
            {
                string dokumentid = row[0].ToString();
                using (Bitmap bild = Bild(dokumentid))
                    bild.Save(AppParams.tempdir + "BCK_" + dokumentid + ".png", ImageFormat.Png);
                db.clear_parameter();
                db.add_parameter("@dokumentid", dokumentid);
                db.Exec_SQL("update dokument set barcode=@dokumentid where dokumentid=@dokumentid");
            }
        }
    }
}
