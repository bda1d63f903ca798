/*
 * Runs all database access against a SQLite file in App_Data, opening a new connection for each
 * call and creating the schema from an embedded script on first use. Run binds values by position
 * as @0, @1 and so on, and hands the command to a callback; ExecuteTable, ExecuteSql and
 * ExecuteScalar build on it. Insert, Update, GetModel and ToModel map model objects to rows by
 * reflection, matching property names to column names and skipping generic-typed properties such
 * as lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using Mono.Data.Sqlite;

namespace EvreTix.Common
{
    /// <summary>
    /// 执行带参数的SQL（参数名 @0、@1…），数据库为本实例 App_Data 下的 SQLite 文件，不存在时按 SiteServer.sql 建立
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Serialises the existence check, file creation and schema script, so two first requests
        /// cannot both run the script.
        /// </summary>
        private static readonly object locker = new object();

        private static SqliteConnection Open()
        {
            // Resolved on each call from the application root, so each deployed instance has its
            // own database file.
            string path = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "SiteServer.db3");
            lock (locker)
            {
                // Checked before opening, because opening the connection creates an empty file.
                bool isNew = !File.Exists(path);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                SqliteConnection conn = new SqliteConnection("Data Source=" + path);
                conn.Open();
                if (isNew)
                {
                    using (StreamReader sr = new StreamReader(typeof(SqlHelper).Assembly.GetManifestResourceStream("SiteServer.sql")))
                    using (SqliteCommand cmd = new SqliteCommand(sr.ReadToEnd(), conn))
                    {
                        // The embedded SiteServer.sql runs as one multi-statement command, only
                        // when the file was just created; an existing file keeps its schema as it
                        // is.
                        cmd.ExecuteNonQuery();
                    }
                }
                // The caller owns this open connection and must dispose it; Run does so.
                return conn;
            }
        }

        private static T Run<T>(string sql, object[] values, Func<SqliteCommand, T> action)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Names follow array position, so values[0] binds @0; null becomes DBNull so
                    // SQL sees NULL.
                    cmd.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
                }
                return action(cmd);
            }
        }

        public static DataTable ExecuteTable(string sql, params object[] values)
        {
            return Run(sql, values, cmd =>
            {
                DataTable dt = new DataTable();
                using (SqliteDataReader dr = cmd.ExecuteReader())
                {
                    // Load reads the whole result before the connection closes, so the table stays
                    // usable afterwards.
                    dt.Load(dr);
                }
                return dt;
            });
        }

        public static int ExecuteSql(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteNonQuery());
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            return Run(sql, values, cmd => cmd.ExecuteScalar());
        }

        /// <summary>模型中可存入表的属性（不含列表）</summary>
        private static List<PropertyInfo> Columns(Type t, string key, bool withKey)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            foreach (PropertyInfo p in t.GetProperties())
            {
                // Generic types such as List<M_ModelField> have no column and are skipped; the key
                // is dropped unless withKey is set. With key "" no name matches, so ToModel gets
                // every plain property.
                if (!p.PropertyType.IsGenericType && (withKey || p.Name != key))
                {
                    list.Add(p);
                }
            }
            return list;
        }

        /// <summary>插入一行，返回新行主键；withKey 为 false 时主键由数据库生成</summary>
        public static int Insert(string table, string key, object model, bool withKey = false)
        {
            List<PropertyInfo> cols = Columns(model.GetType(), key, withKey);
            string names = "", marks = "";
            object[] values = new object[cols.Count];
            for (int i = 0; i < cols.Count; i++)
            {
                names += (i > 0 ? "," : "") + cols[i].Name;
                marks += (i > 0 ? "," : "") + "@" + i;
                values[i] = cols[i].GetValue(model, null);
            }
            // Names and marks stay in the same order: for M_SiteChild without S_ID this gives
            // (SiteName,SiteNum,…) VALUES (@0,@1,…). The trailing SELECT runs on the same
            // connection, so last_insert_rowid is this insert's rowid.
            return Run("INSERT INTO " + table + " (" + names + ") VALUES (" + marks + "); SELECT last_insert_rowid();", values, cmd => Convert.ToInt32(cmd.ExecuteScalar()));
        }

        /// <summary>按主键更新一行</summary>
        public static bool Update(string table, string key, object model)
        {
            List<PropertyInfo> cols = Columns(model.GetType(), key, false);
            string sets = "";
            object[] values = new object[cols.Count + 1];
            for (int i = 0; i < cols.Count; i++)
            {
                sets += (i > 0 ? "," : "") + cols[i].Name + "=@" + i;
                values[i] = cols[i].GetValue(model, null);
            }
            // The key value goes last, at index cols.Count, to match the parameter in the WHERE
            // clause; with six SET columns it binds @6.
            values[cols.Count] = model.GetType().GetProperty(key).GetValue(model, null);
            // True only when some row had that key.
            return ExecuteSql("UPDATE " + table + " SET " + sets + " WHERE " + key + "=@" + cols.Count, values) > 0;
        }

        /// <summary>第一行填入模型，无数据时返回空模型</summary>
        public static T GetModel<T>(string sql, params object[] values) where T : new()
        {
            DataTable dt = ExecuteTable(sql, values);
            // An empty result gives new T(), whose key is 0, which callers such as
            // isExistTableName test for.
            return dt.Rows.Count > 0 ? ToModel<T>(dt.Rows[0]) : new T();
        }

        public static T ToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (PropertyInfo p in Columns(typeof(T), "", true))
            {
                // Columns the query did not return, and NULL values, leave the property at its
                // initial value, such as "" for strings.
                if (row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                {
                    // ChangeType converts SQLite's stored values, such as long to int or text to
                    // DateTime, and throws when a value cannot be converted.
                    p.SetValue(model, Convert.ChangeType(row[p.Name], p.PropertyType), null);
                }
            }
            return model;
        }
    }
}
