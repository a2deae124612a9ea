using System.Linq;

namespace Maticsoft.BLL
{
    /// <summary>Released versions; the newest row is the current one.</summary>
    public class Versioning : TableBll<Maticsoft.Model.Versioning>
    {
        /// <summary>The newest row, or null.</summary>
        public Maticsoft.Model.Versioning GetModel()
        {
            return GetModelList("1=1 order by ID desc limit 1").FirstOrDefault();
        }
    }

    /// <summary>Messages for the users; the newest row is shown.</summary>
    public class News : TableBll<Maticsoft.Model.News>
    {
        /// <summary>The newest row, or null.</summary>
        public Maticsoft.Model.News GetModel()
        {
            return GetModelList("1=1 order by ID desc limit 1").FirstOrDefault();
        }
    }
}
