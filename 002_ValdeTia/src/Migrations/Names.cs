/*
 * Moves who-did-what and menu details toward names stored as text. Up removes the key and index on
 * payout.PayoutBy and the SplittedBy and VoidedBy columns. It adds nullable string name columns to
 * payout, order, order_details, invoice and invoice_details, and makes two menu-category id
 * columns required. Down drops those name columns, restores nullability, re-adds the two int
 * columns and recreates the index. Values dropped in either direction are not brought back.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20210708211017_Names")]
    public partial class Names : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The PayoutBy column itself is never dropped, only
        /// the key and index on it, so Down can rebuild the index on that column.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The model of this migration drops the payout-to-staff key too; it goes before its index.
            migrationBuilder.DropForeignKey(
                name: "FK_payout_staff_PayoutBy",
                table: "payout");

            // Down recreates this index under the same name.
            migrationBuilder.DropIndex(
                name: "IX_payout_PayoutBy",
                table: "payout");

            // Drops the column and its data. Down re-adds it as a nullable int, and every row then
            // holds null.
            migrationBuilder.DropColumn(
                name: "SplittedBy",
                table: "order");

            // Same as SplittedBy: the values are lost, and Down brings the column back empty.
            migrationBuilder.DropColumn(
                name: "VoidedBy",
                table: "invoice");

            // Nullable, so existing payout rows get null and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "PayoutByName",
                table: "payout",
                nullable: true);

            // Makes the column required. On a database that enforces NOT NULL, any existing row
            // holding null here stops this step, so such rows need a value first.
            migrationBuilder.AlterColumn<int>(
                name: "MenuCategoryId",
                table: "order_details",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);

            // Each name column is nullable text with no length given. Rows written before this
            // migration stay null until something fills them.
            migrationBuilder.AddColumn<string>(
                name: "MenuCategoryName",
                table: "order_details",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MenuItemName",
                table: "order_details",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SalesCategoryName",
                table: "order_details",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "AuthorizedVoidName",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CreatedByName",
                table: "order",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "VoidedByName",
                table: "order",
                nullable: true);

            // Spelled MenuCategoryID here, unlike MenuCategoryId in order_details, and used as
            // written. The same null precondition applies to menu_item rows.
            migrationBuilder.AlterColumn<int>(
                name: "MenuCategoryID",
                table: "menu_item",
                nullable: false,
                oldClrType: typeof(int),
                oldNullable: true);

            // invoice_details gets the same three name columns as order_details.
            migrationBuilder.AddColumn<string>(
                name: "MenuCategoryName",
                table: "invoice_details",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MenuItemName",
                table: "invoice_details",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SalesCategoryName",
                table: "invoice_details",
                nullable: true);

            // invoice gets created-by and order-by names but no voided-by name, while its VoidedBy
            // int is dropped above.
            migrationBuilder.AddColumn<string>(
                name: "CreatedByName",
                table: "invoice",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "OrderByName",
                table: "invoice",
                nullable: true);
        }

        /// <summary>
        /// Runs when reverting. Anything written into the name columns is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PayoutByName",
                table: "payout");

            migrationBuilder.DropColumn(
                name: "MenuCategoryName",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "MenuItemName",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "SalesCategoryName",
                table: "order_details");

            migrationBuilder.DropColumn(
                name: "AuthorizedVoidName",
                table: "order");

            migrationBuilder.DropColumn(
                name: "CreatedByName",
                table: "order");

            migrationBuilder.DropColumn(
                name: "VoidedByName",
                table: "order");

            migrationBuilder.DropColumn(
                name: "MenuCategoryName",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "MenuItemName",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "SalesCategoryName",
                table: "invoice_details");

            migrationBuilder.DropColumn(
                name: "CreatedByName",
                table: "invoice");

            migrationBuilder.DropColumn(
                name: "OrderByName",
                table: "invoice");

            // Going back to nullable cannot meet the null problem Up has, because a required
            // column holds no nulls.
            migrationBuilder.AlterColumn<int>(
                name: "MenuCategoryId",
                table: "order_details",
                nullable: true,
                oldClrType: typeof(int));

            // Returns as a nullable int with null in every row.
            migrationBuilder.AddColumn<int>(
                name: "SplittedBy",
                table: "order",
                nullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "MenuCategoryID",
                table: "menu_item",
                nullable: true,
                oldClrType: typeof(int));

            migrationBuilder.AddColumn<int>(
                name: "VoidedBy",
                table: "invoice",
                nullable: true);

            // Recreated last, on the PayoutBy column that Up left in place.
            migrationBuilder.CreateIndex(
                name: "IX_payout_PayoutBy",
                table: "payout",
                column: "PayoutBy");
        }
    }
}
