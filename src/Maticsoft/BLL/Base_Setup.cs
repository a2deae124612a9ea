/*
 * Reads and writes the Base_Setup table through DbHelper: a count, one page of rows, a single row
 * by ID, and insert, update and delete. strWhere is SQL text placed after "where"; "" means no
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySqlConnector;

namespace Maticsoft.BLL
{
    /// <summary>评估参数</summary>
    public class Base_Setup : TableBll<Maticsoft.Model.Base_Setup>
    {
        public int GetRecordCount(string strWhere)
        {
            // count(*) comes back as a 64-bit number, so it is converted to int.
            return Convert.ToInt32(DbHelper.GetSingle("select count(*) from Base_Setup" + Where(strWhere)));
        }

        /// <summary>
        /// Page currentPage (1-based) of pageSize rows, in ID order. PageBar's CurrentPage starts
        /// at 0, so a page below 1 means the first page.
        /// </summary>
        public List<Maticsoft.Model.Base_Setup> GetPageList(int pageSize, int currentPage, string strWhere)
        {
            // With pageSize 20 and currentPage 3 this skips 40 rows and takes 20; currentPage 0 or
            // 1 skips none.
            return DbHelper.Query<Maticsoft.Model.Base_Setup>("select * from Base_Setup" + Where(strWhere) + " order by ID limit @Skip, @Take",
                new MySqlParameter("@Skip", (Math.Max(currentPage, 1) - 1) * pageSize), new MySqlParameter("@Take", pageSize));
        }

        public Maticsoft.Model.Base_Setup GetModel(int id)
        {
            // Null when no row has this ID.
            return GetModelList("ID=@ID", new MySqlParameter("@ID", id)).FirstOrDefault();
        }

        public int Add(Maticsoft.Model.Base_Setup model)
        {
            // Returns the number of rows written, not the new row's ID.
            return DbHelper.Insert(model);
        }

        public bool Update(Maticsoft.Model.Base_Setup model)
        {
            // False when no row has the model's ID.
            return DbHelper.Update(model) > 0;
        }

        public bool Delete(int id)
        {
            return DbHelper.Execute("delete from Base_Setup where ID=@ID", new MySqlParameter("@ID", id)) > 0;
        }
    }
}
