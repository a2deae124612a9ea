/*
 * One row of the Consign table, read and written by DbHelper through property names that match the
 * column names, so renaming a property breaks its column. A NULL text column is read as "", and a
 * nullable date as null. A non-nullable value property whose column is NULL keeps its default.
 */
using System;

namespace Maticsoft.Model
{
    /// <summary>
    /// One appraisal case: the commission, the vehicle, its condition sheet and the appraisal.
    /// The 1/other flags are 1 for yes (or 国产 for Factory).
    /// </summary>
    public class Consign
    {
        /// <summary>
        /// Left out of the written fields, so Insert leaves the key to the database and Update uses
        /// it only in its where clause.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Scopes the case to a department; the main window's list and GetModelByConsignNumber both
        /// filter on it.
        /// </summary>
        public string DepartmentMark { get; set; }
        public int ConsignState { get; set; }

        // 委托书
        public string ConsignNumber { get; set; }
        public string ConsignName { get; set; }
        public string CCardNumber { get; set; }
        public string CAddress { get; set; }
        public string ConsignRen { get; set; }
        public string ConsignTel { get; set; }
        public string ConsignKind { get; set; }
        /// <summary>
        /// Not nullable: a NULL column leaves DateTime.MinValue in the model.
        /// </summary>
        public DateTime ConsignDate { get; set; }
        public DateTime FinishDate { get; set; }
        public string PGDepartmentName { get; set; }
        public string PGDepartmentCard { get; set; }
        public string PGAddress { get; set; }
        public string Memo { get; set; }

        // 车辆
        public string CarMaster { get; set; }
        public string CarPai { get; set; }
        public string CarKind { get; set; }
        public string CarUse { get; set; }
        public string CarVIN { get; set; }
        public string CarPingPai { get; set; }
        public string CarXingHao { get; set; }
        public string FDJNumber { get; set; }
        public int Factory { get; set; }
        public string CarQuality { get; set; }
        public string CarSit { get; set; }
        public string CarPaiLiang { get; set; }
        public string CarOil { get; set; }
        public string CarColor { get; set; }
        /// <summary>万公里</summary>
        public double CarKm { get; set; }
        public DateTime DengJiDate { get; set; }
        /// <summary>Months in use.</summary>
        public int UseTime { get; set; }
        public int RepairFDJ { get; set; }
        public int RepairCar { get; set; }
        public string RepairInformation { get; set; }
        public string TroubleInormation { get; set; }
        public DateTime BuyDate { get; set; }
        /// <summary>
        /// Kept as decimal; DbHelper converts the column value with Convert.ChangeType.
        /// </summary>
        public decimal BuyPrice { get; set; }

        // 证件
        public int CFDY { get; set; }
        public int GZS { get; set; }
        public int DJZS { get; set; }
        public int XSZ { get; set; }
        public int WFRecord { get; set; }
        public int NSYesOrNo { get; set; }
        /// <summary>
        /// Nullable, so a NULL column reads back as null rather than DateTime.MinValue and is
        /// written back as NULL.
        /// </summary>
        public DateTime? NSDate { get; set; }
        public int CCYesOrNo { get; set; }
        /// <summary>
        /// Same null handling as NSDate.
        /// </summary>
        public DateTime? CCDate { get; set; }
        public int BXYesOrNo { get; set; }
        /// <summary>
        /// Same null handling as NSDate.
        /// </summary>
        public DateTime? BXDate { get; set; }

        // 技术状况
        public string GongLv { get; set; }
        public string QiNang { get; set; }
        public string PaiFang { get; set; }
        public string QvDong { get; set; }
        public string GangShu { get; set; }
        public string BSQ { get; set; }
        /// <summary>
        /// Follows the 1-for-yes flags named in the class summary.
        /// </summary>
        public int ABS { get; set; }
        public string OtherPeiZhi { get; set; }
        public int ShiGuYesOrNo { get; set; }
        public string ShiGuComment { get; set; }
        public double Score { get; set; }
        public double ScoreBody { get; set; }
        public double ScoreFDJ { get; set; }
        public double ScoreInside { get; set; }
        public double ScoreReset { get; set; }
        public double ScoreRole { get; set; }
        public double ScoreBottom { get; set; }
        /// <summary>
        /// Each inspected area has a Comment and a Comment1 column, all read as "" when NULL.
        /// </summary>
        public string CommentBody { get; set; }
        public string CommentBody1 { get; set; }
        public string CommentFDJ { get; set; }
        public string CommentFDJ1 { get; set; }
        public string CommentInside { get; set; }
        public string CommentInside1 { get; set; }
        public string CommentReset { get; set; }
        public string CommentReset1 { get; set; }
        public string CommentRole { get; set; }
        public string CommentRole1 { get; set; }
        public string CommentBottom { get; set; }
        public string CommentBottom1 { get; set; }

        // 鉴定评估报告
        public string PingGuNumber { get; set; }
        /// <summary>
        /// Nullable, so a case with no appraisal date yet reads back as null.
        /// </summary>
        public DateTime? PingGuDate { get; set; }
        public string QXMS { get; set; }
        public string ImportantPZCX { get; set; }
        public string CarLevel { get; set; }
        public string LevelComment { get; set; }
        public string PingGuMethod { get; set; }
        /// <summary>
        /// Kept as decimal; Money.ConvertSum takes an amount as a string to write it in capital
        /// figures.
        /// </summary>
        public decimal PingGuPrice { get; set; }
        public string SpecialComment { get; set; }
        /// <summary>Days the appraisal stays valid.</summary>
        public int YXQ { get; set; }
    }
}
