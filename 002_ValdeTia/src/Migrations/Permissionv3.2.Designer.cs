#pragma warning disable 1591

using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    public partial class Permissionv3 : Migration
    {

    }
}
