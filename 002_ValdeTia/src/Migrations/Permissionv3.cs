#pragma warning disable 1591

using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220301000000_Permissionv3")]
    public partial class Permissionv3 : Migration
    {
        /// <summary>
        /// Adds the new staff-type permissions and the self-order Citcon payment flag; existing
        /// rows get false.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // nullable: false needs a default so rows that already exist can take the new column;
            // false means existing staff types gain none of these permissions until they are
            // granted.
            migrationBuilder.AddColumn<bool>(
                name: "DeleteItem",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "PriceReduction",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "QtyReduction",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Reprint",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SplitOrder",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // Self-order kiosks already set up keep Citcon payments off until this flag is turned
            // on.
            migrationBuilder.AddColumn<bool>(
                name: "AcceptCitconPmt",
                table: "selforder_setting",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Drops the six columns.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down loses whatever values were set after Up; running Up again brings every column
            // back as false.
            migrationBuilder.DropColumn(
                name: "DeleteItem",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "PriceReduction",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "QtyReduction",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "Reprint",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "SplitOrder",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "AcceptCitconPmt",
                table: "selforder_setting");
        }
    }
}
