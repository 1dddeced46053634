/*
 * Drives one payout life cycle through the shared service and checks each step by its API code or
 * message and, where it matters, by reading the payout table directly. Two payouts are posted
 * under a fresh tag, listed by day, read by id, updated and then soft-deleted.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// api/payout create, read, update and (soft) delete.
    /// </summary>
    [Collection("service")]
    public class PayoutTests
    {
        private readonly ServiceFixture _service;

        public PayoutTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void Payouts_CreateReadUpdateDelete()
        {
            // A fixed far-off day, so the day's list should hold only the payouts posted here,
            // which the single-row check at the end needs.
            var day = new DateTime(2033, 3, 3);
            var tag = Guid.NewGuid().ToString("N");
            foreach (var amount in new[] { 12.5m, 3m })
            {
                var created = _service.Post("api/payout", new { CompanyID = "c1", BranchID = "b1", PayoutBy = 1, PayoutTime = day.AddHours(9),
                    PaymentTypeID = 1, PayoutCategoryID = 1, Description = tag, PayoutTo = "Dairy", Amount = amount, Terminal = "1" });
                Assert.Equal(0, (int)created["code"]);
            }
            // The time of day in the query does not narrow the list: both payouts posted at 09:00
            // come back for an 18:00 query.
            var list = (JArray)_service.Get("api/payout?date=2033-03-03T18:00:00")["data"];
            Assert.Equal(new[] { 3m, 12.5m }, list.Select(x => (decimal)x["amount"]).OrderBy(x => x));
            var id = list.Select(x => (int)x["id"]).Max();
            Assert.Equal(tag, (string)_service.Get($"api/payout/{id}")["data"]["description"]);

            // The listed object itself becomes the PUT body, so every other field goes back with
            // its listed value.
            var payout = (JObject)list.Single(x => (int)x["id"] == id);
            payout["amount"] = 4m;
            Assert.Equal("A staff is required to modify payouts", (string)_service.Put("api/payout", payout)["message"]);
            payout["modifiedBy"] = "Alice";
            Assert.Equal(0, (int)_service.Put("api/payout", payout)["code"]);
            Assert.Equal(4m, Convert.ToDecimal(_service.Scalar("SELECT Amount FROM payout WHERE ID = @p0", id)));

            // An unknown staff id is refused. After staff 2 deletes, the row stays with IsDeleted
            // set and ModifiedBy set to that staff's name, and the day's list no longer shows it.
            Assert.Equal("Invalid staff", (string)_service.Delete($"api/payout/{id}?staffID=999")["message"]);
            Assert.Equal(0, (int)_service.Delete($"api/payout/{id}?staffID=2")["code"]);
            Assert.Equal("Bob", (string)_service.Scalar("SELECT ModifiedBy FROM payout WHERE ID = @p0 AND IsDeleted", id));
            Assert.Single((JArray)_service.Get("api/payout?date=2033-03-03")["data"]);
        }
    }
}
