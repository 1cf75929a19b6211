using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class _003_Add_Dsc_Aborto_Aborto_Table : Migration
    {
    }
}
