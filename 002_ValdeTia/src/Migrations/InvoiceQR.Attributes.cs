using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace ValdeTia.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20220114232411_InvoiceQR")]
    public partial class InvoiceQR : Migration
    {
    }
}
