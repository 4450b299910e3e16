// Stand-in for the REST service at AppParams.RESTURI: answers the calls of clsMailer and DokList
// (SendMail, SendHTMLMail, GetDocument, GetDocumentPDF, ArchiveDocFromDatabase) with the Bearer key check.
// Mail goes into a pickup folder (one .eml per mail); the archive system is a folder.
// Usage: mono RestApi.exe <url prefix> <MySQL connection string> <api key> <mail pickup folder> <archive folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json;

namespace RestApi
{
    public static class Program
    {
        static string cs, apikey, pickup, archive;

        public static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: RestApi <url prefix> <connection string> <api key> <mail pickup folder> <archive folder>");
                return 2;
            }
            cs = args[1]; apikey = args[2]; pickup = Path.GetFullPath(args[3]); archive = Path.GetFullPath(args[4]);
            Directory.CreateDirectory(pickup);
            Directory.CreateDirectory(archive);
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0].EndsWith("/") ? args[0] : args[0] + "/");
            listener.Start();
            Console.WriteLine("RestApi listening on " + args[0]);
            while (true)
            {
                var ctx = listener.GetContext();
                int code = 500; string text;
                try
                {
                    code = Handle(ctx.Request, out text);
                }
                catch (Exception ex)
                {
                    text = "Fehler: " + ex.Message;
                }
                Console.WriteLine(DateTime.Now.ToString("s") + " " + ctx.Request.HttpMethod + " " + ctx.Request.RawUrl + " -> " + code);
                var data = Encoding.UTF8.GetBytes(text);
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = text.StartsWith("{") ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        static int Handle(HttpListenerRequest req, out string text)
        {
            if ((req.Headers["Authorization"] ?? "").Trim() != "Bearer " + apikey)
            {
                text = "Unauthorized";
                return 401;
            }
            var q = Query(req.RawUrl);
            string path = req.Url.AbsolutePath.TrimEnd('/');
            switch (path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant())
            {
                case "sendmail":
                    return SendMail(q, out text);
                case "sendhtmlmail":
                    var mail = JsonConvert.DeserializeObject<Dictionary<string, string>>(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd());
                    return SendHtmlMail(mail ?? new Dictionary<string, string>(), out text);
                case "getdocument":
                    return GetDocument(Get(q, "dokid"), false, out text);
                case "getdocumentpdf":
                    return GetDocument(Get(q, "dokid"), true, out text);
                case "archivedocfromdatabase":
                    text = Archive(Get(q, "dokumentid"));
                    return 200;
            }
            text = "Nicht gefunden: " + req.Url.AbsolutePath;
            return 404;
        }

        /// <summary>Query parameters of the raw URL, decoded as UTF-8, names without case.</summary>
        static Dictionary<string, string> Query(string rawUrl)
        {
            var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int i = rawUrl.IndexOf('?');
            foreach (var part in i < 0 ? new string[0] : rawUrl.Substring(i + 1).Split('&'))
            {
                var kv = part.Split(new[] { '=' }, 2);
                q[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return q;
        }

        static string Get(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) && v != null ? v.Trim() : "";
        }

        static MySqlCommand Command(MySqlConnection con, string sql, params object[] nameValues)
        {
            var cmd = new MySqlCommand(sql, con);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return cmd;
        }

        /// <summary>Name and e-mail address of an employee, or null when the number is unknown.</summary>
        static string[] Employee(MySqlConnection con, string nr)
        {
            int n;
            if (!int.TryParse(nr, out n))
            {
                return null;
            }
            using (var r = Command(con, "SELECT vorname, name, email FROM mitarbeiter WHERE mitarbeiternr = @nr", "@nr", n).ExecuteReader())
            {
                string name = r.Read() ? (r.GetString(0) + " " + r.GetString(1)).Trim() : null;
                return name == null ? null : new[] { name, r.GetString(2) == "" ? "" : name + " <" + r.GetString(2) + ">" };
            }
        }

        static int SendMail(Dictionary<string, string> q, out string text)
        {
            string[] to, from;
            using (var con = new MySqlConnection(cs))
            {
                con.Open();
                to = Employee(con, Get(q, "empfaenger"));
                from = Get(q, "absender") == "" ? new[] { "OnDoc", "" } : Employee(con, Get(q, "absender"));
            }
            if (to == null || from == null || to[1] == "")
            {
                text = "Mitarbeiter unbekannt oder ohne E-Mail-Adresse: " + (to == null || to[1] == "" ? Get(q, "empfaenger") : Get(q, "absender"));
                return 400;
            }
            string id = Get(q, "dokumentid"), subject, what;
            switch (Get(q, "mailid"))
            {
                case "1":
                    subject = "OnDoc: Dokument " + id + " zur Unterschriftenprüfung";
                    what = "Das Dokument " + id + " wartet auf Ihre Prüfung der Unterschrift.";
                    break;
                case "2":
                    subject = "OnDoc: Serienbrief zur Prüfung";
                    what = "Ein Serienbrief (Dokument " + id + ") wartet auf Ihre Prüfung.";
                    break;
                case "102":
                    subject = "OnDoc: Verantwortung für Dokument " + id;
                    what = "Ihnen wurde die Verantwortung für das Dokument " + id + " übertragen.";
                    break;
                default:
                    subject = "OnDoc: Mitteilung zu Dokument " + id;
                    what = "Es gibt eine Mitteilung zum Dokument " + id + ".";
                    break;
            }
            var body = new StringBuilder("Guten Tag " + to[0] + "\r\n\r\n" + what + "\r\n");
            if (Get(q, "message") != "") body.Append("\r\n" + Get(q, "message") + "\r\n");
            if (Get(q, "ondoclink") != "") body.Append("\r\nLink: " + Get(q, "ondoclink") + "\r\n");
            if (Get(q, "bewilligungid") != "") body.Append("Bewilligung: " + Get(q, "bewilligungid") + "\r\n");
            body.Append("\r\nAbsender: " + from[0] + "\r\n");
            Send(from[1], to[1], Get(q, "betreff") != "" ? Get(q, "betreff") : subject, body.ToString(), false);
            text = "OK";
            return 200;
        }

        static int SendHtmlMail(Dictionary<string, string> m, out string text)
        {
            string to;
            if (!m.TryGetValue("empfaenger", out to) || string.IsNullOrWhiteSpace(to))
            {
                text = "Kein Empfänger angegeben";
                return 400;
            }
            string subject, body, from;
            m.TryGetValue("betreff", out subject); m.TryGetValue("body", out body); m.TryGetValue("absender", out from);
            Send(from, to, subject ?? "", body ?? "", true);
            text = "OK";
            return 200;
        }

        static void Send(string from, string to, string subject, string body, bool html)
        {
            var msg = new MailMessage { From = new MailAddress(string.IsNullOrWhiteSpace(from) ? "ondoc@localhost" : from.Trim()), Subject = subject, Body = body, IsBodyHtml = html };
            msg.SubjectEncoding = msg.BodyEncoding = Encoding.UTF8;
            foreach (var a in to.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (a.Trim() != "") msg.To.Add(a.Trim());
            }
            using (var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = pickup })
            {
                smtp.Send(msg);
            }
        }

        /// <summary>Content, extension and title of a document, or null when it has no content row.</summary>
        static object[] Content(MySqlConnection con, string id)
        {
            const string sql = "SELECT i.inhalt, i.extension, d.bezeichnung, d.status FROM dokumentinhalt i LEFT JOIN dokument d ON d.dokumentid = i.dokumentid WHERE i.dokumentid = @id";
            using (var r = Command(con, sql, "@id", id).ExecuteReader())
            {
                if (!r.Read()) return null;
                return new object[] { r.IsDBNull(0) ? new byte[0] : (byte[])r[0], r.GetString(1).Trim().ToLowerInvariant(), r.IsDBNull(2) ? "" : r.GetString(2), r.IsDBNull(3) ? null : (object)r.GetInt32(3) };
            }
        }

        static int GetDocument(string id, bool pdf, out string text)
        {
            object[] c;
            using (var con = new MySqlConnection(cs))
            {
                con.Open();
                c = Content(con, id);
            }
            if (c == null)
            {
                text = "Dokument " + id + " nicht gefunden";
                return 404;
            }
            byte[] data = (byte[])c[0];
            string ext = (string)c[1];
            if (pdf)
            {
                data = PdfRenderer.Renderer.Render(data, ext, (string)c[2]);
                ext = "pdf";
            }
            string first = ext == "" ? "" : ext.Substring(0, 1).ToUpperInvariant();
            text = JsonConvert.SerializeObject(new { dokument = Convert.ToBase64String(data), extension = ext, dokumentname = id + "." + ext, doktype = "DXP".Contains(first) ? first : "" });
            return 200;
        }

        static string Archive(string id)
        {
            using (var con = new MySqlConnection(cs))
            {
                con.Open();
                var c = Content(con, id);
                if (c == null || c[3] == null)
                {
                    return "Hinweismeldung: Das Dokument " + id + " ist nicht vorhanden.";
                }
                if (Convert.ToInt64(Command(con, "SELECT COUNT(*) FROM DokInBearbeitung WHERE dokumentid = @id", "@id", id).ExecuteScalar()) > 0)
                {
                    return "Hinweismeldung: Das Dokument " + id + " ist in Bearbeitung und kann nicht archiviert werden.";
                }
                if ((int)c[3] == -2)
                {
                    return "Hinweismeldung: Das Dokument " + id + " ist bereits archiviert.";
                }
                File.WriteAllBytes(Path.Combine(archive, id + "." + c[1]), (byte[])c[0]);
                Command(con, "UPDATE dokument SET status = -2, mutiertam = NOW() WHERE dokumentid = @id", "@id", id).ExecuteNonQuery();
                return "OK: Dokument " + id + " archiviert";
            }
        }
    }
}
