/*
 * Maps the InputProp entity to the INPUT_PROP table; only the table name is set here, the rest
 * comes from the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class InputPropConfiguration : EntityBaseConfiguration<InputProp>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<InputProp> builder)
    {
        builder.ToTable("INPUT_PROP");
    }
}
