/*
 * Finds a case by its number within one department, so the same number in another department is
 * not matched.
 */
using System.Linq;
using MySqlConnector;

namespace Maticsoft.BLL
{
    /// <summary>委托单</summary>
    public class Consign : TableBll<Maticsoft.Model.Consign>
    {
        /// <summary>The department's case of that number, or null.</summary>
        public Maticsoft.Model.Consign GetModelByConsignNumber(string consignNumber, string departmentMark)
        {
            // If several rows match, the first one the query returns is used.
            return GetModelList("ConsignNumber=@ConsignNumber and DepartmentMark=@DepartmentMark",
                new MySqlParameter("@ConsignNumber", consignNumber), new MySqlParameter("@DepartmentMark", departmentMark)).FirstOrDefault();
        }
    }
}
