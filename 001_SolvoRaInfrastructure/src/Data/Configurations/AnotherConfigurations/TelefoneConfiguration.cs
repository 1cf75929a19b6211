/*
 * Maps the Telefone entity onto the TELEFONE table, setting its key, column names and a
 * length-limited number column. It links each phone to a phone type and to a user through two
 * foreign keys, and each of those keys has its own index.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class TelefoneConfiguration : EntityBaseConfiguration<Telefone>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Telefone> builder)
    {
        builder.ToTable("TELEFONE");

        // This index is unique, so the database rejects a second row with the same CodTelefone
        // even though the primary key is RowId.
        builder.HasIndex(e => e.CodTelefone).HasDatabaseName("IX_COD_TELEFONE").IsUnique();

        builder.HasIndex(e => e.CodTipoTelefone).HasDatabaseName("IX_COD_TIPO_TELEFONE");

        builder.HasIndex(e => e.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TELEFONE");

        // The application must supply RowId, because nothing generates it.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodTelefone)
            .HasColumnName("COD_TELEFONE");
        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");
        // The number holds at most 15 characters and is stored as non-Unicode text, which is
        // varchar on SQL Server.
        builder.Property(x => x.DscTelefone).HasMaxLength(15).IsUnicode(false).HasColumnName("DSC_TELEFONE");
        builder.Property(x => x.CodTipoTelefone).HasColumnName("COD_TIPO_TELEFONE");

        builder.HasOne(d => d.CodTipoTelefoneNavigation).WithMany(p => p.Telefones)
            .HasForeignKey(d => d.CodTipoTelefone)
            .HasConstraintName("FK_dbo.TELEFONE_dbo.TIPO_TELEFONE_COD_TIPO_TELEFONE");

        builder.HasOne(d => d.CodUsuarioNavigation).WithMany(p => p.Telefones)
            .HasForeignKey(d => d.CodUsuario)
            .HasConstraintName("FK_dbo.TELEFONE_dbo.USUARIO_COD_USUARIO");
    }
}
