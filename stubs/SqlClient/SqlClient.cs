// SQL Server 及其客户端 System.Data.SqlClient 的替身：只含 DAL 调用的成员，
// 把 SQL 交给 SQLite（Microsoft.Data.Sqlite）执行，连接字符串中 AttachDbFilename 指的文件即 SQLite 数据库文件。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// 数据库连接，打开 AttachDbFilename 指定的文件
    /// </summary>
    public class SqlConnection
    {
        private string connectionstring;
        internal SqliteConnection sqlite;

        public SqlConnection(string connectionString)
        {
            connectionstring = connectionString;
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        public void Open()
        {
            // Only AttachDbFilename is read from the connection string, and it is opened as a
            // SQLite file, with |DataDirectory| taken from the app domain or else the base
            // directory; the real SqlConnection connects to a SQL Server instance.
            string file = Regex.Match(connectionstring, @"AttachDbFilename=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppContext.BaseDirectory;
            file = file.Replace("|DataDirectory|", dir).Replace('\\', Path.DirectorySeparatorChar);
            sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString());
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Close();
            }
        }
    }

    /// <summary>
    /// 数据库命令，把 SQL Server 的写法改成 SQLite 的写法后执行
    /// </summary>
    public class SqlCommand
    {
        private string sql;
        private SqlConnection connection;
        private List<SqlParameter> parameters = new List<SqlParameter>();

        public SqlCommand(string sql, SqlConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public List<SqlParameter> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// select top N → limit N；字符串旁的 + → ||；int identity(1,1) primary key → 自增主键
        /// </summary>
        private SqliteCommand Create()
        {
            // The SQL text is rewritten before it runs, unlike the real SqlCommand, which sends it
            // unchanged.
            string text = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"('(?:[^']|'')*')|\+(?=\s*')|(?<='\s*)\+", m => m.Groups[1].Success ? m.Value : "||");
            text = Regex.Replace(text, @"int\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+primary\s+key", "integer primary key autoincrement", RegexOptions.IgnoreCase);
            SqliteCommand comm = connection.sqlite.CreateCommand();
            comm.CommandText = text;
            foreach (SqlParameter p in parameters)
            {
                comm.Parameters.AddWithValue(p.name, p.value);
            }
            return comm;
        }

        public SqlDataReader ExecuteReader()
        {
            try
            {
                return new SqlDataReader(Create().ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw new SqlException(ex.Message, ex);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return Create().ExecuteNonQuery();
            }
            catch (SqliteException ex)
            {
                throw new SqlException(ex.Message, ex);
            }
        }
    }

    /// <summary>
    /// 命令参数
    /// </summary>
    public class SqlParameter
    {
        internal string name;
        internal object value;

        public SqlParameter(string parameterName, object value)
        {
            name = parameterName;
            this.value = value;
        }
    }

    /// <summary>
    /// 数据读取器，int 列以 Int32 返回，NULL 以 DBNull 返回
    /// </summary>
    public class SqlDataReader
    {
        internal SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            try
            {
                return reader.Read();
            }
            catch (SqliteException ex)
            {
                throw new SqlException(ex.Message, ex);
            }
        }

        public void Close()
        {
            reader.Close();
        }

        public object this[string name]
        {
            get { return this[reader.GetOrdinal(name)]; }
        }

        internal object this[int i]
        {
            get
            {
                object value = reader.GetValue(i);
                return value is long ? (object)(int)(long)value : value;
            }
        }
    }

    /// <summary>
    /// 数据适配器，把查询结果填进 DataSet
    /// </summary>
    public class SqlDataAdapter
    {
        private SqlCommand command;

        public SqlDataAdapter(SqlCommand command)
        {
            this.command = command;
        }

        public int Fill(DataSet ds)
        {
            SqlDataReader r = command.ExecuteReader();
            DataTable table = ds.Tables.Add();
            for (int i = 0; i < r.reader.FieldCount; i++)
            {
                // Every column is typed object here, whereas the real SqlDataAdapter types each
                // column from the result set's field type.
                table.Columns.Add(r.reader.GetName(i), typeof(object));
            }
            while (r.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    row[i] = r[i];
                }
                table.Rows.Add(row);
            }
            r.Close();
            return table.Rows.Count;
        }
    }

    /// <summary>
    /// 数据库错误
    /// </summary>
    public class SqlException : Exception
    {
        public SqlException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
