/*
 * Reverts the initial schema by dropping every table it lists, one DropTable call per table,
 * inside the Down override that Entity Framework Core runs when this migration is rolled back. The
 * builder only records each drop; the migrator then turns the recorded operations into SQL
 * statements and runs them in the order they were added. Position in the list therefore matters:
 * many relational databases refuse to drop a table while a foreign key elsewhere still points at
 * it. Dropping a table also discards all of its rows, so reverting this migration leaves the
 * database with none of this data.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace ValdeTia.Migrations
{
    public partial class Initail : Migration
    {
        /// <summary>
        /// Takes no input besides the builder and returns nothing; its only effect is the sequence
        /// of drop operations queued below, which the migrator executes after this method returns.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the table name is passed, with no schema argument, so each drop targets the
            // named table in the provider's default schema.
            migrationBuilder.DropTable(
                name: "attendance");

            migrationBuilder.DropTable(
                name: "branch_open_day");

            migrationBuilder.DropTable(
                name: "card_invoice_details");

            migrationBuilder.DropTable(
                name: "card_order_details");

            migrationBuilder.DropTable(
                name: "close_out_report_setting");

            // This table is dropped early in the sequence, so any constraint that still pointed at
            // it from a table dropped later would block the statement; keep such dependencies in
            // mind before inserting new tables above it.
            migrationBuilder.DropTable(
                name: "company");

            migrationBuilder.DropTable(
                name: "component_cost_unit");

            migrationBuilder.DropTable(
                name: "composition_name");

            migrationBuilder.DropTable(
                name: "cost_price");

            migrationBuilder.DropTable(
                name: "credit_card_type");

            migrationBuilder.DropTable(
                name: "customer_address");

            migrationBuilder.DropTable(
                name: "customer_phone");

            migrationBuilder.DropTable(
                name: "daily_seq");

            migrationBuilder.DropTable(
                name: "employee_calendar_event");

            migrationBuilder.DropTable(
                name: "invoice_details_discount");

            migrationBuilder.DropTable(
                name: "invoice_details_promotion");

            migrationBuilder.DropTable(
                name: "invoice_details_tax_item");

            migrationBuilder.DropTable(
                name: "invoice_details_variant");

            migrationBuilder.DropTable(
                name: "invoice_discount");

            migrationBuilder.DropTable(
                name: "invoice_modifier_details");

            migrationBuilder.DropTable(
                name: "invoice_tax_item");

            // The mapper__ tables follow the names given in the schema exactly, including the
            // double underscores. A name that differs by one character makes the drop fail because
            // the table is not found.
            migrationBuilder.DropTable(
                name: "mapper__branch__ad_image");

            migrationBuilder.DropTable(
                name: "mapper__branch__order_detail_display_format");

            migrationBuilder.DropTable(
                name: "mapper__card_invoice__payment_type");

            migrationBuilder.DropTable(
                name: "mapper__company__order_type");

            migrationBuilder.DropTable(
                name: "mapper__company__payment_type");

            migrationBuilder.DropTable(
                name: "mapper__invoice__payment_type");

            migrationBuilder.DropTable(
                name: "mapper__kitchen_receipt__language");

            migrationBuilder.DropTable(
                name: "mapper__label_item__language");

            migrationBuilder.DropTable(
                name: "mapper__label_modifier__language");

            migrationBuilder.DropTable(
                name: "mapper__menu__menu_category");

            migrationBuilder.DropTable(
                name: "mapper__menu__menu_item");

            migrationBuilder.DropTable(
                name: "mapper__menu_category__modifyier_group");

            migrationBuilder.DropTable(
                name: "mapper__menu_category__tax");

            migrationBuilder.DropTable(
                name: "mapper__menu_category__variant_group");

            migrationBuilder.DropTable(
                name: "mapper__menu_catetory__printer");

            migrationBuilder.DropTable(
                name: "mapper__menu_item__modifyier_group");

            migrationBuilder.DropTable(
                name: "mapper__menu_item__printer");

            migrationBuilder.DropTable(
                name: "mapper__menu_item__tax");

            migrationBuilder.DropTable(
                name: "mapper__menu_item__variant_group");

            migrationBuilder.DropTable(
                name: "mapper__pos__language");

            migrationBuilder.DropTable(
                name: "mapper__promotion__menu_category");

            migrationBuilder.DropTable(
                name: "mapper__promotion__menu_item");

            migrationBuilder.DropTable(
                name: "mapper__sales_receipt__language");

            migrationBuilder.DropTable(
                name: "mapper__staff__staff_type");

            migrationBuilder.DropTable(
                name: "mapper__tax__order_type");

            // From here the list mixes tables of many kinds. It is neither alphabetical nor
            // grouped by prefix, so sorting it for readability changes which tables still exist at
            // the moment each one is dropped.
            migrationBuilder.DropTable(
                name: "menu_category_name");

            migrationBuilder.DropTable(
                name: "menu_item_name");

            migrationBuilder.DropTable(
                name: "menu_item_price");

            migrationBuilder.DropTable(
                name: "menu_name");

            migrationBuilder.DropTable(
                name: "modifier_details");

            migrationBuilder.DropTable(
                name: "modifier_group_name");

            migrationBuilder.DropTable(
                name: "modifier_item_name");

            migrationBuilder.DropTable(
                name: "order_details_discount");

            migrationBuilder.DropTable(
                name: "order_details_promotion");

            migrationBuilder.DropTable(
                name: "order_details_tax_item");

            migrationBuilder.DropTable(
                name: "order_details_variant");

            migrationBuilder.DropTable(
                name: "order_discount");

            migrationBuilder.DropTable(
                name: "order_tax_item");

            migrationBuilder.DropTable(
                name: "payout");

            migrationBuilder.DropTable(
                name: "payout_category");

            migrationBuilder.DropTable(
                name: "promotion_day");

            migrationBuilder.DropTable(
                name: "promotion_name");

            migrationBuilder.DropTable(
                name: "sales_category");

            migrationBuilder.DropTable(
                name: "shift_slot");

            migrationBuilder.DropTable(
                name: "staff_permissions");

            migrationBuilder.DropTable(
                name: "sync_data");

            migrationBuilder.DropTable(
                name: "tips_setting");

            migrationBuilder.DropTable(
                name: "variant_group_name");

            migrationBuilder.DropTable(
                name: "variant_name");

            // From this point the drops move toward tables that the entries above may refer to.
            // Moving one of these above a table that references it can make the whole rollback
            // fail partway through.
            migrationBuilder.DropTable(
                name: "card_order");

            migrationBuilder.DropTable(
                name: "component");

            migrationBuilder.DropTable(
                name: "invoice_details");

            migrationBuilder.DropTable(
                name: "order_detail_display_format");

            migrationBuilder.DropTable(
                name: "pos_display_setting");

            migrationBuilder.DropTable(
                name: "card_invoice");

            migrationBuilder.DropTable(
                name: "kitchen_receipt");

            migrationBuilder.DropTable(
                name: "label_format");

            // This mapper__ table sits apart from the other mapper__ entries. Its place follows
            // the drop order and not its naming, so keep it after every table listed before it.
            migrationBuilder.DropTable(
                name: "mapper__company__printer");

            migrationBuilder.DropTable(
                name: "pos_other_setting");

            migrationBuilder.DropTable(
                name: "sales_receipt");

            migrationBuilder.DropTable(
                name: "tax");

            migrationBuilder.DropTable(
                name: "menu_group");

            migrationBuilder.DropTable(
                name: "modifier_item");

            // Each drop runs as its own statement. If one fails, whether the earlier drops are
            // undone depends on how the provider handles transactions during migrations.
            migrationBuilder.DropTable(
                name: "order_details");

            migrationBuilder.DropTable(
                name: "payment_type");

            migrationBuilder.DropTable(
                name: "promotion");

            migrationBuilder.DropTable(
                name: "staff_type");

            migrationBuilder.DropTable(
                name: "variant");

            migrationBuilder.DropTable(
                name: "composition");

            migrationBuilder.DropTable(
                name: "inventory_item");

            migrationBuilder.DropTable(
                name: "invoice");

            migrationBuilder.DropTable(
                name: "modifier_group");

            migrationBuilder.DropTable(
                name: "menu_item");

            // The name order is also a SQL keyword. Migration SQL generators delimit identifiers,
            // so the name needs no quoting here.
            migrationBuilder.DropTable(
                name: "order");

            migrationBuilder.DropTable(
                name: "variant_group");

            migrationBuilder.DropTable(
                name: "image");

            migrationBuilder.DropTable(
                name: "menu_category");

            migrationBuilder.DropTable(
                name: "staff");

            // The customer table comes late because the customer_address and customer_phone
            // tables, dropped earlier, carry its name. The code shows only the ordering, so
            // confirm any actual dependency before moving it.
            migrationBuilder.DropTable(
                name: "customer");

            migrationBuilder.DropTable(
                name: "order_type");

            migrationBuilder.DropTable(
                name: "void_reason");

            // The final two drops remove branch and membership, the last tables standing once
            // everything above is gone. After these drops none of the listed tables remain, and
            // running the migration forward again recreates the schema with empty tables.
            migrationBuilder.DropTable(
                name: "branch");

            migrationBuilder.DropTable(
                name: "membership");
        }
    }
}
