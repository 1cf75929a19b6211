/*
 * Maps the Formulario Data entity to the DATA table, setting only its name.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

/// <summary>
/// The type is qualified because a bare Data here resolves to the SolvoRa.Infrastructure.Data
/// namespace.
/// </summary>
internal class DataConfiguration : EntityBaseConfiguration<Domain.Entities.Formulario.Data>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Formulario.Data> builder)
    {
        builder.ToTable("DATA");
    }
}
