/*
 * Maps the UnidadeFederacao entity onto the UNIDADE_FEDERACAO table, keyed by RowId while CodUF is
 * kept unique.
 */
using SolvoRa.Domain.Entities.Endereco;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class UnidadeFederacaoConfiguration : EntityBaseConfiguration<UnidadeFederacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<UnidadeFederacao> builder)
    {
        builder.ToTable("UNIDADE_FEDERACAO");

        // CodUF is stored in the NUM_UF column, hence the index name. The unique index stops two
        // rows from sharing one code.
        builder.HasIndex(e => e.CodUF).HasDatabaseName("IX_NUM_UF").IsUnique();

        builder.HasKey(e => e.RowId).HasName("PK_dbo.UNIDADE_FEDERACAO");

        // RowId is assigned by the application and is never generated.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(e => e.CodUF).HasColumnName("NUM_UF");
        builder.Property(e => e.SiglaUf).HasColumnName("SIGLA_UF");
        builder.Property(e => e.Nome).HasColumnName("NOME");
        builder.Property(e => e.Regiao).HasColumnName("REGIAO");
    }
}
