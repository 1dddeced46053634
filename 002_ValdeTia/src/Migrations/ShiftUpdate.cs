/*
 * Reshapes the database schema. Up removes fifteen columns from the attendance table, drops the
 * foreign key and index that link employee_calendar_event.StaffTypeID to staff_type, and creates a
 * TableAttendanceSettings table keyed by a string ID. Down undoes these steps in reverse order: it
 * drops the settings table, re-adds the attendance columns with fill values, then rebuilds the
 * index before the foreign key. Entity Framework Core calls Up when the migration is applied and
 * Down when it is rolled back. Values held in the dropped columns are not saved anywhere, so a
 * rollback restores the structure but not the data.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class ShiftUpdate : Migration
    {
        /// <summary>
        /// Applies the schema change. The foreign key goes first, then its index, then the
        /// attendance columns, and the new table comes last.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is removed before the index, since some databases refuse to drop an
            // index that a foreign key still relies on. The StaffTypeID column on
            // employee_calendar_event itself stays.
            migrationBuilder.DropForeignKey(
                name: "FK_employee_calendar_event_staff_type_StaffTypeID",
                table: "employee_calendar_event");

            migrationBuilder.DropIndex(
                name: "IX_employee_calendar_event_StaffTypeID",
                table: "employee_calendar_event");

            // Each DropColumn discards that column's data for every existing attendance row. This
            // begins fifteen such drops.
            migrationBuilder.DropColumn(
                name: "BranchID",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsCompleted",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsLate",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsLeaveEarly",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsOTRequest",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "IsOverTime",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "LateMins",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "Mins",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "OtRequestStatus",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "OverMins",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "ShiftTitle",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "StaffTypeID",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "TempEnd",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "TempStart",
                table: "attendance");

            migrationBuilder.DropColumn(
                name: "Title",
                table: "attendance");

            // The new table starts empty. Only AutoClockOutTime may be null. The flag and
            // GracePeriod columns are non-null and must be supplied on insert.
            migrationBuilder.CreateTable(
                name: "TableAttendanceSettings",
                columns: table => new
                {
                    ID = table.Column<string>(nullable: false),
                    AutoClockOut = table.Column<bool>(nullable: false),
                    AutoClockOutTime = table.Column<DateTime>(nullable: true),
                    ClockInWithoutShift = table.Column<bool>(nullable: false),
                    GracePeriod = table.Column<int>(nullable: false),
                    PrintReportAtClockOut = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // ID is a string primary key with no generated value, so each inserted row
                    // must carry its own unique ID.
                    table.PrimaryKey("PK_TableAttendanceSettings", x => x.ID);
                });
        }

        /// <summary>
        /// Reverts Up in the opposite order, so that the index exists again before the foreign key
        /// that uses it is restored.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes any settings rows saved while the migration was applied.
            migrationBuilder.DropTable(
                name: "TableAttendanceSettings");

            // The non-null columns need a default to fill rows that already exist. A row with
            // BranchID "B1" before Up comes back with an empty string after Down.
            migrationBuilder.AddColumn<string>(
                name: "BranchID",
                table: "attendance",
                maxLength: 32,
                nullable: false,
                defaultValue: "");

            // Restored boolean flags read false on every existing row, whatever they held before
            // Up.
            migrationBuilder.AddColumn<bool>(
                name: "IsCompleted",
                table: "attendance",
                nullable: false,
                defaultValue: false);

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
                name: "IsOTRequest",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsOverTime",
                table: "attendance",
                nullable: false,
                defaultValue: false);

            // Minute counts come back as 0.0. For example, a row whose LateMins was 12.5 before Up
            // reads 0.0 after rollback.
            migrationBuilder.AddColumn<double>(
                name: "LateMins",
                table: "attendance",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "Mins",
                table: "attendance",
                nullable: false,
                defaultValue: 0.0);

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

            // Nullable text columns get no default, so existing rows read null.
            migrationBuilder.AddColumn<string>(
                name: "ShiftTitle",
                table: "attendance",
                maxLength: 45,
                nullable: true);

            // StaffTypeID on attendance is restored as a plain integer set to 0. No index or
            // foreign key is re-created for it.
            migrationBuilder.AddColumn<int>(
                name: "StaffTypeID",
                table: "attendance",
                nullable: false,
                defaultValue: 0);

            // TempEnd and TempStart return as nullable timestamps, so existing rows read null.
            migrationBuilder.AddColumn<DateTime>(
                name: "TempEnd",
                table: "attendance",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "TempStart",
                table: "attendance",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Title",
                table: "attendance",
                maxLength: 45,
                nullable: true);

            // The index is restored first, so the foreign key added next has an index on its
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_employee_calendar_event_StaffTypeID",
                table: "employee_calendar_event",
                column: "StaffTypeID");

            // With SetNull, deleting a staff_type row clears StaffTypeID on the matching calendar
            // events instead of deleting those events.
            migrationBuilder.AddForeignKey(
                name: "FK_employee_calendar_event_staff_type_StaffTypeID",
                table: "employee_calendar_event",
                column: "StaffTypeID",
                principalTable: "staff_type",
                principalColumn: "ID",
                onDelete: ReferentialAction.SetNull);
        }
    }
}
