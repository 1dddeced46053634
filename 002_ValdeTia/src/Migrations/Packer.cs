using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20201021200928_Packer")]
    public partial class Packer : Migration
    {
        /// <summary>
        /// Only Up is shown. Reverting this migration depends on a matching Down that drops
        /// TablePackerReceipt and the three added columns.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new columns are added as nullable, so existing rows in these tables stay valid
            // and read back as null until they are filled in.
            migrationBuilder.AddColumn<string>(
                name: "PackerReceiptID",
                table: "virtual_receipt",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TaxID",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TaxID",
                table: "invoice",
                nullable: true);

            // Every bool and int column is created NOT NULL. Rows inserted later must supply each
            // of them, or rely on a database default for them.
            migrationBuilder.CreateTable(
                name: "TablePackerReceipt",
                columns: table => new
                {
                    ID = table.Column<string>(maxLength: 45, nullable: false),
                    StoreID = table.Column<string>(maxLength: 45, nullable: false),
                    AccountID = table.Column<bool>(nullable: false),
                    OpenAmount = table.Column<int>(nullable: false),
                    ProcFlag = table.Column<bool>(nullable: false),
                    IsTrainingData = table.Column<bool>(nullable: false),
                    HostProcFlag = table.Column<int>(nullable: false),
                    Comment = table.Column<string>(nullable: true),
                    Status = table.Column<bool>(nullable: false),
                    VisitCount = table.Column<int>(nullable: false),
                    VIPRID = table.Column<bool>(nullable: false),
                    Count = table.Column<int>(nullable: false),
                    FOCID = table.Column<bool>(nullable: false),
                    DutyFreeID = table.Column<bool>(nullable: false),
                    Count2 = table.Column<int>(nullable: false),
                    Extension = table.Column<bool>(nullable: false),
                    DiscType = table.Column<int>(nullable: false),
                    DiscRate = table.Column<bool>(nullable: false),
                    DiscExempt = table.Column<bool>(nullable: false),
                    SevType = table.Column<int>(nullable: false),
                    SevRate = table.Column<bool>(nullable: false),
                    VATType = table.Column<int>(nullable: false),
                    VATRate = table.Column<bool>(nullable: false),
                    VATExempt = table.Column<bool>(nullable: false),
                    Description1 = table.Column<bool>(nullable: false),
                    Description2 = table.Column<bool>(nullable: false),
                    Description3 = table.Column<bool>(nullable: false),
                    RoundupMethod = table.Column<int>(nullable: false),
                    RoundupBase = table.Column<bool>(nullable: false),
                    MobileNumber = table.Column<bool>(nullable: false),
                    DOB = table.Column<bool>(nullable: false),
                    ServiceChargeExempt = table.Column<int>(nullable: false),
                    Updates = table.Column<int>(nullable: false),
                    Description4 = table.Column<bool>(nullable: false),
                    SyncToPOSCount = table.Column<int>(nullable: false),
                    Description5 = table.Column<bool>(nullable: false),
                    Description6 = table.Column<bool>(nullable: false),
                    SyncToHostCount = table.Column<int>(nullable: false),
                    ServiceStatus = table.Column<string>(nullable: true),
                    Description7 = table.Column<bool>(nullable: false),
                    CompanyCode = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is ID, a string of at most 45 characters. Each receipt needs
                    // a distinct, non-null ID, and StoreID has the same 45-character bound.
                    table.PrimaryKey("PK_TablePackerReceipt", x => x.ID);
                });

            // Rewrites the single row of "version" keyed by Id 1; the row must already exist, or
            // no row is changed. The stored number becomes "1.6.12" once this migration has run.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.12");
        }
    }
}
