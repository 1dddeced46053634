using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations;

[DbContext(typeof(ValdeTia.Models.SolmerenDbContext))]
[Migration("20210730203557_RemovedPersonalInfo")]
public partial class RemovedPersonalInfo : Migration
{
    
}
