using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Database
{
    /// <summary>
    /// Access to the OnDoc database through ADO.NET. The provider comes from the providerName of
    /// the connection string in App.config, so only the configuration says which server it is.
    /// Every query fills dsdaten afresh; Get_Tabledata_for_Update fills daten and keeps what
    /// Update_Data needs to write new rows back.
    /// </summary>
    public class DB : IDisposable
    {
        public DataSet dsdaten = new DataSet();
        public DataSet daten = new DataSet();

        private readonly string connectionstring;
        private readonly DbProviderFactory factory;
        private readonly List<DbParameter> parameters = new List<DbParameter>();
        private DbDataAdapter updateadapter;

        public DB(string connectionstring)
        {
            this.connectionstring = connectionstring;
            string provider = "System.Data.SqlClient";
            foreach (ConnectionStringSettings setting in ConfigurationManager.ConnectionStrings)
            {
                if (setting.ConnectionString == connectionstring && !string.IsNullOrEmpty(setting.ProviderName))
                    provider = setting.ProviderName;
            }
            factory = DbProviderFactories.GetFactory(provider);
        }

        public void clear_parameter()
        {
            parameters.Clear();
        }

        public void add_parameter(string name, string value)
        {
            add_parameter(name, (object)value);
        }

        private void add_parameter(string name, object value)
        {
            DbParameter parameter = factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            parameters.Add(parameter);
        }

        /// <summary>
        /// Runs a query or, with storedproc, a stored procedure with the added parameters (and
        /// those given) and puts the result into dsdaten.
        /// </summary>
        public void Get_Tabledata(string sql, bool storedproc = false, bool sqltext = false, DbParameter[] zusatzparameter = null)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, sql, storedproc && !sqltext))
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                if (zusatzparameter != null)
                    command.Parameters.AddRange(zusatzparameter);
                adapter.SelectCommand = command;
                dsdaten = new DataSet();
                adapter.Fill(dsdaten);
            }
        }

        /// <summary>
        /// Loads the rows (or, with a query that finds none, only the columns) into daten; rows
        /// added to daten.Tables[0] are then written by Update_Data.
        /// </summary>
        public void Get_Tabledata_for_Update(string sql, bool storedproc = false, bool sqltext = false)
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionstring;
            updateadapter = factory.CreateDataAdapter();
            updateadapter.SelectCommand = Command(connection, sql, storedproc && !sqltext);
            daten = new DataSet();
            updateadapter.Fill(daten);
        }

        public void Update_Data()
        {
            using (DbCommandBuilder builder = factory.CreateCommandBuilder())
            {
                // The builder writes the commands for the changed rows while the adapter updates.
                builder.DataAdapter = updateadapter;
                updateadapter.Update(daten.Tables[0]);
            }
        }

        public void Exec_SQL(string sql)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, sql, false))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The hit list of the main grid: one document (Search_Docid), the documents of a partner,
        /// of a responsible employee, or else those the profile's employee is responsible for;
        /// narrowed to a document type when docartnr is set. Archived documents only with
        /// mitArchiv or when a document is searched by its id.
        /// </summary>
        public DataTable Get_Dokumente(int partnernr, int docartnr, int profilnr, int forMaNr, string Search_Docid, bool mitArchiv)
        {
            string sql = "select fileext, dokumentid, [Partner-Nr], Partner, DokBez, DokTyp, Status, Verantwortlich, [Erstellt am], [Mutiert am], Termin, "
                + "[Prüfung_Links], [Prüfung_Rechts], aktion, Bearbeitung_Zwingend, toapprove, approved, faksimile, zu_retournieren, Couvertiert "
                + "from dokument_trefferliste where aktiv=1";
            clear_parameter();
            if (!string.IsNullOrEmpty(Search_Docid))
            {
                sql += " and dokumentid=@dokumentid";
                add_parameter("@dokumentid", Search_Docid);
            }
            else
            {
                if (partnernr > 0)
                {
                    sql += " and [Partner-Nr]=@partnernr";
                    add_parameter("@partnernr", partnernr);
                }
                else if (forMaNr > 0)
                {
                    sql += " and verantwortlichnr=@mitarbeiternr";
                    add_parameter("@mitarbeiternr", forMaNr);
                }
                else
                {
                    sql += " and verantwortlichnr=(select mitarbeiternr from profil where profilnr=@profilnr)";
                    add_parameter("@profilnr", profilnr);
                }
                if (!mitArchiv)
                    sql += " and Status_Bezeichnungnr<>-2";
            }
            if (docartnr > 0)
            {
                sql += " and dokumenttypnr=@dokumenttypnr";
                add_parameter("@dokumenttypnr", docartnr);
            }
            Get_Tabledata(sql + " order by [Erstellt am] desc");
            clear_parameter();
            return dsdaten.Tables[0];
        }

        /// <summary>
        /// The fields of a document type with their values: Feld, Typ, Wert shown, then the
        /// field's number and name, its data type (DATUM…) and lookup (&amp;PA…).
        /// </summary>
        public DataTable Get_DokumentWertList(string dokumentid, int dokumenttypnr)
        {
            clear_parameter();
            add_parameter("@dokumenttypnr", dokumenttypnr);
            Get_Tabledata("select bezeichnung as Feld, datentyp as Typ, '' as Wert, vorlagenfeldregelnr as Nr, feldname as Feldname, datentyp as Datentyp, lookup as Lookup "
                + "from Vorlagenfeldregel where aktiv=1 and (dokumenttypnr=0 or dokumenttypnr=@dokumenttypnr) order by vorlagenfeldregelnr");
            clear_parameter();
            return dsdaten.Tables[0];
        }

        /// <summary>
        /// Stores the file as the document's content; the extension comes from the file name
        /// unless one is given, the mutation is stamped with the employee when one is given.
        /// </summary>
        public void Save_To_DB(string dokumentid, string filename, string extension, int mitarbeiternr)
        {
            if (extension == "")
                extension = Path.GetExtension(filename).TrimStart('.');
            clear_parameter();
            add_parameter("@dokumentid", dokumentid);
            add_parameter("@inhalt", File.ReadAllBytes(filename));
            add_parameter("@extension", extension);
            add_parameter("@mitarbeiternr", mitarbeiternr);
            Exec_SQL("delete from dokumentinhalt where dokumentid=@dokumentid");
            Exec_SQL("insert into dokumentinhalt (dokumentid, inhalt, extension) values (@dokumentid, @inhalt, @extension)");
            Exec_SQL("update dokument set mutiertam=getdate(), mutierer=case when @mitarbeiternr>0 then @mitarbeiternr else mutierer end where dokumentid=@dokumentid");
            clear_parameter();
        }

        /// <summary>
        /// The editing lock of a document. fnkt 1 sets it for the employee, 2 releases it, 3 asks:
        /// 0 free, 1 locked by this employee (who may release it), 2 locked by someone else.
        /// </summary>
        public int Dok_in_Bearbeitung(int fnkt, string dokumentid, int mitarbeiternr)
        {
            clear_parameter();
            add_parameter("@dokumentid", dokumentid);
            add_parameter("@mitarbeiternr", mitarbeiternr);
            int result = 0;
            switch (fnkt)
            {
                case 1:
                    Exec_SQL("delete from DokInBearbeitung where dokumentid=@dokumentid");
                    Exec_SQL("insert into DokInBearbeitung (dokumentid, mitarbeiternr, seit) values (@dokumentid, @mitarbeiternr, getdate())");
                    break;
                case 2:
                    Exec_SQL("delete from DokInBearbeitung where dokumentid=@dokumentid");
                    break;
                case 3:
                    Get_Tabledata("select mitarbeiternr from DokInBearbeitung where dokumentid=@dokumentid");
                    if (dsdaten.Tables[0].Rows.Count > 0)
                        result = Convert.ToInt32(dsdaten.Tables[0].Rows[0][0]) == mitarbeiternr ? 1 : 2;
                    break;
            }
            clear_parameter();
            return result;
        }

        /// <summary>
        /// True when the document was taken back from the archive to be edited again.
        /// </summary>
        public bool dokument_in_wiederbearbeitung(string dokumentid)
        {
            clear_parameter();
            add_parameter("@dokumentid", dokumentid);
            Get_Tabledata("select wiederbearbeitung from dokument where dokumentid=@dokumentid");
            clear_parameter();
            return dsdaten.Tables[0].Rows.Count > 0 && Convert.ToBoolean(dsdaten.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Row 0 of dsdaten: the application of the template (W, X …) and its file extension.
        /// </summary>
        public void Get_ApplicationType_from_Vorlage(int vorlagenr)
        {
            clear_parameter();
            add_parameter("@vorlagenr", vorlagenr);
            Get_Tabledata("select apptype, extension from office_vorlage where office_vorlagenr=@vorlagenr");
            clear_parameter();
        }

        /// <summary>
        /// Copies the document with its content under a new id for the employee; returns the new
        /// id, or "" when it could not be copied.
        /// </summary>
        public string copydoc(string dokumentid, int mitarbeiternr)
        {
            try
            {
                clear_parameter();
                add_parameter("@dokumentid", dokumentid);
                add_parameter("@mitarbeiternr", mitarbeiternr.ToString());
                Get_Tabledata("ondoc_copydoc", true);
                clear_parameter();
                return dsdaten.Tables[0].Rows.Count > 0 ? dsdaten.Tables[0].Rows[0][0].ToString() : "";
            }
            catch (Exception ex)
            {
                Logging.Logging.Error("copydoc: " + ex.Message, "DB", dokumentid);
                return "";
            }
        }

        /// <summary>
        /// The template of a mail-merge letter (its own, else its type's): left in dsdaten row 0 as
        /// base64 and written to a file in tempdir, whose name is returned.
        /// </summary>
        public string get_sb_vorlage(int serienbriefnr, string tempdir)
        {
            clear_parameter();
            add_parameter("@serienbriefnr", serienbriefnr);
            Get_Tabledata("select dbo.BinaryToBase64(isnull(s.vorlage, v.vorlage)) as vorlage, v.extension from edex_sb_serienbrief s "
                + "inner join dokumenttyp t on t.dokumenttypnr=s.dokumenttypnr inner join office_vorlage v on v.office_vorlagenr=t.office_vorlagenr "
                + "where s.serienbriefnr=@serienbriefnr");
            clear_parameter();
            string filename = tempdir + "Serienbrief_" + serienbriefnr + "." + dsdaten.Tables[0].Rows[0][1];
            File.WriteAllBytes(filename, Convert.FromBase64String(dsdaten.Tables[0].Rows[0][0].ToString()));
            return filename;
        }

        public void Dispose()
        {
            updateadapter?.SelectCommand?.Connection?.Dispose();
            updateadapter?.Dispose();
        }

        private DbConnection Open()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionstring;
            connection.Open();
            return connection;
        }

        private DbCommand Command(DbConnection connection, string sql, bool storedproc)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.CommandType = storedproc ? CommandType.StoredProcedure : CommandType.Text;
            foreach (DbParameter parameter in parameters)
            {
                // A parameter belongs to one command at a time, so each command gets copies.
                DbParameter copy = factory.CreateParameter();
                copy.ParameterName = parameter.ParameterName;
                copy.Value = parameter.Value;
                command.Parameters.Add(copy);
            }
            return command;
        }
    }
}
