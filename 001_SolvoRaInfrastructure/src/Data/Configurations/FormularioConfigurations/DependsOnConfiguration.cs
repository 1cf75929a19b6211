/*
 * Maps the DependsOn entity to the DEPENDS_ON table; only the table name is set here, the rest
 * comes from the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class DependsOnConfiguration : EntityBaseConfiguration<DependsOn>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<DependsOn> builder)
    {
        builder.ToTable("DEPENDS_ON");
    }
}
