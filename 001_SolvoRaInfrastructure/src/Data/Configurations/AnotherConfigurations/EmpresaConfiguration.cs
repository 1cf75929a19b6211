/*
 * Supplies the EF Core mapping for Empresa through the ConfigureOtherProperties override of
 * EntityBaseConfiguration. It sets the table, the indexes, the primary key, the column names and
 * lengths, and three many-to-one relationships. The index, key and foreign key names are given
 * explicitly, so they replace the names EF Core conventions would otherwise produce. Each
 * relationship pairs a foreign key column with its navigation property and with the inverse
 * Empresas collection on the related entity.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class EmpresaConfiguration : EntityBaseConfiguration<Empresa>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Empresa> builder)
    {
        builder.ToTable("EMPRESA");

        // HasIndex creates a non-unique index by default, so the database allows duplicate
        // CodEmpresa values; uniqueness is enforced only on RowId.
        builder.HasIndex(x => x.CodEmpresa).HasDatabaseName("IX_COD_EMPRESA");

        builder.HasIndex(x => x.CodMunicipio).HasDatabaseName("IX_COD_MUNICIPIO");

        builder.HasIndex(x => x.CodUf).HasDatabaseName("IX_COD_UF");

        builder.HasIndex(x => x.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.EMPRESA");

        // Neither the database nor EF Core generates RowId; the caller must assign it before the
        // entity is added.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodEmpresa).HasColumnName("COD_EMPRESA");
        // Fifty characters exceed the 18 of a formatted CNPJ such as 00.000.000/0000-00.
        builder.Property(x => x.NumCnpj).HasMaxLength(50).HasColumnName("NUM_CNPJ");
        builder.Property(x => x.DscNomeFantasia).HasMaxLength(255).HasColumnName("DSC_NOME_FANTASIA");
        builder.Property(x => x.DscRazaoSocial).HasMaxLength(255).HasColumnName("DSC_RAZAO_SOCIAL");
        builder.Property(x => x.CodCnae).HasColumnName("COD_CNAE");
        builder.Property(x => x.DscNaturezaJuridica).HasMaxLength(255).HasColumnName("DSC_NATUREZA_JURIDICA");
        builder.Property(x => x.DscSite).HasMaxLength(255).HasColumnName("DSC_SITE");
        // Nine characters hold a CEP in its formatted 00000-000 form.
        builder.Property(x => x.NumCep).HasMaxLength(9).HasColumnName("NUM_CEP");
        // Eighteen characters allow a formatted number such as +55 (11) 1234-5678.
        builder.Property(x => x.NumTelefoneEmpresa).HasMaxLength(18).HasColumnName("NUM_TELEFONE_EMPRESA");
        builder.Property(x => x.DscEndereco).HasMaxLength(255).HasColumnName("DSC_ENDERECO");
        builder.Property(x => x.Numero).HasColumnName("NUMERO");
        builder.Property(x => x.DscComplemento).HasMaxLength(255).HasColumnName("DSC_COMPLEMENTO");
        builder.Property(x => x.DscBairro).HasMaxLength(255).HasColumnName("DSC_BAIRRO");
        builder.Property(x => x.CodUf).HasColumnName("COD_UF");
        builder.Property(x => x.CodMunicipio).HasColumnName("COD_MUNICIPIO");
        builder.Property(x => x.DscEmail).HasMaxLength(255).HasColumnName("DSC_EMAIL");
        builder.Property(x => x.FlgEmpresa).HasColumnName("FLG_EMPRESA");
        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");

        builder.HasOne(d => d.CodMunicipioNavigation).WithMany(p => p.Empresas)
            .HasForeignKey(x => x.CodMunicipio).HasConstraintName("FK_dbo.EMPRESA_dbo.MUNICIPIO_COD_MUNICIPIO");

        builder.HasOne(d => d.CodUfNavigation).WithMany(p => p.Empresas).HasForeignKey(x => x.CodUf)
            .HasConstraintName("FK_dbo.EMPRESA_dbo.UNIDADE_FEDERACAO_COD_UF");

        builder.HasOne(d => d.CodUsuarioNavigation).WithMany(p => p.Empresas).HasForeignKey(x => x.CodUsuario)
            .HasConstraintName("FK_dbo.EMPRESA_dbo.USUARIO_COD_USUARIO");
    }
}
