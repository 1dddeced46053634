using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20201218210859_GiftCardPaymentUpdate")]
    public partial class GiftCardPaymentUpdate : Migration
    {
    }
}
