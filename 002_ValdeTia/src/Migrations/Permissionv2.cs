/*
 * Adds nine non-null permission columns to the staff_type table and creates a join table linking
 * staff types to payment types. Down undoes both. EF Core runs Up when moving the database forward
 * past this migration and Down when rolling back, so the two must stay mirror images: anything
 * added in one needs a matching removal in the other.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220118214013_Permissionv2")]
    public partial class Permissionv2 : Migration
    {
        /// <summary>
        /// Each existing staff_type row receives the default of each new column, so every current
        /// staff type starts with these permissions false or zero.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Unlike the eight columns that follow, this one is an int rather than a bool, so
            // existing rows get 0 instead of false.
            migrationBuilder.AddColumn<int>(
                name: "AccessOrdersPage",
                table: "staff_type",
                nullable: false,
                defaultValue: 0);

            // The default value supplies the content of this non-null column for rows already in
            // staff_type when the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "AccessPaymentPage",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "AllowDoPayment",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ChangeGuestNumber",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CombineOrder",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Comp",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ShareTable",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "SwitchTable",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "TransferItem",
                table: "staff_type",
                nullable: false,
                defaultValue: false);

            // Each row pairs one StaffTypeId with one PaymentTypeId; both are required, so a
            // row cannot leave either side unset.
            migrationBuilder.CreateTable(
                name: "mapper__staff_type__payment_type",
                columns: table => new
                {
                    StaffTypeId = table.Column<int>(nullable: false),
                    PaymentTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key over both ids lets a staff type be linked to a given
                    // payment type only once; inserting the same pair again fails.
                    table.PrimaryKey("PK_mapper__staff_type__payment_type", x => new { x.StaffTypeId, x.PaymentTypeId });
                    // With cascade delete, removing a staff_type row also removes its mapper rows,
                    // so no link is left pointing at a deleted staff type.
                    table.ForeignKey(
                        name: "FK_mapper__staff_type__payment_type_staff_type_StaffTypeId",
                        column: x => x.StaffTypeId,
                        principalTable: "staff_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Rolling back discards any permission values and payment-type links stored since Up ran,
        /// because dropping a column or table removes its data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The mapper table is dropped first, and its foreign key to staff_type goes with it.
            migrationBuilder.DropTable(name: "mapper__staff_type__payment_type");

            migrationBuilder.DropColumn(
                name: "AccessOrdersPage",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "AccessPaymentPage",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "AllowDoPayment",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "ChangeGuestNumber",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "CombineOrder",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "Comp",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "ShareTable",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "SwitchTable",
                table: "staff_type");

            migrationBuilder.DropColumn(
                name: "TransferItem",
                table: "staff_type");
        }
    }
}
