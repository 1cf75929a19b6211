/*
 * Maps Rendimento to the RENDIMENTO table, storing VolColhido and SacasBeneficiadas as fixed
 * two-decimal numbers and linking each row through CodSafra and CodTalhao, each backed by an index
 * and a named foreign key constraint.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class RendimentoConfiguration : EntityBaseConfiguration<Rendimento>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Rendimento> builder)
    {
        builder.ToTable("RENDIMENTO");

        builder.HasIndex(x => x.CodSafra, "IX_COD_SAFRA");

        builder.HasIndex(x => x.CodTalhao, "IX_COD_TALHAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.RENDIMENTO");

        // RowId is supplied by the caller; EF Core generates no value for it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodRendimento).HasColumnName("COD_RENDIMENTO");

        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");

        builder.Property(x => x.Referencia).HasColumnName("REFERENCIA");

        // decimal(18, 2) keeps two digits after the point and up to 16 before it, so 1234.5 is
        // stored as 1234.50.
        builder.Property(x => x.VolColhido)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VOL_COLHIDO");

        builder.Property(x => x.SacasBeneficiadas)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("SACAS_BENEFICIADAS");

        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.Rendimentos)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.RENDIMENTO_dbo.SAFRA_COD_SAFRA");

        // Like the safra relationship above, this one names its constraint explicitly instead of
        // using EF Core's default name.
        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.Rendimentos)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.RENDIMENTO_dbo.TALHAO_COD_TALHAO");
    }
}
