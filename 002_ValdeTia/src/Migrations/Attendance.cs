/*
 * Restructures a MySQL schema through Entity Framework Core, and Up and Down are each other's
 * mirror. Up removes the shift_slot table and renames employee_calendar_event to shift. It also
 * changes the key and Start column of attendance, adds status and overtime columns to attendance,
 * and creates time_range. Down undoes each step in reverse order, so the schema returns to its
 * earlier shape. Table contents are not carried across: dropped tables and columns come back empty
 * when the other direction runs.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Attendance : Migration
    {
        /// <summary>
        /// Steps run in the order written, and later steps depend on earlier ones. The primary key
        /// is dropped before the rename and re-added after it, so the constraint is named PK_shift
        /// under the table's new name.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            
            // Any rows in shift_slot are discarded here. Down recreates the table with the same
            // columns but no data.
            migrationBuilder.DropTable(
                name: "shift_slot");

            // Removing the key constraint first means the renamed table does not keep a constraint
            // named after its old table name.
            migrationBuilder.DropPrimaryKey(
                name: "PK_employee_calendar_event",
                table: "employee_calendar_event");

            migrationBuilder.RenameTable(
                name: "employee_calendar_event",
                newName: "shift");

            // Start becomes required. Existing rows holding null in this column conflict with the
            // new NOT NULL rule.
            migrationBuilder.AlterColumn<DateTime>(
                name: "Start",
                table: "attendance",
                nullable: false,
                oldClrType: typeof(DateTime),
                oldNullable: true);

            // ID changes from an auto-incremented int to a string of at most 32 characters.
            // OldAnnotation records that the old column used MySQL identity generation, so the
            // generator is removed along with the type change.
            migrationBuilder.AlterColumn<string>(
                name: "ID",
                table: "attendance",
                maxLength: 32,
                nullable: false,
                oldClrType: typeof(int))
                .OldAnnotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // The new flag columns are NOT NULL, so each gets a default that fills existing
            // attendance rows: false for the flags, 0 for OtRequestStatus and 0.0 for OverMins.
            migrationBuilder.AddColumn<bool>(
                name: "IsLate",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsLeaveEarly",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsOverTime",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "OtRequestStatus",
                table: "attendance",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<double>(
                name: "OverMins",
                table: "attendance",
                nullable: false,
                defaultValue: 0.0);

            // StaffTypeID is nullable and has no default, so existing rows get null.
            migrationBuilder.AddColumn<int>(
                name: "StaffTypeID",
                table: "attendance",
                nullable: true);

            // Restores the key on the renamed table using the same ID column it had before.
            migrationBuilder.AddPrimaryKey(
                name: "PK_shift",
                table: "shift",
                column: "ID");

           
            // time_range has exactly the columns shift_slot had, with MySQL identity on Id. Its
            // rows start empty.
            migrationBuilder.CreateTable(
                name: "time_range",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 36, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 36, nullable: false),
                    End = table.Column<DateTime>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Start = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_time_range", x => x.Id);
                });
           
        }

        /// <summary>
        /// Reverses Up step by step in the opposite order, so each object exists under the name the
        /// next step expects.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows stored in time_range are lost at this point.
            migrationBuilder.DropTable(
                name: "time_range");

            // The key is dropped while the table is still named shift and is restored after the
            // rename as PK_employee_calendar_event.
            migrationBuilder.DropPrimaryKey(
                name: "PK_shift",
                table: "shift");

            migrationBuilder.DropColumn(
                name: "IsLate",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsLeaveEarly",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsOverTime",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "OtRequestStatus",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "OverMins",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "StaffTypeID",
                table: "attendance");

            // This rename happens after the attendance column drops, but it must come before the
            // AddPrimaryKey call below, which targets the old name.
            migrationBuilder.RenameTable(
                name: "shift",
                newName: "employee_calendar_event");

            migrationBuilder.AlterColumn<DateTime>(
                name: "Start",
                table: "attendance",
                nullable: true,
                oldClrType: typeof(DateTime));

            // Converts ID back to an int with identity generation, reversing the string(32)
            // change. Existing string values must be convertible to integers for this step to
            // succeed.
            migrationBuilder.AlterColumn<int>(
                name: "ID",
                table: "attendance",
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 32)
                .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn);

            // Restores the original constraint name on the original table name.
            migrationBuilder.AddPrimaryKey(
                name: "PK_employee_calendar_event",
                table: "employee_calendar_event",
                column: "ID");

            // Recreates shift_slot with its former definition but no rows.
            migrationBuilder.CreateTable(
                name: "shift_slot",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    BranchId = table.Column<string>(maxLength: 36, nullable: false),
                    CompanyId = table.Column<string>(maxLength: 36, nullable: false),
                    End = table.Column<DateTime>(nullable: false),
                    IsParent = table.Column<bool>(nullable: false),
                    Name = table.Column<string>(maxLength: 45, nullable: true),
                    OrderIndex = table.Column<int>(nullable: false),
                    ParentId = table.Column<int>(nullable: true),
                    Start = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_shift_slot", x => x.Id);
                });
        }
    }
}
