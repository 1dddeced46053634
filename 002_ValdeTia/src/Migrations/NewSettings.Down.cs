/*
 * Reverses the NewSettings schema changes by dropping the three tables it created, removing the
 * added tip, service-charge, price and table-status columns, and restoring the earlier column
 * types and nullability. It then adds back four nullable double tip columns and rebuilds the
 * primary key of mapper__floor_table__order on TableId alone. The calls run in the order written,
 * so the foreign key and key on that table are dropped before its columns change and restored only
 * at the end.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class NewSettings : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The DropTable calls run in this order, with special_request_prefix_name removed
            // before special_request_prefix.
            migrationBuilder.DropTable(
                name: "special_request_prefix_name");

            migrationBuilder.DropTable(
                name: "suggestions");

            migrationBuilder.DropTable(
                name: "special_request_prefix");

            // The foreign key on this table's TableId comes off first, before the primary key of
            // the same table is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_mapper__floor_table__order_floor_section_table_TableId",
                table: "mapper__floor_table__order");

            migrationBuilder.DropPrimaryKey(
                name: "PK_mapper__floor_table__order",
                table: "mapper__floor_table__order");

            // Dropping these columns discards their stored data, and no later step copies it into
            // the restored Tip1 to Tip4 columns.
            migrationBuilder.DropColumn(
                name: "CreditCardTipRate",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "ServiceChargeCondition",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "ServiceChargePercentage",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip1Amt",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip1Perc",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip2Amt",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip2Perc",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip3Amt",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip3Perc",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip4Amt",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Tip4Perc",
                table: "tips_setting");
            migrationBuilder.DropColumn(
                name: "TipsThreshold",
                table: "tips_setting");

            migrationBuilder.DropColumn(
                name: "Price2",
                table: "modifier_item");
            migrationBuilder.DropColumn(
                name: "TableStatus",
                table: "mapper__floor_table__order");

            // Stored values are converted from decimal to double, and since oldNullable defaults
            // to false the column goes from required to optional.
            migrationBuilder.AlterColumn<double>(
                name: "GratutityPercentage",
                table: "tips_setting",
                nullable: true,
                oldClrType: typeof(decimal));

            migrationBuilder.AlterColumn<int>(
                name: "GratutityCondition",
                table: "tips_setting",
                nullable: true,
                oldClrType: typeof(int));

            // CompanyId and BranchId go from nullable to NOT NULL, so any row still holding null
            // in them makes this step fail.
            migrationBuilder.AlterColumn<string>(
                name: "CompanyId",
                table: "tips_setting",
                maxLength: 36,
                nullable: false,
                oldClrType: typeof(string),
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "BranchId",
                table: "tips_setting",
                maxLength: 36,
                nullable: false,
                oldClrType: typeof(string),
                oldNullable: true);

            // Tip1 to Tip4 come back as nullable doubles with no default, so every existing row
            // gets null in them.
            migrationBuilder.AddColumn<double>(
                name: "Tip1",
                table: "tips_setting",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Tip2",
                table: "tips_setting",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Tip3",
                table: "tips_setting",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Tip4",
                table: "tips_setting",
                nullable: true);

            // OrderId can become nullable here because the old key is already gone, and the
            // rebuilt key below does not include it.
            migrationBuilder.AlterColumn<string>(
                name: "OrderId",
                table: "mapper__floor_table__order",
                nullable: true,
                oldClrType: typeof(string));

            migrationBuilder.AddPrimaryKey(
                name: "PK_mapper__floor_table__order",
                table: "mapper__floor_table__order",
                column: "TableId");
        }
    }
}
