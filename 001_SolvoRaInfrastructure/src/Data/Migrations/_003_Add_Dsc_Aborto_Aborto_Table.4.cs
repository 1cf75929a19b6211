#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolvoRa.Infrastructure.Data.Migrations;
[global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::SolvoRa.Infrastructure.Data.Contexts.SolvoRaDbContext))]
[global::Microsoft.EntityFrameworkCore.Migrations.Migration("20251111113639_003_Add_Dsc_Aborto_Aborto_Table")]
public partial class _003_Add_Dsc_Aborto_Aborto_Table : global::Microsoft.EntityFrameworkCore.Migrations.Migration
{
}
