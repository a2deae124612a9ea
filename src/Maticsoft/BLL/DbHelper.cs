using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace Maticsoft.BLL
{
    /// <summary>
    /// Runs the data layer's SQL on the server that appSettings "ConnectionString" names, and
    /// maps rows to models by column name: a model class stands for the table of its name.
    /// </summary>
    public static class DbHelper
    {
        private static MySqlConnection Connection()
        {
            return new MySqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        }

        private static MySqlCommand Command(MySqlConnection connection, string sql, MySqlParameter[] parameters)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            command.Parameters.AddRange(parameters);
            connection.Open();
            return command;
        }

        public static int Execute(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = Connection())
            {
                return Command(connection, sql, parameters).ExecuteNonQuery();
            }
        }

        public static object GetSingle(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = Connection())
            {
                return Command(connection, sql, parameters).ExecuteScalar();
            }
        }

        /// <summary>
        /// Each row as a T, its properties set from the columns of the same name. Text comes back
        /// as "" where the column is NULL, a nullable value as null.
        /// </summary>
        public static List<T> Query<T>(string sql, params MySqlParameter[] parameters) where T : new()
        {
            List<T> list = new List<T>();
            using (MySqlConnection connection = Connection())
            using (MySqlDataReader reader = Command(connection, sql, parameters).ExecuteReader())
            {
                while (reader.Read())
                {
                    T model = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property == null)
                        {
                            continue;
                        }
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        if (!reader.IsDBNull(i))
                        {
                            property.SetValue(model, Convert.ChangeType(reader.GetValue(i), type));
                        }
                        else if (type == typeof(string))
                        {
                            property.SetValue(model, "");
                        }
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        private static MySqlParameter[] Fields(object model)
        {
            return model.GetType().GetProperties().Where(p => p.Name != "ID")
                .Select(p => new MySqlParameter("@" + p.Name, p.GetValue(model) ?? DBNull.Value)).ToArray();
        }

        /// <summary>Adds the model as a new row of its table; every property but ID is written.</summary>
        public static int Insert(object model)
        {
            MySqlParameter[] fields = Fields(model);
            return Execute("insert into " + model.GetType().Name + " (" + string.Join(",", fields.Select(f => f.ParameterName.Substring(1)))
                + ") values (" + string.Join(",", fields.Select(f => f.ParameterName)) + ")", fields);
        }

        /// <summary>Writes every property but ID to the row with the model's ID.</summary>
        public static int Update(object model)
        {
            MySqlParameter[] fields = Fields(model);
            return Execute("update " + model.GetType().Name + " set " + string.Join(",", fields.Select(f => f.ParameterName.Substring(1) + "=" + f.ParameterName))
                + " where ID=@ID", fields.Concat(new[] { new MySqlParameter("@ID", model.GetType().GetProperty("ID").GetValue(model)) }).ToArray());
        }
    }

    /// <summary>What every table's business class offers: its rows as models.</summary>
    public class TableBll<T> where T : new()
    {
        protected static string Where(string strWhere)
        {
            return strWhere.Trim() == "" ? "" : " where " + strWhere;
        }

        /// <summary>The rows that strWhere selects ("" for all); its values may be given as parameters.</summary>
        public List<T> GetModelList(string strWhere, params MySqlParameter[] parameters)
        {
            return DbHelper.Query<T>("select * from " + typeof(T).Name + Where(strWhere), parameters);
        }
    }

    public class UseXingZhi : TableBll<Maticsoft.Model.UseXingZhi> { }
    public class CarKind : TableBll<Maticsoft.Model.CarKind> { }
    public class CarColor : TableBll<Maticsoft.Model.CarColor> { }
    public class Base_OilNumber : TableBll<Maticsoft.Model.Base_OilNumber> { }
    public class PaiLiang : TableBll<Maticsoft.Model.PaiLiang> { }
    public class Base_GongLv : TableBll<Maticsoft.Model.Base_GongLv> { }
    public class Base_PaiFang : TableBll<Maticsoft.Model.Base_PaiFang> { }
    public class Base_QiNang : TableBll<Maticsoft.Model.Base_QiNang> { }
    public class Base_QvDong : TableBll<Maticsoft.Model.Base_QvDong> { }
    public class Base_BSQ : TableBll<Maticsoft.Model.Base_BSQ> { }
}
