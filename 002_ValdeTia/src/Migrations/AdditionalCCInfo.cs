using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(Models.SolmerenDbContext))]
    [Migration("20210802224255_AdditionalCCInfo")]
    public partial class AdditionalCCInfo : Migration
    {
    }
}
