/*
 * Maps the Forms entity to the FORMS table; only the table name is set here, the rest comes from
 * the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class FormsConfiguration : EntityBaseConfiguration<Forms>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Forms> builder)
    {
        builder.ToTable("FORMS");
    }
}
