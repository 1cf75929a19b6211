/*
 * Maps the Endereco entity, named by its full namespace path, to the ENDERECO table. The mapping
 * sets a RowId key, indexes on the endereco and user codes, bounded string lengths and a single
 * relationship to the user.
 */
using SolvoRa.Domain.Entities.Endereco;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class EnderecoConfiguration : EntityBaseConfiguration<Domain.Entities.Endereco.Endereco>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Endereco.Endereco> builder)
    {
        builder.ToTable("ENDERECO");

        builder.HasIndex(x => x.CodEndereco).HasDatabaseName("IX_COD_ENDERECO");

        builder.HasIndex(x => x.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ENDERECO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodEndereco).HasColumnName("COD_ENDERECO");
        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");
        // CodUf and CodMunicipio are plain columns in this mapping, with no index or relationship,
        // unlike in EmpresaConfiguration.
        builder.Property(x => x.CodUf).HasColumnName("COD_UF");
        builder.Property(x => x.CodMunicipio).HasColumnName("COD_MUNICIPIO");
        builder.Property(x => x.NumCep).HasMaxLength(9).HasColumnName("NUM_CEP");
        // These lengths differ from Empresa's; for example, DSC_BAIRRO holds 60 characters here
        // but 255 there, so copying a value from one to the other can exceed the limit.
        builder.Property(x => x.DscBairro).HasMaxLength(60).HasColumnName("DSC_BAIRRO");
        builder.Property(x => x.DscLogradouro).HasMaxLength(255).HasColumnName("DSC_LOGRADOURO");
        builder.Property(x => x.DscNumero).HasMaxLength(20).HasColumnName("DSC_NUMERO");
        builder.Property(x => x.DscComplemento).HasMaxLength(120).HasColumnName("DSC_COMPLEMENTO");

        builder.HasOne(d => d.CodUsuarioNavigation).WithMany(p => p.Enderecos).HasForeignKey(x => x.CodUsuario)
            .HasConstraintName("FK_dbo.ENDERECO_dbo.USUARIO_COD_USUARIO");
    }
}
