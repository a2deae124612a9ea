using System;
using System.Linq;
using MySqlConnector;

namespace Maticsoft.BLL
{
    /// <summary>用户</summary>
    public class PingGuUsers : TableBll<Maticsoft.Model.PingGuUsers>
    {
        public Maticsoft.Model.PingGuUsers GetModel(string userName)
        {
            return GetModelList("UserName=@UserName", new MySqlParameter("@UserName", userName)).FirstOrDefault();
        }

        /// <summary>
        /// "2" no such user, "3" wrong password, "4" already logged in, "5" the paid period is
        /// over or was never set, "6" the period that the administrator set is over. Otherwise
        /// the user is marked logged in and the answer is "1".
        /// </summary>
        public string Login(string userName, string password)
        {
            Maticsoft.Model.PingGuUsers user = GetModel(userName);
            if (user == null)
            {
                return "2";
            }
            if (user.Password != password)
            {
                return "3";
            }
            if (user.IsLogin == 1)
            {
                return "4";
            }
            if (user.EndDate == null || user.EndDate < DateTime.Today)
            {
                return "5";
            }
            if (user.UseEndDate != null && user.UseEndDate < DateTime.Today)
            {
                return "6";
            }
            DbHelper.Execute("update PingGuUsers set IsLogin=1 where UserName=@UserName", new MySqlParameter("@UserName", userName));
            return "1";
        }

        /// <summary>Clears the user's logged-in mark.</summary>
        public void Logout(string userName)
        {
            DbHelper.Execute("update PingGuUsers set IsLogin=0 where UserName=@UserName", new MySqlParameter("@UserName", userName));
        }

        public string GetRealName(string userName)
        {
            Maticsoft.Model.PingGuUsers user = GetModel(userName);
            return user == null ? "" : user.RealName;
        }

        public int Add(Maticsoft.Model.PingGuUsers model)
        {
            return DbHelper.Insert(model);
        }
    }
}
