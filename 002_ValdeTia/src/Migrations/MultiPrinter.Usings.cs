using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ValdeTia.Models;

namespace ValdeTia.Migrations
{
    public partial class MultiPrinter : Migration
    {
    }
}
