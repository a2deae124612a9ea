namespace Maticsoft.BLL
{
    /// <summary>Helpers for the appraisal prints and reports.</summary>
    public class PingGuCUntily
    {
        /// <summary>A car's age given in months, as years and months: 27 gives "2年3个月".</summary>
        public string MakeYearMonth(int months)
        {
            int years = months / 12;
            months %= 12;
            if (years == 0)
            {
                return months + "个月";
            }
            return years + "年" + (months == 0 ? "" : months + "个月");
        }
    }
}
