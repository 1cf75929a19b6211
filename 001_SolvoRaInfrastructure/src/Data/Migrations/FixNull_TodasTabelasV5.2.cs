using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Contexts;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations;

[DbContext(typeof(SolvoRaDbContext))]
[Migration("20260428184628_FixNull_TodasTabelasV5")]
public partial class FixNull_TodasTabelasV5 : Migration
{
}
