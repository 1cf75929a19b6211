/*
 * Maps the Formulario entity to the FORMULARIO table, using its fully qualified type name; only
 * the table name is set here, the rest comes from the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class FormularioConfiguration : EntityBaseConfiguration<Domain.Entities.Formulario.Formulario>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Formulario.Formulario> builder)
    {
        builder.ToTable("FORMULARIO");
    }
}
