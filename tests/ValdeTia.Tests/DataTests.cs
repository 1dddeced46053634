/*
 * Checks the store data endpoints against what the fixture loaded from init-data.json. It covers
 * the rows the load wrote, the data read back for a branch, a repeat load that must leave printer
 * and menu counts unchanged, the self-order subset, and how a wrong POS, branch or company is
 * answered.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Store data through api/datas — init (posted by ServiceFixture from
    /// Data/init-data.json), get and self-order data.
    /// </summary>
    [Collection("service")]
    public class DataTests
    {
        private readonly ServiceFixture _service;

        public DataTests(ServiceFixture service)
        {
            _service = service;
        }

        private long Count(string sql, params object[] args) => Convert.ToInt64(_service.Scalar(sql, args));

        [Fact]
        public void Init_StoresTheStore_AndGetReturnsIt()
        {
            // These counts are fixed by the init file: three menu items, a PIN for staff 1, the
            // branch marked as this one, printer P1 and four tables on floor F1.
            Assert.Equal(3, Count("SELECT COUNT(*) FROM menu_item WHERE BranchID = 'b1'"));
            Assert.Equal("1111", _service.Scalar("SELECT PosPin FROM staff WHERE ID = 1"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM branch WHERE ID = 'b1' AND IsThisBranch"));
            Assert.Equal("Receipt", _service.Scalar("SELECT Name FROM printer WHERE ID = 'P1'"));
            Assert.Equal(4, Count("SELECT COUNT(*) FROM floor_section_table WHERE SectionId = 'F1'"));

            var data = _service.Get("api/datas/b1")["data"];

            Assert.Equal("c1", (string)data["company"]["id"]);
            Assert.Equal(new[] { 1, 2, 3 }, data["menuItem"].Select(x => (int)x["id"]).OrderBy(x => x));
            Assert.Equal(new[] { "Alice", "Bob" }, data["staffs"].Select(x => (string)x["nickName"]).OrderBy(x => x));
            Assert.Equal(new[] { 1, 3, 5 }, data["paymentTypes"].Select(x => (int)x["paymentTypeID"]).OrderBy(x => x));
            // The code adds the "Order Combined" reason (-1) to the ones the POS sends.
            Assert.Equal(new[] { -1, 1 }, data["voidReasons"].Select(x => (int)x["id"]).OrderBy(x => x));
        }

        [Fact]
        public void Init_SentAgain_KeepsPrintersAndMenu()
        {
            var tables = new[] { "printer", "virtual_receipt", "menu_item", "menu_group", "mapper__menu_item__printer", "mapper__menu__menu_item" };
            // Row counts before the reload; none may be zero, or an unchanged count would prove
            // nothing.
            var before = tables.Select(t => Count($"SELECT COUNT(*) FROM `{t}`")).ToArray();
            Assert.DoesNotContain(0L, before);
            var init = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "init-data.json"));

            var res = _service.Post("api/datas/b1", init);
            // Staff that orders refer to cannot be deleted, so the load keeps them, while the staff
            // types it replaces take their mappings along: put those back for the other tests.
            _service.Execute("INSERT IGNORE INTO mapper__staff__staff_type (StaffId, StaffTypeId) VALUES (1, 1), (2, 2)");

            Assert.Equal(0, (int)res["code"]);
            // The reload posts the same file, so every count must match.
            Assert.Equal(before, tables.Select(t => Count($"SELECT COUNT(*) FROM `{t}`")));
        }

        [Fact]
        public void SelfOrderData_HoldsOnlyActiveSelfOrderEntries()
        {
            var data = _service.Get("api/datas/selforder/b1")["data"];

            // Coffee (item 3) and Drinks (category 2) are not for self-order.
            Assert.Equal(new[] { 1, 2 }, data["menuItem"].Select(x => (int)x["id"]).OrderBy(x => x));
            // Only category 1 remains, and the single menu lists just the self-order items and
            // category.
            Assert.Equal(new[] { 1 }, data["category"].Select(x => (int)x["id"]));
            var menu = data["menu"].Single();
            Assert.Equal(new[] { 1, 2 }, menu["menuItems"].Select(x => (int)x["menuItemID"]).OrderBy(x => x));
            Assert.Equal(new[] { 1 }, menu["menuCategories"].Select(x => (int)x["menuCategoryID"]));
        }

        [Fact]
        public void Mistakes_AreAnsweredAndStoreNothing()
        {
            var init = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "init-data.json"));

            // An unknown POS id is answered with HTTP 400 and a message about the branch.
            var unknownPos = _service.Send(HttpMethod.Post, "api/datas/b1", init, posId: "no-such-pos");
            Assert.Equal(400, (int)unknownPos["httpStatus"]);
            Assert.Equal("Bad BranchID", (string)unknownPos["message"]);

            // With no POS id at all, the message names the POS id instead.
            var noPos = _service.Send(HttpMethod.Post, "api/datas/b1", init, posId: null);
            Assert.Equal("Bad POS_ID", (string)noPos["message"]);

            // A body with no company is refused with code -1 and leaves the three menu items in
            // place.
            var noCompany = _service.Post("api/datas/b1", new { Branches = new object[0] });
            Assert.Equal(-1, (int)noCompany["code"]);
            Assert.Equal("No company/branch found", (string)noCompany["message"]);
            Assert.Equal(3, Count("SELECT COUNT(*) FROM menu_item"));

            // A get without a company id is refused too.
            var getNoCompany = _service.Send(HttpMethod.Get, "api/datas/b1", null, companyId: null);
            Assert.Equal("Bad CompanyID", (string)getNoCompany["message"]);
        }
    }
}
