/*
 * Widens string key and reference columns from 32 to 36 characters across many tables, and makes
 * some reference columns optional, as one Entity Framework Core migration bound to
 * SolmerenDbContext. Up and Down each run three fixed phases: drop the same 25 foreign keys, alter
 * the columns, then add those 25 keys back with their original columns, principals and delete
 * actions. The migration runner sorts migrations by the ID string in the Migration attribute and
 * records that ID once Up has run, so Down runs only when rolling back past this point. Up and
 * Down share no state, and each repeats the full key list so either can run alone.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190613223425_UpdateMaxlength32to36")]
    public partial class UpdateMaxlength32to36 : Migration
    {
    /// <summary>
    /// Runs when the database is moved up to or past this migration. MigrationBuilder only collects
    /// operations here, and they reach the database as SQL in call order, so the three blocks below
    /// run in the order written. Each AlterColumn passes both the new shape and the old one. The
    /// old shape is oldClrType string and oldMaxLength 32, with oldNullable defaulting to false.
    /// The new nullable value decides whether NULL is allowed afterwards, so a call can change more
    /// than the length.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // MariaDB refuses to alter a column that a foreign key uses, so the keys over the widened
        // columns are dropped first and added back at the end.
        migrationBuilder.DropForeignKey(name: "FK_customer_branch_BranchID", table: "customer");
        // customer_address.CustomerID points at customer.ID, and both sides change in this method:
        // the dependent column in the alter block, the principal last of all. This key has to be
        // gone before either statement runs.
        migrationBuilder.DropForeignKey(name: "FK_customer_address_customer_CustomerID", table: "customer_address");
        // Same shape as the customer_address key: customer_phone.CustomerID is widened and made
        // optional below, and customer.ID is widened at the end.
        migrationBuilder.DropForeignKey(name: "FK_customer_phone_customer_CustomerID", table: "customer_phone");
        // invoice.BranchID is widened below, while its principal branch.ID is not altered in this
        // migration. The key is dropped because its dependent column changes, and it comes back
        // with Restrict rather than Cascade.
        migrationBuilder.DropForeignKey(name: "FK_invoice_branch_BranchID", table: "invoice");
        // Links invoice_details.InvoiceID to invoice.ID. Both are widened below, and InvoiceID
        // also becomes nullable, so detail rows can exist without an invoice once Up has run.
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_invoice_InvoiceID", table: "invoice_details");
        // This key and the next three all hang off invoice_details.ID, which is widened below.
        // Each child column is altered on its own and they do not end with the same nullability:
        // discount and promotion become optional, while tax_item and variant stay required.
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_discount_invoice_details_InvoiceDetailsID", table: "invoice_details_discount");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_promotion_invoice_details_InvoiceDetailsID", table: "invoice_details_promotion");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID", table: "invoice_details_tax_item");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID", table: "invoice_details_variant");
        // invoice_discount.InvoiceID changes both length and nullability in one AlterColumn below.
        // This key returns unchanged at the end.
        migrationBuilder.DropForeignKey(name: "FK_invoice_discount_invoice_InvoiceID", table: "invoice_discount");
        // invoice_modifier_details depends on invoice_details rather than on invoice, so it
        // belongs to the group of keys whose principal is invoice_details.ID.
        migrationBuilder.DropForeignKey(name: "FK_invoice_modifier_details_invoice_details_InvoiceDetailsID", table: "invoice_modifier_details");
        // invoice_tax_item.InvoiceID becomes optional in the alter block. The key is re-added with
        // Cascade, so tax rows are still removed when their invoice is deleted.
        migrationBuilder.DropForeignKey(name: "FK_invoice_tax_item_invoice_InvoiceID", table: "invoice_tax_item");
        // mapper__branch__ad_image.BranchId, spelled with a lower-case d, is the column named both
        // in the alter call and in the re-added key. The spelling has to stay the same in every
        // place it appears.
        migrationBuilder.DropForeignKey(name: "FK_mapper__branch__ad_image_branch_BranchId", table: "mapper__branch__ad_image");
        // Only the dependent CardInvoiceID is widened here. card_invoice.ID, the principal, is not
        // among the altered columns, and the key is re-added against it unchanged.
        migrationBuilder.DropForeignKey(name: "FK_mapper__card_invoice__payment_type_card_invoice_CardInvoiceID", table: "mapper__card_invoice__payment_type");
        // mapper__invoice__payment_type.InvoiceID is made optional below, while its principal
        // invoice.ID is widened.
        migrationBuilder.DropForeignKey(name: "FK_mapper__invoice__payment_type_invoice_InvoiceID", table: "mapper__invoice__payment_type");
        // The key name ends in a tilde instead of the full column name. DropForeignKey matches on
        // this exact string, and the AddForeignKey calls in both methods use the same string. If
        // only one copy is edited, a later drop looks for a key that does not exist.
        migrationBuilder.DropForeignKey(name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~", table: "mapper__kitchen_receipt__language");
        // modifier_details.OrderDetailsID becomes optional below and order_details.ID is widened.
        // This key joins modifier rows to order lines.
        migrationBuilder.DropForeignKey(name: "FK_modifier_details_order_details_OrderDetailsID", table: "modifier_details");
        // One of two keys added back with Restrict: while an order refers to a customer, deleting
        // that customer is refused instead of cascading.
        migrationBuilder.DropForeignKey(name: "FK_order_customer_CustomerID", table: "order");
        // order_details.OrderID is made nullable and order.ID is widened below. The key comes back
        // with Cascade, so deleting an order still removes its detail rows.
        migrationBuilder.DropForeignKey(name: "FK_order_details_order_OrderID", table: "order_details");
        // The four order_details_* keys mirror the invoice_details_* ones, but their nullability
        // differs: only order_details_discount becomes optional, while promotion, tax_item and
        // variant stay required.
        migrationBuilder.DropForeignKey(name: "FK_order_details_discount_order_details_OrderDetailsID", table: "order_details_discount");
        migrationBuilder.DropForeignKey(name: "FK_order_details_promotion_order_details_OrderDetailsID", table: "order_details_promotion");
        migrationBuilder.DropForeignKey(name: "FK_order_details_tax_item_order_details_OrderDetailsID", table: "order_details_tax_item");
        migrationBuilder.DropForeignKey(name: "FK_order_details_variant_order_details_OrderDetailsID", table: "order_details_variant");
        // order_discount.OrderID becomes optional below, while order_tax_item.OrderID stays
        // required.
        migrationBuilder.DropForeignKey(name: "FK_order_discount_order_OrderID", table: "order_discount");
        // Last of the 25 drops. The AddForeignKey block at the end of Up restores the same 25 keys
        // in the same order.
        migrationBuilder.DropForeignKey(name: "FK_order_tax_item_order_OrderID", table: "order_tax_item");

        // First of the length changes. Every AlterColumn in this block goes from 32 to 36
        // characters. Values already stored, at most 32 characters, are left as they are, and the
        // column can then take 4 more; a 36-character value the old column would reject now fits.
        // nullable false with no oldNullable means the column stays NOT NULL.
        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "void_reason", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // CompanyID and BranchId pairs like this one appear on most settings and catalogue tables.
        // Their spelling, ID or Id, varies per table and must match the existing column exactly,
        // because AlterColumn addresses the column by name.
        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "void_reason", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "variant_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "variant_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "variant", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "variant", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // tips_setting, tax, pos_other_setting, pos_display_setting and payout_category spell both
        // columns with Id. The lower-case d is the column name as it stands on these tables.
        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "tips_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "tips_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "tax", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "tax", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // staff_type, and several other tables below, get only CompanyID widened. No BranchID
        // change is made for them in this migration.
        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "staff_type", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "staff", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "staff", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "shift_slot", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "shift_slot", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "sales_receipt", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "sales_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "sales_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "promotion", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "pos_other_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "pos_other_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "pos_display_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "pos_display_setting", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "payout_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "payout_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "payout", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "payout", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // From here the block reaches the order and invoice tables. The widened columns here are
        // keys and references of the 25 dropped foreign keys, not plain company or branch columns.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_tax_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // Besides widening, this call makes order_discount.OrderID nullable: nullable is true
        // while oldNullable keeps its default of false. After Up a discount row may have no order,
        // and Down makes the column required again.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_discount", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_variant", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_tax_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_promotion", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // Same nullability change as order_discount.OrderID: order_details_discount.OrderDetailsID
        // goes from required to optional.
        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_discount", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        // order_details.OrderID becomes optional, so after Up an order line may exist without an
        // order.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_details", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "order_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // order_details.ID is the principal column for modifier_details and all four
        // order_details_* keys. It stays NOT NULL while it is widened.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "order_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "order", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32, oldNullable: true);

        // order.ID is the principal for the order_details, order_discount and order_tax_item keys
        // re-added below, and it stays required.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "order", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "modifier_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "modifier_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "modifier_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // modifier_details.OrderDetailsID becomes optional, like order_details.OrderID above.
        // modifier_details.ID on the next call stays required.
        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "modifier_details", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "modifier_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_group", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_category", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "membership", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // KitchenReceiptId refers to kitchen_receipt.Id, which is widened further down. Both use
        // Id with a lower-case d, and the re-added key names them the same way.
        migrationBuilder.AlterColumn<string>(name: "KitchenReceiptId", table: "mapper__kitchen_receipt__language", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // mapper__invoice__payment_type.InvoiceID becomes optional here, while
        // mapper__card_invoice__payment_type.CardInvoiceID below stays required.
        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "mapper__invoice__payment_type", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "mapper__company__printer", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__company__payment_type", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__company__order_type", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // CardInvoiceID and CompanyID on the same mapper table are separate AlterColumn calls,
        // because each call changes one column.
        migrationBuilder.AlterColumn<string>(name: "CardInvoiceID", table: "mapper__card_invoice__payment_type", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__card_invoice__payment_type", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "mapper__branch__ad_image", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "label_format", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // kitchen_receipt.Id is the principal column of the tilde-named key. The AddForeignKey at
        // the end names it with principalColumn Id, not ID.
        migrationBuilder.AlterColumn<string>(name: "Id", table: "kitchen_receipt", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice_tax_item.InvoiceID switches from required to optional. Among the invoice
        // reference columns below, InvoiceDetailsID on invoice_details_variant and
        // invoice_details_tax_item stays required, and the others in this stretch become optional.
        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_tax_item", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_modifier_details", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice_modifier_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_discount", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_variant", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_tax_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_promotion", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_discount", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice_details.OrderDetailsId, with a lower-case d, widens and becomes optional. No
        // foreign key over it is dropped or re-added in this migration, so only its shape changes.
        migrationBuilder.AlterColumn<string>(name: "OrderDetailsId", table: "invoice_details", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice_details.InvoiceID becomes optional. With the Cascade key re-added, deleting an
        // invoice still removes its detail rows, while a detail row with a NULL InvoiceID is not
        // tied to any invoice.
        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_details", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "invoice_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice_details.ID is the principal for the four invoice_details_* keys and for the
        // invoice_modifier_details key.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice_details", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice.OrderID is widened but stays required, unlike the reference columns on the
        // detail tables. It is not part of any of the 25 keys.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "invoice", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // Only this line and the order CustomerID line give oldNullable: true. CustomerID was
        // already optional and stays optional, so only its length changes.
        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "invoice", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "invoice", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "invoice", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // invoice.ID is the principal column for the invoice_details, invoice_discount,
        // invoice_tax_item and mapper__invoice__payment_type keys.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "inventory_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "inventory_item", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "image", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "employee_calendar_event", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // employee_calendar_event has its own ID widened, not just its BranchID.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "employee_calendar_event", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // customer_phone.CustomerID becomes optional. The re-added Cascade key then affects only
        // phone rows that do name a customer.
        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "customer_phone", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "customer_address", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        // customer.CompanyID is the only company column in this migration that becomes optional.
        // Every other CompanyID or CompanyId column above stays required.
        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "customer", maxLength: 36, nullable: true, oldClrType: typeof(string), oldMaxLength: 32);

        // customer.BranchID stays required, and the Cascade key over it is the first one added
        // back in the block below.
        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "customer", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // The customer row ID is widened so it can hold the 36-character CustomerID stored in
        // order, invoice, customer_phone and customer_address.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "customer", maxLength: 36, nullable: false, oldClrType: typeof(string), oldMaxLength: 32);

        // Re-adds the keys in the order they were dropped. Each call gives the dependent column,
        // the principal table and column, and the delete action; Cascade here means deleting a
        // branch deletes its customers. The principal column must already hold every value found
        // in the dependent column, or the database refuses the key.
        migrationBuilder.AddForeignKey(name: "FK_customer_branch_BranchID", table: "customer", column: "BranchID", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_customer_address_customer_CustomerID", table: "customer_address", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_customer_phone_customer_CustomerID", table: "customer_phone", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // First Restrict key: a branch that still has invoices cannot be deleted, unlike
        // customers, which the first key removes along with their branch.
        migrationBuilder.AddForeignKey(name: "FK_invoice_branch_BranchID", table: "invoice", column: "BranchID", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Restrict);
        // Cascade chain: deleting an invoice removes its invoice_details rows. Through the next
        // keys, each of those rows takes its discount, promotion, tax item, variant and modifier
        // rows with it.
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_invoice_InvoiceID", table: "invoice_details", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_discount_invoice_details_InvoiceDetailsID", table: "invoice_details_discount", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_promotion_invoice_details_InvoiceDetailsID", table: "invoice_details_promotion", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID", table: "invoice_details_tax_item", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID", table: "invoice_details_variant", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_discount_invoice_InvoiceID", table: "invoice_discount", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_modifier_details_invoice_details_InvoiceDetailsID", table: "invoice_modifier_details", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_tax_item_invoice_InvoiceID", table: "invoice_tax_item", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__branch__ad_image_branch_BranchId", table: "mapper__branch__ad_image", column: "BranchId", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Re-added against card_invoice.ID, which this method leaves as it was.
        migrationBuilder.AddForeignKey(name: "FK_mapper__card_invoice__payment_type_card_invoice_CardInvoiceID", table: "mapper__card_invoice__payment_type", column: "CardInvoiceID", principalTable: "card_invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__invoice__payment_type_invoice_InvoiceID", table: "mapper__invoice__payment_type", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // principalColumn is Id for kitchen_receipt, matching the column altered above, and the
        // key name keeps its trailing tilde.
        migrationBuilder.AddForeignKey(name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~", table: "mapper__kitchen_receipt__language", column: "KitchenReceiptId", principalTable: "kitchen_receipt", principalColumn: "Id", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_modifier_details_order_details_OrderDetailsID", table: "modifier_details", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Second Restrict key: a customer referred to by any order cannot be deleted. An order
        // with a NULL CustomerID is not tied to a customer and does not block the delete.
        migrationBuilder.AddForeignKey(name: "FK_order_customer_CustomerID", table: "order", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Restrict);
        // Deleting an order cascades to order_details. Through the following keys it then reaches
        // each detail row's discounts, promotions, tax items, variants and modifier_details.
        migrationBuilder.AddForeignKey(name: "FK_order_details_order_OrderID", table: "order_details", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_discount_order_details_OrderDetailsID", table: "order_details_discount", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_promotion_order_details_OrderDetailsID", table: "order_details_promotion", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_tax_item_order_details_OrderDetailsID", table: "order_details_tax_item", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_variant_order_details_OrderDetailsID", table: "order_details_variant", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_discount_order_OrderID", table: "order_discount", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Last re-added key. After it, the 25 keys dropped at the start exist again with the same
        // names and delete actions.
        migrationBuilder.AddForeignKey(name: "FK_order_tax_item_order_OrderID", table: "order_tax_item", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
    }

    /// <summary>
    /// Reverses Up: each column goes back to 32 characters and to its old nullability, in the
    /// reverse order. Values longer than 32 characters do not fit and make the step fail.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down drops the same 25 keys, on the same tables, before any column shrinks, and adds
        // them back unchanged at the end. No key changes its delete action between Up and Down.
        migrationBuilder.DropForeignKey(name: "FK_customer_branch_BranchID", table: "customer");
        migrationBuilder.DropForeignKey(name: "FK_customer_address_customer_CustomerID", table: "customer_address");
        migrationBuilder.DropForeignKey(name: "FK_customer_phone_customer_CustomerID", table: "customer_phone");
        migrationBuilder.DropForeignKey(name: "FK_invoice_branch_BranchID", table: "invoice");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_invoice_InvoiceID", table: "invoice_details");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_discount_invoice_details_InvoiceDetailsID", table: "invoice_details_discount");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_promotion_invoice_details_InvoiceDetailsID", table: "invoice_details_promotion");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID", table: "invoice_details_tax_item");
        migrationBuilder.DropForeignKey(name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID", table: "invoice_details_variant");
        migrationBuilder.DropForeignKey(name: "FK_invoice_discount_invoice_InvoiceID", table: "invoice_discount");
        migrationBuilder.DropForeignKey(name: "FK_invoice_modifier_details_invoice_details_InvoiceDetailsID", table: "invoice_modifier_details");
        migrationBuilder.DropForeignKey(name: "FK_invoice_tax_item_invoice_InvoiceID", table: "invoice_tax_item");
        migrationBuilder.DropForeignKey(name: "FK_mapper__branch__ad_image_branch_BranchId", table: "mapper__branch__ad_image");
        migrationBuilder.DropForeignKey(name: "FK_mapper__card_invoice__payment_type_card_invoice_CardInvoiceID", table: "mapper__card_invoice__payment_type");
        migrationBuilder.DropForeignKey(name: "FK_mapper__invoice__payment_type_invoice_InvoiceID", table: "mapper__invoice__payment_type");
        migrationBuilder.DropForeignKey(name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~", table: "mapper__kitchen_receipt__language");
        migrationBuilder.DropForeignKey(name: "FK_modifier_details_order_details_OrderDetailsID", table: "modifier_details");
        migrationBuilder.DropForeignKey(name: "FK_order_customer_CustomerID", table: "order");
        migrationBuilder.DropForeignKey(name: "FK_order_details_order_OrderID", table: "order_details");
        migrationBuilder.DropForeignKey(name: "FK_order_details_discount_order_details_OrderDetailsID", table: "order_details_discount");
        migrationBuilder.DropForeignKey(name: "FK_order_details_promotion_order_details_OrderDetailsID", table: "order_details_promotion");
        migrationBuilder.DropForeignKey(name: "FK_order_details_tax_item_order_details_OrderDetailsID", table: "order_details_tax_item");
        migrationBuilder.DropForeignKey(name: "FK_order_details_variant_order_details_OrderDetailsID", table: "order_details_variant");
        migrationBuilder.DropForeignKey(name: "FK_order_discount_order_OrderID", table: "order_discount");
        migrationBuilder.DropForeignKey(name: "FK_order_tax_item_order_OrderID", table: "order_tax_item");

        // Down starts with customer.ID and goes through the tables in alphabetical order, the
        // reverse of Up's table order. Each call narrows to 32 and gives as the old state the
        // 36-character, possibly nullable shape Up left behind.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "customer", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "customer", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // customer.CompanyID goes back to required: nullable false with oldNullable true. A row
        // whose CompanyID has been NULL since Up conflicts with the NOT NULL rule being restored.
        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "customer", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        // customer_address.CustomerID, and customer_phone.CustomerID next, also return to
        // required. Address or phone rows with no customer conflict with that rule when rolling
        // back.
        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "customer_address", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "customer_phone", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "employee_calendar_event", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "employee_calendar_event", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "image", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "inventory_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "inventory_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // invoice.ID shrinks while the invoice keys are still dropped. The Restrict and Cascade
        // keys come back only after all columns are narrowed.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "invoice", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "invoice", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // invoice.CustomerID stays optional in both directions. This call, like the
        // order.CustomerID one, changes only the length.
        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "invoice", maxLength: 32, nullable: true, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "invoice", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "invoice_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // invoice_details.InvoiceID, and OrderDetailsId next, both return to required. A detail
        // row stored with a NULL InvoiceID after Up conflicts with the restored NOT NULL column.
        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsId", table: "invoice_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_discount", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_promotion", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        // invoice_details_tax_item, and invoice_details_variant next, were never made optional.
        // Their calls carry no oldNullable and change only the length.
        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_tax_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_details_variant", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_discount", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "invoice_modifier_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "InvoiceDetailsID", table: "invoice_modifier_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "invoice_tax_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        // kitchen_receipt.Id and mapper__kitchen_receipt__language.KitchenReceiptId, the two sides
        // of the tilde-named key, both return to 32 characters in this method.
        migrationBuilder.AlterColumn<string>(name: "Id", table: "kitchen_receipt", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "label_format", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "mapper__branch__ad_image", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__card_invoice__payment_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CardInvoiceID", table: "mapper__card_invoice__payment_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__company__order_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "mapper__company__payment_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "mapper__company__printer", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // mapper__invoice__payment_type.InvoiceID returns to required, so a payment mapping row
        // with a NULL invoice conflicts with it.
        migrationBuilder.AlterColumn<string>(name: "InvoiceID", table: "mapper__invoice__payment_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "KitchenReceiptId", table: "mapper__kitchen_receipt__language", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "membership", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "menu_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "menu_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "modifier_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // modifier_details.OrderDetailsID was made optional by Up and is made required again here,
        // with oldNullable true recording the state being left.
        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "modifier_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "modifier_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "modifier_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "modifier_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // order.ID, and order_details.ID a few calls later, shrink back. They are the principals
        // of the order_details, order_discount, order_tax_item, modifier_details and
        // order_details_* keys re-added below.
        migrationBuilder.AlterColumn<string>(name: "ID", table: "order", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // order.CustomerID stays optional, and only its length changes back.
        migrationBuilder.AlterColumn<string>(name: "CustomerID", table: "order", maxLength: 32, nullable: true, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "ID", table: "order_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "order_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // order_details.OrderID returns to required, so order lines stored with no order after Up
        // conflict with it.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_details", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_discount", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        // order_details_promotion.OrderDetailsID was required before and after Up, so this call
        // has no oldNullable. order_details_discount above is the only order_details_* reference
        // that regains NOT NULL.
        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_promotion", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_tax_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "OrderDetailsID", table: "order_details_variant", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // order_discount.OrderID regains NOT NULL, while order_tax_item.OrderID on the next call
        // was never nullable.
        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_discount", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36, oldNullable: true);

        migrationBuilder.AlterColumn<string>(name: "OrderID", table: "order_tax_item", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // The rest of Down narrows company and branch columns that carry none of the 25 keys. For
        // these only the 36-to-32 length change applies, and each keeps nullable false.
        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "payout", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "payout", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "payout_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "payout_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "pos_display_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "pos_display_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "pos_other_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "pos_other_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "promotion", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "sales_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "sales_category", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "sales_receipt", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "shift_slot", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "shift_slot", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchID", table: "staff", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "staff", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "staff_type", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "tax", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "tax", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "tips_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyId", table: "tips_setting", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "variant", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "variant", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "variant_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "variant_group", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        migrationBuilder.AlterColumn<string>(name: "BranchId", table: "void_reason", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // Last narrowing call; void_reason was the first table widened in Up.
        migrationBuilder.AlterColumn<string>(name: "CompanyID", table: "void_reason", maxLength: 32, nullable: false, oldClrType: typeof(string), oldMaxLength: 36);

        // Re-adds the 25 keys in the same order and with the same arguments as the end of Up. On
        // MariaDB each ALTER commits on its own. If a narrowing step above fails, the keys dropped
        // at the start of Down stay dropped.
        migrationBuilder.AddForeignKey(name: "FK_customer_branch_BranchID", table: "customer", column: "BranchID", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_customer_address_customer_CustomerID", table: "customer_address", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_customer_phone_customer_CustomerID", table: "customer_phone", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Restrict again for invoice to branch, the same delete action as in Up.
        migrationBuilder.AddForeignKey(name: "FK_invoice_branch_BranchID", table: "invoice", column: "BranchID", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Restrict);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_invoice_InvoiceID", table: "invoice_details", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_discount_invoice_details_InvoiceDetailsID", table: "invoice_details_discount", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_promotion_invoice_details_InvoiceDetailsID", table: "invoice_details_promotion", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID", table: "invoice_details_tax_item", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID", table: "invoice_details_variant", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_discount_invoice_InvoiceID", table: "invoice_discount", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_modifier_details_invoice_details_InvoiceDetailsID", table: "invoice_modifier_details", column: "InvoiceDetailsID", principalTable: "invoice_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_invoice_tax_item_invoice_InvoiceID", table: "invoice_tax_item", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__branch__ad_image_branch_BranchId", table: "mapper__branch__ad_image", column: "BranchId", principalTable: "branch", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__card_invoice__payment_type_card_invoice_CardInvoiceID", table: "mapper__card_invoice__payment_type", column: "CardInvoiceID", principalTable: "card_invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__invoice__payment_type_invoice_InvoiceID", table: "mapper__invoice__payment_type", column: "InvoiceID", principalTable: "invoice", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_mapper__kitchen_receipt__language_kitchen_receipt_KitchenRec~", table: "mapper__kitchen_receipt__language", column: "KitchenReceiptId", principalTable: "kitchen_receipt", principalColumn: "Id", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_modifier_details_order_details_OrderDetailsID", table: "modifier_details", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Restrict for order to customer. All the remaining keys in this block are Cascade.
        migrationBuilder.AddForeignKey(name: "FK_order_customer_CustomerID", table: "order", column: "CustomerID", principalTable: "customer", principalColumn: "ID", onDelete: ReferentialAction.Restrict);
        migrationBuilder.AddForeignKey(name: "FK_order_details_order_OrderID", table: "order_details", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_discount_order_details_OrderDetailsID", table: "order_details_discount", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_promotion_order_details_OrderDetailsID", table: "order_details_promotion", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_tax_item_order_details_OrderDetailsID", table: "order_details_tax_item", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_details_variant_order_details_OrderDetailsID", table: "order_details_variant", column: "OrderDetailsID", principalTable: "order_details", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        migrationBuilder.AddForeignKey(name: "FK_order_discount_order_OrderID", table: "order_discount", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
        // Last statement of Down. Once it runs, the 25 keys exist again as they did before Down
        // started.
        migrationBuilder.AddForeignKey(name: "FK_order_tax_item_order_OrderID", table: "order_tax_item", column: "OrderID", principalTable: "order", principalColumn: "ID", onDelete: ReferentialAction.Cascade);
    }
    }
}
