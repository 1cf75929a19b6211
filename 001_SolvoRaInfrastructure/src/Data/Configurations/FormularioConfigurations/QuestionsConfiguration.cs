/*
 * Maps the Questions entity to the QUESTIONS table; only the table name is set here, the rest
 * comes from the base class and conventions.
 */
using SolvoRa.Domain.Entities.Formulario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FormularioConfigurations;

internal class QuestionsConfiguration : EntityBaseConfiguration<Questions>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Questions> builder)
    {
        builder.ToTable("QUESTIONS");
    }
}
