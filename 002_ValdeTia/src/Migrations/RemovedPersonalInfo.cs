/*
 * Removes a set of personal, contact and pay columns from the staff table, and can add them back
 * on rollback. Entity Framework Core calls Up when the migration is applied and Down when it is
 * reverted. Each builder call queues a schema operation against the same table. Down restores only
 * the column definitions: values held in the dropped columns are gone once Up has run, so
 * reverting brings back empty or defaulted columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class RemovedPersonalInfo : Migration
    {
        /// <summary>
        /// Queues seventeen DropColumn operations on staff, one per column, with no conditions. Any
        /// model or query that still maps one of these columns will fail against the migrated
        /// schema.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "City",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "CreatedDate",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "DOB",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "Email",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "ImageID",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "LastUpdate",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "Note",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "OnlineStatus",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "OtRate",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "Phone",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "PostalCode",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "ReferBy",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "SSN",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "Salary",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "SalaryType",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "State",
                table: "staff");

            migrationBuilder.DropColumn(
                name: "Street",
                table: "staff");
        }

        /// <summary>
        /// Rebuilds each dropped column with the type, nullability and length limit it gets here.
        /// Existing rows receive null in the nullable columns and the given default in the others.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "City",
                table: "staff",
                maxLength: 45,
                nullable: true);

            // Nullable DateTime, so current rows get null rather than a placeholder date.
            migrationBuilder.AddColumn<DateTime>(
                name: "CreatedDate",
                table: "staff",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "DOB",
                table: "staff",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Email",
                table: "staff",
                maxLength: 45,
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ImageID",
                table: "staff",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "LastUpdate",
                table: "staff",
                nullable: true);

            // No maxLength is given, so the column takes the provider's default mapping for an
            // unbounded string; the same holds for SalaryType.
            migrationBuilder.AddColumn<string>(
                name: "Note",
                table: "staff",
                nullable: true);

            // A non-nullable column added to a table that already has rows needs a value for those
            // rows, so every existing staff row gets false.
            migrationBuilder.AddColumn<bool>(
                name: "OnlineStatus",
                table: "staff",
                nullable: false,
                defaultValue: false);

            // Non-nullable for the same reason as OnlineStatus; existing rows read 0.0.
            migrationBuilder.AddColumn<double>(
                name: "OtRate",
                table: "staff",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<string>(
                name: "Phone",
                table: "staff",
                maxLength: 45,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PostalCode",
                table: "staff",
                maxLength: 45,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ReferBy",
                table: "staff",
                maxLength: 100,
                nullable: true);

            // Capped at 32 characters, tighter than the 45 used for the other short text fields.
            migrationBuilder.AddColumn<string>(
                name: "SSN",
                table: "staff",
                maxLength: 32,
                nullable: true);

            // Existing rows get 0m as their salary, which cannot be told apart from a real zero.
            migrationBuilder.AddColumn<decimal>(
                name: "Salary",
                table: "staff",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<string>(
                name: "SalaryType",
                table: "staff",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "State",
                table: "staff",
                maxLength: 45,
                nullable: true);

            // Street allows 200 characters, the longest limit among the restored columns.
            migrationBuilder.AddColumn<string>(
                name: "Street",
                table: "staff",
                maxLength: 200,
                nullable: true);
        }
    }
}
