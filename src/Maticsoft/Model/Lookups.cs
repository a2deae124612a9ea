/*
 * Lookup tables for the base data, each with an ID and one text column. Each is read whole through
 * the TableBll subclass of the same name in DbHelper.cs. The class name is the table name and the
 * property name is the column name, so either must match the database exactly.
 */
namespace Maticsoft.Model
{
    /// <summary>使用性质</summary>
    public class UseXingZhi
    {
        /// <summary>
        /// Written by neither Insert nor Update, like every ID here.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Read as "" when the column is NULL.
        /// </summary>
        public string XingZhiName { get; set; }
    }

    /// <summary>车辆类型</summary>
    public class CarKind
    {
        public int ID { get; set; }
        public string KindName { get; set; }
    }

    /// <summary>车身颜色</summary>
    public class CarColor
    {
        public int ID { get; set; }
        public string ColorName { get; set; }
    }

    /// <summary>燃料标号</summary>
    public class Base_OilNumber
    {
        public int ID { get; set; }
        public string Oil { get; set; }
    }

    /// <summary>排量</summary>
    public class PaiLiang
    {
        public int ID { get; set; }
        public string PL { get; set; }
    }

    /// <summary>发动机功率</summary>
    public class Base_GongLv
    {
        public int ID { get; set; }
        public string GongLv { get; set; }
    }

    /// <summary>排放标准</summary>
    public class Base_PaiFang
    {
        public int ID { get; set; }
        public string PaiFang { get; set; }
    }

    /// <summary>气囊</summary>
    public class Base_QiNang
    {
        public int ID { get; set; }
        public string QiNang { get; set; }
    }

    /// <summary>驱动方式</summary>
    public class Base_QvDong
    {
        public int ID { get; set; }
        public string QvDong { get; set; }
    }

    /// <summary>变速器形式</summary>
    public class Base_BSQ
    {
        public int ID { get; set; }
        public string BSQ { get; set; }
    }
}
