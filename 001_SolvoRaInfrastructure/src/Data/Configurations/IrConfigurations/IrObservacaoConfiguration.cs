/*
 * Maps IrObservacao onto IR_OBSERVACAO, with note text up to 255 characters and an observation
 * date and a read date stored as datetime. The key is RowId. Two many-to-one relations link each
 * note to an IR column row and to a user, and each foreign-key column gets its own index.
 */
using SolvoRa.Domain.Entities._Ir;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IrConfigurations;

internal class IrObservacaoConfiguration : EntityBaseConfiguration<IrObservacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IrObservacao> builder)
    {
        builder.ToTable("IR_OBSERVACAO");

        builder.HasIndex(x => x.CodIrColuna).HasDatabaseName("IX_COD_IR_COLUNA");

        builder.HasIndex(x => x.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

        builder.Property(x => x.CodIrObservacao).HasColumnName("COD_IR_OBSERVACAO");
        
        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");

        builder.Property(x => x.CodIrColuna).HasColumnName("COD_IR_COLUNA");

        builder.Property(x => x.DscObservacao).HasMaxLength(255).HasColumnName("DSC_OBSERVACAO");

        // HasColumnType pins the store type to datetime instead of the provider's default mapping
        // for DateTime.
        builder.Property(x => x.DatObservacao).HasColumnType("datetime").HasColumnName("DAT_OBSERVACAO");

        builder.Property(x => x.DatLeitura).HasColumnType("datetime").HasColumnName("DAT_LEITURA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.IR_OBSERVACAO");

        // The database never generates RowId, so callers must supply it before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodIrColunaNavigation)
            .WithMany(p => p.IrObservacaos)
            .HasConstraintName("FK_dbo.IR_OBSERVACAO_dbo.IR_COLUNA_COD_IR_COLUNA")
            .HasForeignKey(x => x.CodIrColuna);

        // The user side reaches these notes through its IrObservacaos collection, keyed by
        // CodUsuario.
        builder.HasOne(d => d.CodUsuarioNavigation)
            .WithMany(p => p.IrObservacaos)
            .HasConstraintName("FK_dbo.IR_OBSERVACAO_dbo.USUARIO_COD_USUARIO")
            .HasForeignKey(x => x.CodUsuario);
    }
}
