/*
 * One row of Base_Setup; DbHelper maps each property to the column of the same name, and it never
 * writes ID on insert or update.
 */
namespace Maticsoft.Model
{
    /// <summary>评估参数: one department's service life, condition-rate weights and validity.</summary>
    public class Base_Setup
    {
        public int ID { get; set; }
        public string DepartmentMark { get; set; }
        public string UseKind { get; set; }
        public string CarKind { get; set; }
        public int NianXian { get; set; }
        public double LvA { get; set; }
        public double LvB { get; set; }
        public int YouXiaoQi { get; set; }
    }
}
