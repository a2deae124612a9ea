/*
 * Checks PingGu's business layer against the database, with no window open. It covers login
 * results and the one-session rule, capital-figure amounts, year-and-month wording, paged
 * Base_Setup reads and consign lookups within a department. xUnit builds a new instance for each
 * test, so the constructor's reset gives every test an empty database.
 */
using System;
using System.Linq;
using Maticsoft.BLL;
using MySqlConnector;
using Xunit;

namespace PingGu.Tests
{
    public class DataTests
    {
        public DataTests()
        {
            Db.Reset();
        }

        [Fact]
        public void LoginKeepsOneSessionAndThePaidAndSetPeriods()
        {
            // All five users are in D1; four are then changed in one field each, so each Login
            // below fails on a single check.
            Db.User("ok", "D1");
            Db.User("busy", "D1");
            Db.User("unpaid", "D1");
            Db.User("lapsed", "D1");
            Db.User("stopped", "D1");
            DbHelper.Execute("update PingGuUsers set IsLogin=1 where UserName='busy'");
            DbHelper.Execute("update PingGuUsers set EndDate=null where UserName='unpaid'");
            DbHelper.Execute("update PingGuUsers set EndDate=@Past where UserName='lapsed'", new MySqlParameter("@Past", DateTime.Today.AddDays(-1)));
            DbHelper.Execute("update PingGuUsers set UseEndDate=@Past where UserName='stopped'", new MySqlParameter("@Past", DateTime.Today.AddDays(-1)));
            PingGuUsers users = new PingGuUsers();

            // Expected codes: 2 no such user, 3 wrong password (case-sensitive, so OK fails for
            // ok), 4 already logged in, 5 EndDate missing or past, 6 UseEndDate past, 1 success.
            Assert.Equal("2", users.Login("nobody", "nobody"));
            Assert.Equal("3", users.Login("ok", "OK"));
            Assert.Equal("4", users.Login("busy", "busy"));
            Assert.Equal("5", users.Login("unpaid", "unpaid"));
            Assert.Equal("5", users.Login("lapsed", "lapsed"));
            Assert.Equal("6", users.Login("stopped", "stopped"));
            // A successful login holds the session, so the same user gets 4 until Logout releases
            // it.
            Assert.Equal("1", users.Login("ok", "ok"));
            Assert.Equal("4", users.Login("ok", "ok"));
            users.Logout("ok");
            Assert.Equal("1", users.Login("ok", "ok"));
        }

        [Theory]
        [InlineData("12345.67", "壹万贰仟叁佰肆拾伍元陆角柒分")]
        [InlineData("1005", "壹仟零伍元整")]
        [InlineData("100000", "壹拾万元整")]
        [InlineData("10005000", "壹仟万零伍仟元整")]
        [InlineData("300000001", "叁亿零壹元整")]
        [InlineData("12.30", "壹拾贰元叁角")]
        [InlineData("8.05", "捌元零伍分")]
        [InlineData("0.5", "伍角")]
        [InlineData("0", "零元整")]
        public void ConvertSumWritesCapitalFigures(string amount, string capitals)
        {
            Assert.Equal(capitals, new Money().ConvertSum(amount));
        }

        [Fact]
        public void MakeYearMonthSplitsMonths()
        {
            PingGuCUntily untily = new PingGuCUntily();
            // 27 months split as 2 years and 3 months; 24 drops the month part, and under 12 no
            // year part is written.
            Assert.Equal(new[] { "11个月", "2年", "2年3个月" }, new[] { 11, 24, 27 }.Select(untily.MakeYearMonth));
        }

        [Fact]
        public void BaseSetupPagesFromTheFirstPage()
        {
            for (int i = 1; i <= 5; i++)
            {
                // NianXian 1, 2, 4 and 5 go to D1 and 3 to D2, so the D1 count is 4.
                DbHelper.Insert(new Maticsoft.Model.Base_Setup { DepartmentMark = i == 3 ? "D2" : "D1", NianXian = i });
            }
            Base_Setup setup = new Base_Setup();
            Func<int, int[]> page = number => setup.GetPageList(2, number, "DepartmentMark='D1'").Select(s => s.NianXian).ToArray();
            Assert.Equal(4, setup.GetRecordCount("DepartmentMark='D1'"));
            // At two rows a page, page 0 must give page 1's rows; page 2 holds 4 and 5, and at
            // three a page 5 is alone on page 2.
            Assert.Equal(new[] { 1, 2 }, page(0));
            Assert.Equal(new[] { 1, 2 }, page(1));
            Assert.Equal(new[] { 4, 5 }, page(2));
            Assert.Equal(new[] { 5 }, setup.GetPageList(3, 2, "DepartmentMark='D1'").Select(s => s.NianXian));
            Assert.Null(setup.GetModel(0));
        }

        [Fact]
        public void ConsignNumbersBelongToTheirDepartment()
        {
            DbHelper.Insert(new Maticsoft.Model.Consign { ConsignNumber = "W-1", DepartmentMark = "D1", CarPai = "京A1" });
            Consign consigns = new Consign();
            Assert.Null(consigns.GetModelByConsignNumber("W-1", "D2"));
            Maticsoft.Model.Consign found = consigns.GetModelByConsignNumber("W-1", "D1");
            Assert.Equal("京A1", found.CarPai);
            // SpecialComment, never inserted, must read as an empty string, and PingGuDate as
            // null.
            Assert.Equal("", found.SpecialComment);
            Assert.Null(found.PingGuDate);
        }
    }
}
