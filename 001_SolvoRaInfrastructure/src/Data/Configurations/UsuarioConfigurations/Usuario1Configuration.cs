/*
 * Supplies the table-specific part of the Usuario1 mapping through the ConfigureOtherProperties
 * override of EntityBaseConfiguration. It names the USUARIO1 table and its columns, limits the
 * length of short text fields, makes RowId the key and ties three codes to lookup entities. Each
 * of those three foreign key columns also gets its own named index, so the indexes and the
 * relationships at the end must be changed together.
 */
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.UsuarioConfigurations
{
    internal class Usuario1Configuration : EntityBaseConfiguration<Usuario1>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Usuario1> builder)
        {
            builder.ToTable("USUARIO1");

            // There is one index per foreign key column, each named explicitly rather than by EF
            // Core convention.
            builder.HasIndex(e => e.CodEstadoCivil).HasDatabaseName("IX_COD_ESTADO_CIVIL");

            builder.HasIndex(e => e.CodMunicipioNascimento).HasDatabaseName("IX_COD_MUNICIPIO_NASCIMENTO");

            builder.HasIndex(e => e.CodUfNascimento).HasDatabaseName("IX_COD_UF_NASCIMENTO");

            builder.Property(e => e.CodEstadoCivil)
                .HasColumnName("COD_ESTADO_CIVIL");
            builder.Property(e => e.DatExclusao)
                .HasColumnName("DAT_EXCLUSAO");
            builder.Property(e => e.CodUsuarioInclusao)
                .HasColumnName("COD_USUARIO_INCLUSAO");
            builder.Property(e => e.CodUsuarioAlteracao)
                .HasColumnName("COD_USUARIO_ALTERACAO");
            builder.Property(e => e.CodUsuarioExclusao)
                .HasColumnName("COD_USUARIO_EXCLUSAO");
            builder.Property(e => e.DscNomeMae)
                .HasColumnName("DSC_NOME_MAE");
            builder.Property(e => e.DscNomePai)
                .HasColumnName("DSC_NOME_PAI");
            builder.Property(e => e.CodUfNascimento)
                .HasColumnName("COD_UF_NASCIMENTO");
            builder.Property(e => e.CodMunicipioNascimento)
                .HasColumnName("COD_MUNICIPIO_NASCIMENTO");
            builder.Property(e => e.NumRg)
                .HasColumnName("NUM_RG");
            builder.Property(e => e.DscOrgaoEmissor)
                .HasColumnName("DSC_ORGAO_EMISSOR");
            builder.Property(e => e.DscToken)
                .HasColumnName("DSC_TOKEN");
            builder.Property(e => e.CodUsuario)
                .HasColumnName("COD_USUARIO");
            builder.Property(e => e.DatSincronizacao)
                .HasColumnName("DAT_SINCRONIZACAO");
            // These lengths limit what can be stored: a state abbreviation longer than 2
            // characters or a phone number longer than 18 will not fit its column.
            builder.Property(e => e.SiglaUf)
                .HasMaxLength(2)
                .HasColumnName("SIGLA_UF");
            builder.Property(e => e.FlgSexo)
                .HasMaxLength(1)
                .HasColumnName("FLG_SEXO");
            builder.Property(e => e.NumTelefone)
                .HasMaxLength(18)
                .HasColumnName("NUM_TELEFONE");
            builder.Property(e => e.NumCelular)
                .HasMaxLength(18)
                .HasColumnName("NUM_CELULAR");
            // This overrides the provider's default column type for this date property with
            // datetime.
            builder.Property(e => e.DatNascimento)
                .HasColumnType("datetime")
                .HasColumnName("DAT_NASCIMENTO");

            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.USUARIO1");

            // With ValueGeneratedNever, EF Core does not expect the database to create RowId, so
            // code must set it before adding a new Usuario1. Two new rows left unset would share
            // the same default key value.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            // Each navigation maps one code column to its lookup row, whose Usuario1s collection
            // lists the users that point at it. The constraint names are fixed strings rather than
            // generated ones.
            builder.HasOne(d => d.CodEstadoCivilNavigation)
                .WithMany(p => p.Usuario1s)
                .HasForeignKey(x => x.CodEstadoCivil)
                .HasConstraintName("FK_dbo.USUARIO1_dbo.ESTADO_CIVIL_COD_ESTADO_CIVIL");

            builder.HasOne(d => d.CodMunicipioNascimentoNavigation)
                .WithMany(p => p.Usuario1s)
                .HasForeignKey(x => x.CodMunicipioNascimento)
                .HasConstraintName("FK_dbo.USUARIO1_dbo.MUNICIPIO_COD_MUNICIPIO");

            builder.HasOne(d => d.CodUfNascimentoNavigation)
                .WithMany(p => p.Usuario1s)
                .HasForeignKey(x => x.CodUfNascimento)
                .HasConstraintName("FK_dbo.USUARIO1_dbo.UNIDADE_FEDERACAO_NUM_UF");
        }
    }
}
