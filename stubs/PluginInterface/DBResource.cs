// Stand-in for the host ERP's database access (FormPlugin.DBRes). The host runs its SQL on SQL
// Server; here it runs unchanged on PostgreSQL through Npgsql. A bare datepart of DateAdd and
// DateDiff is handed on as text to the functions of tsql.sql; a text that is a single name calls
// the database procedure (a set-returning function) of that name with the kept parameters.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace PluginInterface
{
    public class DBResource
    {
        private static readonly Regex DatePart = new Regex(@"\b(DateAdd|DateDiff)\s*\(\s*([A-Za-z]+)\s*,", RegexOptions.IgnoreCase);
        private readonly DbConnection connection;

        public DBResource(DbConnection connection)
        {
            this.connection = connection;
        }

        public List<SqlParameter> Params { get; } = new List<SqlParameter>();

        public SqlParameter AddParam(SqlParameter parameter)
        {
            Params.Add(parameter);
            return parameter;
        }

        // Runs text with the kept parameters; its result becomes the columns and rows of the table
        // tableName of ds, the same DataTable object where it already exists.
        public void Fill(DataSet ds, string text, string tableName)
        {
            try
            {
                var sql = text.Trim().TrimEnd(';').Trim();
                sql = Regex.IsMatch(sql, @"^\w+$")
                    ? "SELECT * FROM " + sql + "(" + string.Join(", ", Params.Select(p => "\"" + Name(p) + "\" => @" + Name(p))) + ")"
                    : DatePart.Replace(text, "$1('$2',");
                using (var command = (NpgsqlCommand)connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (var p in Params)
                        command.Parameters.Add(new NpgsqlParameter(Name(p), Type(p.SqlDbType)) { Value = p.Value ?? System.DBNull.Value });
                    var table = ds.Tables[tableName] ?? ds.Tables.Add(tableName);
                    table.Clear();
                    table.Columns.Clear();
                    new NpgsqlDataAdapter(command).Fill(table);
                }
            }
            finally
            {
                Params.Clear();
            }
        }

        private static string Name(SqlParameter parameter)
        {
            return parameter.ParameterName.TrimStart('@');
        }

        private static NpgsqlDbType Type(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.DateTime: return NpgsqlDbType.Timestamp;
                case SqlDbType.Int: return NpgsqlDbType.Integer;
                default: return NpgsqlDbType.Text;
            }
        }
    }
}
