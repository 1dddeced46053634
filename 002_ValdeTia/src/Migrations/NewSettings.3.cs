using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace ValdeTia.Migrations
{
    public partial class NewSettings : Migration
    {
    }
}
