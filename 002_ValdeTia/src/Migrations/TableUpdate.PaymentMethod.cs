/*
 * Schema and seed-data migration: Up adds a "complete" flag column to orders, creates and seeds a
 * payment_method lookup table, and rewrites stored values in solmeren_table, menu_group_field and
 * transaction_type. Down undoes each step and writes back the exact values Up replaced, so the two
 * methods must be kept as mirror images whenever either one changes.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class TableUpdate : Migration
    {
        /// <summary>
        /// Every step runs through the migrationBuilder in the order written, so the payment_method
        /// table is created before the rows seeded into it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in orders need a value when it is added; the
            // default "N" fills them. The default must fit the single fixed-length character
            // allowed here.
            migrationBuilder.AddColumn<string>(
                name: "complete",
                table: "orders",
                fixedLength: true,
                maxLength: 1,
                nullable: false,
                defaultValue: "N");

            // method_id is a string key, so a leading zero is significant: "09" and "9" would be
            // two different keys.
            migrationBuilder.CreateTable(
                name: "payment_method",
                columns: table => new
                {
                    method_id = table.Column<string>(nullable: false),
                    method = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    // MySQL always names a table's primary key PRIMARY, so the name given here
                    // matches what the server reports.
                    table.PrimaryKey("PRIMARY", x => x.method_id);
                })
                .Annotation("MySQL:Charset", "utf8");

            // Each of these four updates finds one solmeren_table row by its table_id and replaces
            // its guid column. Down writes the previous guids back to the same four rows, so a key
            // changed here must be changed there as well.
            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("454a413b-d8be-498f-9b7d-d18378a9afba"),
                column: "guid",
                value: new Guid("9efdb9d8-7f74-4155-8751-31853f0fc207"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("d5045754-4680-40a4-9237-0844e412e7b3"),
                column: "guid",
                value: new Guid("0785654c-5358-4fbc-922a-ce5392918741"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("e652f255-d191-4985-9ec4-c92a58eed2be"),
                column: "guid",
                value: new Guid("55309ec8-87b1-4ae8-a295-7cb54cd36acf"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("e78eee59-b083-4ee0-85b7-c7bb30e72430"),
                column: "guid",
                value: new Guid("82a86ab9-bc8b-4423-8e3b-7fd20d010e5e"));

            // field_name becomes "food_id" for departments 1, 2, 3, 4 and 6. Other departments
            // keep their current value, and Down sets these five rows back to "coursesno".
            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "1",
                column: "field_name",
                value: "food_id");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "2",
                column: "field_name",
                value: "food_id");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "3",
                column: "field_name",
                value: "food_id");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "4",
                column: "field_name",
                value: "food_id");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "6",
                column: "field_name",
                value: "food_id");

            // Fourteen rows are seeded and row order does not matter, since method_id is the key;
            // every id must be unique or the insert fails on the primary key. The Thai names need
            // the utf8 charset set on the table above.
            migrationBuilder.InsertData(
                table: "payment_method",
                columns: new[] { "method_id", "method" },
                values: new object[,]
                {
                    { "01", "งดเก็บ" },
                    { "02", "บรรทัดท้าย" },
                    { "03", "ไม่ติดค่าบริการ" },
                    { "04", "เก็บค่าบริการ" },
                    { "05", "ค่าใช้จ่ายอื่นๆ" },
                    { "10", "เงินสด" },
                    { "11", "เครดิตการ์ด" },
                    { "13", "ค่าใช้จ่ายพนักงาน" },
                    { "09", "กรอกเอง" },
                    { "14", "ค่าใช้จ่ายพนักงาน..." },
                    { "15", "ของขวัญ" },
                    { "06", "งดเก็บเงินสด" },
                    { "18", "ค่าใช้จ่ายพนัก..." },
                    { "19", "ค่าใช้จ่ายพนักงาน..." }
                });

            // The four transaction_type rows, ids 01, 02, 03 and 99, get Thai display names that
            // replace the English ones Down restores.
            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "01",
                column: "name",
                value: "เงินสด, ธนบัตร, เหรียญ");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "02",
                column: "name",
                value: "บัตรเครดิต. บัตรเดบิต. บัตรเติมเงิน");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "03",
                column: "name",
                value: "คูปอง");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "99",
                column: "name",
                value: "อื่นๆ\\");
        }

        /// <summary>
        /// Down reverses Up: it removes the new table and column, then restores each value Up
        /// overwrote.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes the fourteen rows seeded into it, so they need no
            // separate delete.
            migrationBuilder.DropTable(
                name: "payment_method");

            // The values stored in orders.complete are lost when the column is dropped, and
            // running Up again refills every row with "N".
            migrationBuilder.DropColumn(
                name: "complete",
                table: "orders");

            // These four updates put back the guids that Up replaced, matched to the same table_id
            // keys.
            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("454a413b-d8be-498f-9b7d-d18378a9afba"),
                column: "guid",
                value: new Guid("903a9084-46e2-47ce-bae8-0b80d248d04d"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("d5045754-4680-40a4-9237-0844e412e7b3"),
                column: "guid",
                value: new Guid("ed5ebeaf-e559-46a0-a057-342f94b8cda5"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("e652f255-d191-4985-9ec4-c92a58eed2be"),
                column: "guid",
                value: new Guid("c46801e8-554f-4216-a720-feeaac95fc3e"));

            migrationBuilder.UpdateData(
                table: "solmeren_table",
                keyColumn: "table_id",
                keyValue: new Guid("e78eee59-b083-4ee0-85b7-c7bb30e72430"),
                column: "guid",
                value: new Guid("89ad6081-5dfb-402f-966f-2cd1e8b3dfdf"));

            // Restores "coursesno" for the same five departments Up changed.
            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "1",
                column: "field_name",
                value: "coursesno");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "2",
                column: "field_name",
                value: "coursesno");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "3",
                column: "field_name",
                value: "coursesno");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "4",
                column: "field_name",
                value: "coursesno");

            migrationBuilder.UpdateData(
                table: "menu_group_field",
                keyColumn: "department",
                keyValue: "6",
                column: "field_name",
                value: "coursesno");

            // Restores the English names for ids 01, 02, 03 and 99.
            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "01",
                column: "name",
                value: "cash");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "02",
                column: "name",
                value: "debitCard");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "03",
                column: "name",
                value: "coupon");

            migrationBuilder.UpdateData(
                table: "transaction_type",
                keyColumn: "id",
                keyValue: "99",
                column: "name",
                value: "unknown");
        }
    }
}
