using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260624115102_AlterStoredProcedures")]
    public partial class AlterStoredProcedures : Migration
    {
    }
}
