using System;
using System.Threading;
using Word = Microsoft.Office.Interop.Word;

namespace OfficePrinter
{
    public class OnDocOffice
    {
        /// <summary>
        /// Opens the file in Word, runs the print macro, prints and closes it; "" when it worked,
        /// else the error.
        /// </summary>
        public string PrintInWord(string filename, string macro, int wartezeit)
        {
            try
            {
                var word = new Word.Application();
                word.Visible = false;
                Word.Document doc = word.Documents.Open(filename);
                if (!string.IsNullOrEmpty(macro))
                    word.Run(macro);
                doc.PrintOut();
                Thread.Sleep(wartezeit);
                doc.Close(false);
                word.Quit(false);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
