using System;

namespace Maticsoft.Model
{
    /// <summary>An account. UserKind 0 marks the trial accounts.</summary>
    public class PingGuUsers
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string RealName { get; set; }
        public string DepartmentMark { get; set; }
        public int UserKind { get; set; }
        /// <summary>1 while the user is logged in.</summary>
        public int IsLogin { get; set; }
        /// <summary>End of the paid period; none means nothing is paid.</summary>
        public DateTime? EndDate { get; set; }
        /// <summary>End of the period that the office's administrator set for this user, if any.</summary>
        public DateTime? UseEndDate { get; set; }
    }
}
