/*
 * Reshapes the close_out_report_setting table and moves the version row forward, and Down undoes
 * each step. Up drops twenty-one columns, renames sixteen others in place, and then writes
 * "1.6.19" into the Number column of the version row whose Id is 1. Down renames the same sixteen
 * columns back and re-creates the twenty-one dropped ones with fixed defaults. It then writes
 * "1.6.14" into that same row. Entity Framework Core runs Up when the database is migrated past
 * this migration and runs Down when it is rolled back below it.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class CloseoutFlags : Migration
    {
        /// <summary>
        /// Drops run before renames, but no new name in this method matches any dropped name or any
        /// old name still being renamed. The drops and renames therefore do not depend on their
        /// order, and no rename ever targets a column that is still present.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its stored value in every row. Down can re-create the
            // column but only fills it with a default, so a round trip through Up and then Down
            // does not restore the old settings.
            migrationBuilder.DropColumn(
                name: "Advanced",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "BarPaymentBreakdown",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CashPaymentBreakdown",
                table: "close_out_report_setting");

            // As the AddColumn<int> calls in Down show, CashierInfoSize, CashierStationSize,
            // HeaderSpace, StoreInfoSize and TimeOfActionSize are the integer columns in this
            // group. HeaderText is a string, and every other dropped column is a boolean.
            migrationBuilder.DropColumn(
                name: "CashierInfoSize",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CashierStationSize",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CelebrationCakesBreakdown",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CertificatePayment",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CombinedOrders",
                table: "close_out_report_setting");

            // Comped, Compped and ComppedMeal are three distinct column names, each dropped by its
            // own call. Any edit here must keep the exact spelling that the matching AddColumn in
            // Down uses, or a rollback re-creates a different column.
            migrationBuilder.DropColumn(
                name: "Comped",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "Compped",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "ComppedMeal",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CouponPayment",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "CreditCardPaymentBreakdown",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "Credits",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "DeliveryPaymentBreakdown",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "DineInGroupTable",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "DineInPaymentBreakdown",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "HeaderSpace",
                table: "close_out_report_setting");

            // HeaderText is the only dropped column that Down re-creates as a nullable string
            // without a default, so after a rollback it holds null in every row.
            migrationBuilder.DropColumn(
                name: "HeaderText",
                table: "close_out_report_setting");

            migrationBuilder.DropColumn(
                name: "StoreInfoSize",
                table: "close_out_report_setting");

            // TimeOfActionSize is the last of the twenty-one drops. Each of them has exactly one
            // matching AddColumn in Down, so the two lists must change together.
            migrationBuilder.DropColumn(
                name: "TimeOfActionSize",
                table: "close_out_report_setting");

            // RenameColumn keeps the column's existing type and every row's stored value. For
            // example, after Up, TogoBreakdown holds exactly what VoucherPayment held for each
            // row. The data is carried over under the new name, not reset.
            migrationBuilder.RenameColumn(
                name: "VoucherPayment",
                table: "close_out_report_setting",
                newName: "TogoBreakdown");

            migrationBuilder.RenameColumn(
                name: "TipsBreakdown",
                table: "close_out_report_setting",
                newName: "Togo");

            migrationBuilder.RenameColumn(
                name: "TakeOutPaymentBreakdown",
                table: "close_out_report_setting",
                newName: "Sales");

            migrationBuilder.RenameColumn(
                name: "TableGuest",
                table: "close_out_report_setting",
                newName: "PickUpBreakdown");

            migrationBuilder.RenameColumn(
                name: "StationPayments",
                table: "close_out_report_setting",
                newName: "PickUp");

            // LoyaltyReloads, DineInBreakdown, DineIn and DeliveryBreakdown take over
            // ShowStoreInfo, ShowLogo, ShowCashierStation and ShowCashierInfo. Each row therefore
            // starts with the values those four columns had, not with a default.
            migrationBuilder.RenameColumn(
                name: "ShowStoreInfo",
                table: "close_out_report_setting",
                newName: "LoyaltyReloads");

            migrationBuilder.RenameColumn(
                name: "ShowLogo",
                table: "close_out_report_setting",
                newName: "DineInBreakdown");

            migrationBuilder.RenameColumn(
                name: "ShowCashierStation",
                table: "close_out_report_setting",
                newName: "DineIn");

            migrationBuilder.RenameColumn(
                name: "ShowCashierInfo",
                table: "close_out_report_setting",
                newName: "DeliveryBreakdown");

            migrationBuilder.RenameColumn(
                name: "ServiceCharge",
                table: "close_out_report_setting",
                newName: "Delivery");

            // CreditCardSale and CertificateSales start out holding the per-row values of
            // PickUpPaymentBreakdown and PayoutBreakdown, because a rename moves the data along
            // with the name.
            migrationBuilder.RenameColumn(
                name: "PickUpPaymentBreakdown",
                table: "close_out_report_setting",
                newName: "CreditCardSale");

            migrationBuilder.RenameColumn(
                name: "PayoutBreakdown",
                table: "close_out_report_setting",
                newName: "CertificateSales");

            // BranchPhone and BranchAddress inherit the columns that were OnlinePaymentBreakdown
            // and GiftCardPayment, including their types and their per-row values. Code that reads
            // these columns gets whatever those columns already held.
            migrationBuilder.RenameColumn(
                name: "OnlinePaymentBreakdown",
                table: "close_out_report_setting",
                newName: "BranchPhone");

            migrationBuilder.RenameColumn(
                name: "GiftCardPayment",
                table: "close_out_report_setting",
                newName: "BranchAddress");

            migrationBuilder.RenameColumn(
                name: "FoodSalesSummary",
                table: "close_out_report_setting",
                newName: "BarBreakdown");

            // Bar is the last rename, and it keeps DiscountBreakdown's values. Down renames it
            // back, so the sixteen renames lose no data in either direction.
            migrationBuilder.RenameColumn(
                name: "DiscountBreakdown",
                table: "close_out_report_setting",
                newName: "Bar");

            // Stamps the version row whose Id is 1 with "1.6.19", the value that Down replaces
            // with "1.6.14". Only the Number column of that one row is touched.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.19");
        }

        /// <summary>
        /// Reverses Up in the opposite order. The sixteen renames run first and give the columns
        /// back their old names with their values intact. The twenty-one dropped columns are then
        /// added with defaults, and the version number is set back last.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each rename here is the exact inverse of one in Up; for example, TogoBreakdown goes
            // back to VoucherPayment. A rename added to Up without its inverse here would leave a
            // rolled-back database with a column under the wrong name.
            migrationBuilder.RenameColumn(
                name: "TogoBreakdown",
                table: "close_out_report_setting",
                newName: "VoucherPayment");

            migrationBuilder.RenameColumn(
                name: "Togo",
                table: "close_out_report_setting",
                newName: "TipsBreakdown");

            migrationBuilder.RenameColumn(
                name: "Sales",
                table: "close_out_report_setting",
                newName: "TakeOutPaymentBreakdown");

            migrationBuilder.RenameColumn(
                name: "PickUpBreakdown",
                table: "close_out_report_setting",
                newName: "TableGuest");

            migrationBuilder.RenameColumn(
                name: "PickUp",
                table: "close_out_report_setting",
                newName: "StationPayments");

            migrationBuilder.RenameColumn(
                name: "LoyaltyReloads",
                table: "close_out_report_setting",
                newName: "ShowStoreInfo");

            migrationBuilder.RenameColumn(
                name: "DineInBreakdown",
                table: "close_out_report_setting",
                newName: "ShowLogo");

            // DineIn returns to ShowCashierStation and DeliveryBreakdown returns to
            // ShowCashierInfo. Whatever values were written under the new names while Up was in
            // effect stay in the columns under the old names.
            migrationBuilder.RenameColumn(
                name: "DineIn",
                table: "close_out_report_setting",
                newName: "ShowCashierStation");

            migrationBuilder.RenameColumn(
                name: "DeliveryBreakdown",
                table: "close_out_report_setting",
                newName: "ShowCashierInfo");

            migrationBuilder.RenameColumn(
                name: "Delivery",
                table: "close_out_report_setting",
                newName: "ServiceCharge");

            migrationBuilder.RenameColumn(
                name: "CreditCardSale",
                table: "close_out_report_setting",
                newName: "PickUpPaymentBreakdown");

            migrationBuilder.RenameColumn(
                name: "CertificateSales",
                table: "close_out_report_setting",
                newName: "PayoutBreakdown");

            migrationBuilder.RenameColumn(
                name: "BranchPhone",
                table: "close_out_report_setting",
                newName: "OnlinePaymentBreakdown");

            migrationBuilder.RenameColumn(
                name: "BranchAddress",
                table: "close_out_report_setting",
                newName: "GiftCardPayment");

            migrationBuilder.RenameColumn(
                name: "BarBreakdown",
                table: "close_out_report_setting",
                newName: "FoodSalesSummary");

            migrationBuilder.RenameColumn(
                name: "Bar",
                table: "close_out_report_setting",
                newName: "DiscountBreakdown");

            // The table may already hold rows, so each non-nullable column needs a default to fill
            // them. After a rollback, Advanced and every other re-created boolean is false in
            // every row, whatever value Up dropped.
            migrationBuilder.AddColumn<bool>(
                name: "Advanced",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "BarPaymentBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CashPaymentBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // The integer size columns come back as 0 in every existing row. For example, a row
            // that had CashierInfoSize 3 before Up reads 0 after Down.
            migrationBuilder.AddColumn<int>(
                name: "CashierInfoSize",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "CashierStationSize",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "CelebrationCakesBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CertificatePayment",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CombinedOrders",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Comped",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // Compped is re-created as its own boolean column next to Comped and ComppedMeal, each
            // defaulting to false.
            migrationBuilder.AddColumn<bool>(
                name: "Compped",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "ComppedMeal",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CouponPayment",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CreditCardPaymentBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Credits",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "DeliveryPaymentBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "DineInGroupTable",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "DineInPaymentBreakdown",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: false);

            // HeaderSpace is re-created like the other integer columns, non-nullable with 0 for
            // every existing row.
            migrationBuilder.AddColumn<int>(
                name: "HeaderSpace",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: 0);

            // HeaderText is nullable and has no default, so existing rows get null and later
            // inserts may leave it empty.
            migrationBuilder.AddColumn<string>(
                name: "HeaderText",
                table: "close_out_report_setting",
                nullable: true);

            // StoreInfoSize and TimeOfActionSize follow the same integer pattern, non-nullable
            // with a default of 0.
            migrationBuilder.AddColumn<int>(
                name: "StoreInfoSize",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "TimeOfActionSize",
                table: "close_out_report_setting",
                nullable: false,
                defaultValue: 0);

            // Sets the version row back to "1.6.14". This value is written here as it stands and
            // is not derived from the "1.6.19" that Up writes, so the two strings must be kept in
            // step by hand.
            migrationBuilder.UpdateData(
                table: "version",
                keyColumn: "Id",
                keyValue: 1,
                column: "Number",
                value: "1.6.14");
        }
    }
}
