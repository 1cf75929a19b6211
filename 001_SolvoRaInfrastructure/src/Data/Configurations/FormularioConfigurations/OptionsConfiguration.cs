/*
 * Maps the Options entity to the OPTIONS table; only the table name is set here, the rest comes
 * from the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class OptionsConfiguration : EntityBaseConfiguration<Options>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Options> builder)
    {
        builder.ToTable("OPTIONS");
    }
}
