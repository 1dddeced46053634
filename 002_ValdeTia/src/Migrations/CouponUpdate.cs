/*
 * Tightens the links from CouponTerormApply rows to their CouponInfo, CouponTerorm and VipClass
 * rows. Up drops the three foreign keys, makes VipClassId, CouponTerormId and CouponInfoId
 * required, and recreates the keys with cascading deletes. Down runs the same three phases in the
 * same order but restores nullable columns and Restrict keys. In both directions the keys are
 * dropped before the columns change and recreated only afterwards, so no constraint is attached to
 * a column while its definition is being altered.
 */
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations {
    [DbContext (typeof (SolmerenDbContext))]
    [Migration ("20191115222220_CouponUpdate")]
    public partial class CouponUpdate : Migration {
        /// <summary>
        /// Applies the migration; each AlterColumn passes oldNullable true to record that the
        /// column used to allow nulls.
        /// </summary>
        protected override void Up (MigrationBuilder migrationBuilder) {
            // Each dropped name must match an existing constraint on CouponTerormApply exactly, or
            // the drop fails.
            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_CouponInfo_CouponInfoId",
                table : "CouponTerormApply");

            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_CouponTerorm_CouponTerormId",
                table : "CouponTerormApply");

            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_VipClass_VipClassId",
                table : "CouponTerormApply");

            // After this step a row with no VipClassId can no longer be stored; the next two steps
            // apply the same rule to CouponTerormId and CouponInfoId.
            migrationBuilder.AlterColumn<long> (
                name : "VipClassId",
                table : "CouponTerormApply",
                nullable : false,
                oldClrType : typeof (long),
                oldNullable : true);

            migrationBuilder.AlterColumn<long> (
                name : "CouponTerormId",
                table : "CouponTerormApply",
                nullable : false,
                oldClrType : typeof (long),
                oldNullable : true);

            migrationBuilder.AlterColumn<long> (
                name : "CouponInfoId",
                table : "CouponTerormApply",
                nullable : false,
                oldClrType : typeof (long),
                oldNullable : true);

            // With Cascade, deleting a CouponInfo row also deletes every CouponTerormApply row
            // that points to it; the next two keys do the same for CouponTerorm and VipClass.
            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_CouponInfo_CouponInfoId",
                table : "CouponTerormApply",
                column : "CouponInfoId",
                principalTable : "CouponInfo",
                principalColumn : "Id",
                onDelete : ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_CouponTerorm_CouponTerormId",
                table : "CouponTerormApply",
                column : "CouponTerormId",
                principalTable : "CouponTerorm",
                principalColumn : "Id",
                onDelete : ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_VipClass_VipClassId",
                table : "CouponTerormApply",
                column : "VipClassId",
                principalTable : "VipClass",
                principalColumn : "Id",
                onDelete : ReferentialAction.Cascade);
        }

        /// <summary>
        /// Reverts Up; oldNullable is left out here because it defaults to false, which matches the
        /// required columns that Up left behind.
        /// </summary>
        protected override void Down (MigrationBuilder migrationBuilder) {
            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_CouponInfo_CouponInfoId",
                table : "CouponTerormApply");

            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_CouponTerorm_CouponTerormId",
                table : "CouponTerormApply");

            migrationBuilder.DropForeignKey (
                name : "FK_CouponTerormApply_VipClass_VipClassId",
                table : "CouponTerormApply");

            // The columns become optional again, so a CouponTerormApply row may once more leave
            // out any of the three references.
            migrationBuilder.AlterColumn<long> (
                name : "VipClassId",
                table : "CouponTerormApply",
                nullable : true,
                oldClrType : typeof (long));

            migrationBuilder.AlterColumn<long> (
                name : "CouponTerormId",
                table : "CouponTerormApply",
                nullable : true,
                oldClrType : typeof (long));

            migrationBuilder.AlterColumn<long> (
                name : "CouponInfoId",
                table : "CouponTerormApply",
                nullable : true,
                oldClrType : typeof (long));

            // Restrict blocks deleting a CouponInfo row while CouponTerormApply rows still point
            // to it, instead of removing those rows; the next two keys behave the same for
            // CouponTerorm and VipClass.
            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_CouponInfo_CouponInfoId",
                table : "CouponTerormApply",
                column : "CouponInfoId",
                principalTable : "CouponInfo",
                principalColumn : "Id",
                onDelete : ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_CouponTerorm_CouponTerormId",
                table : "CouponTerormApply",
                column : "CouponTerormId",
                principalTable : "CouponTerorm",
                principalColumn : "Id",
                onDelete : ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey (
                name : "FK_CouponTerormApply_VipClass_VipClassId",
                table : "CouponTerormApply",
                column : "VipClassId",
                principalTable : "VipClass",
                principalColumn : "Id",
                onDelete : ReferentialAction.Restrict);
        }
    }
}
