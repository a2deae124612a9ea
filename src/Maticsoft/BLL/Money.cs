/*
 * Turns a decimal amount string into Chinese capital figures. The whole-yuan digits are walked
 * left to right, each given its place unit and each group of four its section mark. Jiao and fen
 * follow, or 整 when both are zero.
 */
using System;

namespace Maticsoft.BLL
{
    /// <summary>Amounts in Chinese capital figures, as written on receipts.</summary>
    public class Money
    {
        /// <summary>
        /// Indexed by digit value.
        /// </summary>
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        /// <summary>
        /// Place within a group of four digits, indexed by position % 4.
        /// </summary>
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        /// <summary>
        /// Mark after each group of four, indexed by position / 4.
        /// </summary>
        private static readonly string[] Sections = { "", "万", "亿", "万" };

        /// <summary>
        /// "12345.67" gives "壹万贰仟叁佰肆拾伍元陆角柒分" and "1005" gives "壹仟零伍元整". A run of
        /// zeros between figures is written as one 零; the amount is rounded to the fen.
        /// </summary>
        public string ConvertSum(string amount)
        {
            // Rounds to whole fen: "12.345" becomes 1234.5, then 1235 fen; text that is not a
            // number makes decimal.Parse throw.
            long fen = (long)Math.Round(decimal.Parse(amount) * 100, MidpointRounding.AwayFromZero);
            string yuan = fen.ToString();
            // Drops the two fen digits; an amount under one yuan leaves "0".
            yuan = yuan.Length > 2 ? yuan.Substring(0, yuan.Length - 2) : "0";
            string text = "";
            bool zero = false, section = false;
            for (int i = 0; i < yuan.Length; i++)
            {
                int position = yuan.Length - 1 - i, digit = yuan[i] - '0';
                if (digit == 0)
                {
                    // A zero only marks a pending 零 once a figure has been written, so leading
                    // zeros add nothing.
                    zero = text != "";
                }
                else
                {
                    text += (zero ? "零" : "") + Digits[digit] + Units[position % 4];
                    zero = false;
                    section = true;
                }
                // A section mark is written only if its group had a nonzero digit: 100000000 gives
                // 壹亿, with no 万 after the empty lower groups.
                if (position % 4 == 0 && section)
                {
                    text += Sections[position / 4];
                    section = false;
                }
            }
            int jiao = (int)(fen / 10 % 10), cents = (int)(fen % 10);
            if (text != "")
            {
                text += "元";
            }
            if (jiao == 0 && cents == 0)
            {
                return (text == "" ? "零元" : text) + "整";
            }
            if (jiao != 0)
            {
                text += Digits[jiao] + "角";
            }
            else if (text != "")
            {
                // Puts 零 between yuan and fen when jiao is 0: 1.05 gives 壹元零伍分.
                text += "零";
            }
            return cents == 0 ? text : text + Digits[cents] + "分";
        }
    }
}
