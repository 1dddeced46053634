/*
 * Reshapes the database schema in one Entity Framework Core migration step. Up removes the StaffID
 * foreign key and its index from staff_permissions, turns sync_data.LastUpdate into a row-version
 * column, adds ten boolean flags to pos_display_setting and two required string columns to
 * credit_card_transaction, and links mapper__staff__staff_type.StaffId to staff. Down undoes each
 * of these steps in close to reverse order so that the schema can be rolled back to its state
 * before Up ran.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class AddMoreCreditCardInfo : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. Its steps depend on one another only within the
        /// staff_permissions pair, so the rest could be reordered without changing the result.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped before the index on the same column because some
            // providers refuse to drop an index that a constraint still relies on.
            migrationBuilder.DropForeignKey(
                name: "FK_staff_permissions_staff_StaffID",
                table: "staff_permissions");

            migrationBuilder.DropIndex(
                name: "IX_staff_permissions_StaffID",
                table: "staff_permissions");

            // Only the row-version flag changes here, while the type and nullability stay as they
            // were. The provider may use that flag to pick a different column type or generation
            // rule.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                rowVersion: true,
                nullable: true,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // This is the first of ten flags that all share one shape. Each is non-nullable with a
            // default of false, so rows already in pos_display_setting get false and the NOT NULL
            // rule can hold on a table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "Alipay",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Amex",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ApplePay",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CreditCardTypes",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Discover",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "GooglePay",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Mastercard",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Venmo",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Visa",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Wechat",
                table: "pos_display_setting",
                nullable: false,
                defaultValue: false);

            // Existing credit_card_transaction rows take the declared default for BranchID and
            // CompanyID. Without a default, adding a non-nullable column to a table that has rows
            // would fail.
            migrationBuilder.AddColumn<string>(
                name: "BranchID",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CompanyID",
                table: "credit_card_transaction",
                maxLength: 36,
                nullable: false,
                defaultValue: "");

            // With cascade delete, deleting a staff row also deletes its mapping rows in
            // mapper__staff__staff_type. Any mapping row whose StaffId has no matching staff.ID
            // will make this step fail.
            migrationBuilder.AddForeignKey(
                name: "FK_mapper__staff__staff_type_staff_StaffId",
                table: "mapper__staff__staff_type",
                column: "StaffId",
                principalTable: "staff",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Runs when the migration is rolled back and restores the schema to how it was before Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The new foreign key is dropped first, which mirrors its place as the last step in
            // Up.
            migrationBuilder.DropForeignKey(
                name: "FK_mapper__staff__staff_type_staff_StaffId",
                table: "mapper__staff__staff_type");

            migrationBuilder.DropColumn(
                name: "Alipay",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Amex",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "ApplePay",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "CreditCardTypes",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Discover",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "GooglePay",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Mastercard",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Venmo",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Visa",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "Wechat",
                table: "pos_display_setting");

            migrationBuilder.DropColumn(
                name: "BranchID",
                table: "credit_card_transaction");

            migrationBuilder.DropColumn(
                name: "CompanyID",
                table: "credit_card_transaction");

            // Passing oldRowVersion and leaving out rowVersion clears the row-version flag but
            // keeps the column nullable.
            migrationBuilder.AlterColumn<DateTime>(
                name: "LastUpdate",
                table: "sync_data",
                nullable: true,
                oldClrType: typeof(DateTime),
                oldRowVersion: true,
                oldNullable: true);

            // The index is recreated before the foreign key is added back, which is the reverse of
            // the order Up drops them in.
            migrationBuilder.CreateIndex(
                name: "IX_staff_permissions_StaffID",
                table: "staff_permissions",
                column: "StaffID");

            // Re-adding this key will fail if staff_permissions holds a StaffID with no matching
            // staff.ID, since the constraint was not enforced while the migration was applied.
            migrationBuilder.AddForeignKey(
                name: "FK_staff_permissions_staff_StaffID",
                table: "staff_permissions",
                column: "StaffID",
                principalTable: "staff",
                principalColumn: "ID",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
