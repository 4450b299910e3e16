/*
 * Sends mail through the REST service at AppParams.RESTURI, passing AppParams.apikey as a bearer
 * token on every request. sendmail puts all fields into a GET query string and writes a document
 * log entry for each outcome, while SendHTMLMail POSTs the EMail object as JSON and logs failures
 * only at debug level. Both methods catch every exception and report the outcome as true or false.
 */
using Model;

using Syncfusion.Windows.Forms.Tools;

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

using System.Net;
using System.Text;
using System.Windows.Forms;
namespace OnDoc.Klassen
{
    internal class clsMailer
    {
        /// <summary>
        /// Turns null into an empty string and percent-escapes everything else, so "a b&amp;c"
        /// becomes "a%20b%26c" and cannot split the query string.
        /// </summary>
        private static string Encode(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        public bool sendmail(int Mailtyp, String empfaenger, String betreff, string message, String dokumentid, String ondoclink, String absender, String bewilligungid)
        {
            // Only the integer mail type is added without escaping, because its digits need none;
            // every other argument goes through Encode first.
            string uri = AppParams.RESTURI + "API/SendMail?mailid=" + Mailtyp.ToString() + "&empfaenger=" + Encode(empfaenger) + "&betreff=" + Encode(betreff) + "&message=" + Encode(message) + "&dokumentid=" + Encode(dokumentid) + "&ondoclink=" + Encode(ondoclink) + "&absender=" + Encode(absender) + "&bewilligungid=" + Encode(bewilligungid);

            HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
            request.Method = "GET";
            request.Headers["Authorization"] = "Bearer " + AppParams.apikey;
            try
            {


                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // GetResponse throws WebException for error statuses, so this branch only sees
                    // other non-error codes such as 204, which are logged and reported as failure.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        string txt = reader.ReadToEnd();

                        Logging.DocLog.Info("Empfanger" + empfaenger + " / Dokumentid:" + dokumentid, "OnDoc", dokumentid, "", "Mail versandt");

                        return true;
                    }
                    else
                    {
                        Logging.DocLog.Info("Empfanger" + empfaenger + " / Dokumentid:" + dokumentid, "OnDoc", dokumentid, "", "Mail nicht versandt");

                        return false;
                    }

                }
            }
            catch (Exception ex)
            {  Logging.DocLog.Info("Empfanger" + empfaenger + " / Dokumentid:" + dokumentid, "OnDoc", dokumentid, "", "Fehler:" + ex.Message);

                // Network failures and error statuses end up here, are logged with the exception
                // message and are reported as false.
                return false;

            }
        }
        public bool SendHTMLMail(EMail mail)
        {
            string uri = AppParams.RESTURI + "API/SendHTMLMail";
            Logging.Logging.Debug("Start Save Image", "OnDoc", "");
            string txt;

            // The whole EMail object is serialized to JSON with Newtonsoft, and the UTF-8 bytes of
            // that text form the request body.
            byte[] data = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(mail));


            WebRequest myReq;
            myReq = WebRequest.Create(uri);
            // ContentLength has to be the byte count, not the character count: a body with one "ü"
            // is one byte longer than its length in characters.
            myReq.ContentLength = data.Length;
            myReq.ContentType = "application/json";
            myReq.Method = "POST";
            myReq.Headers["Authorization"] = "Bearer " + AppParams.apikey;

            try
            {
                using (Stream stream = myReq.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);

                    stream.Close();

                    using (Stream responseStream = myReq.GetResponse().GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            txt = reader.ReadToEnd();
                        }
                            // Here success only means the request finished without an exception;
                            // the status code and the response text are not checked.
                            return true;
                        }
                       
                    }
            }
           catch (Exception ex)
            {
                Logging.Logging.Debug("HTML-Mailversand Fehler:" + ex.Message,"OnDoc","");
                return false;
            }

        }
    }
}
