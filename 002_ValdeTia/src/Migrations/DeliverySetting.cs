/*
 * Defines an Entity Framework Core migration that adds a per-branch delivery settings table and
 * removes it on rollback; Up and Down are inverse, so applying then reverting leaves the schema as
 * before.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210803213042_DeliverySetting")]
    public partial class DeliverySetting : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "pos_delivery_setting",
                columns: table => new
                {
                    BranchID = table.Column<string>(maxLength: 36, nullable: false),
                    DefaultDeliveryFee = table.Column<decimal>(nullable: false),
                    DefaultDeliveryPrepTime = table.Column<int>(nullable: false),
                    DefaultPickupPrepTime = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // Keying on BranchID alone allows at most one settings row per branch.
                    table.PrimaryKey("PK_pos_delivery_setting", x => x.BranchID);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards every stored branch setting.
            migrationBuilder.DropTable(
                name: "pos_delivery_setting");
        }
    }
}
