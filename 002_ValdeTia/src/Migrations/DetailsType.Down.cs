/*
 * Undoes the DetailsType migration by dropping two special-request tables, removing the order-type
 * columns from order_details and invoice_details, and restoring the SubTotalAmt column name.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class DetailsType : Migration
    {

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("SpecialRequestModifier");

            migrationBuilder.DropTable("SpecialRequestOrderDetails");

            migrationBuilder.DropColumn("IsNotOriginalOrderType", "order_details");

            migrationBuilder.DropColumn("OrderTypeID", "order_details");

            migrationBuilder.DropColumn("IsNotOriginalOrderType", "invoice_details");

            migrationBuilder.DropColumn("OrderTypeID", "invoice_details");

            // Arguments are current name, table, then new name, so SubtotalAmt becomes SubTotalAmt
            // again.
            migrationBuilder.RenameColumn("SubtotalAmt", "invoice_details", "SubTotalAmt");
        }
    }
}
