/*
 * Maps the strategy entity onto table FIP_ESTRATEGIA with EF Core's fluent API, giving explicit
 * names to columns, indexes, the key and constraints. Each row links to a classification and,
 * through CodEstrategiaPai, to another row of the same table as its parent, which forms a tree.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipEstrategiaConfiguration : EntityBaseConfiguration<FipEstrategia>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipEstrategia> builder)
    {
        builder.ToTable("FIP_ESTRATEGIA");

        builder.HasIndex(e => e.CodClassificacao).HasDatabaseName("IX_COD_CLASSIFICACAO");

        builder.HasIndex(e => e.CodEstrategiaPai).HasDatabaseName("IX_COD_ESTRATEGIA_PAI");

        builder.Property(x => x.CodFipEstrategia)
            .HasColumnName("COD_ESTRATEGIA");

        builder.Property(x => x.CodClassificacao).HasColumnName("COD_CLASSIFICACAO");

        builder.Property(x => x.CodEstrategiaPai).HasColumnName("COD_ESTRATEGIA_PAI");

        builder.Property(x => x.DscEstrategia)
            .HasColumnName("DSC_ESTRATEGIA")
            .IsUnicode(false);

        
          // RowId is the primary key; CodFipEstrategia is mapped only as an ordinary column.
          builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_ESTRATEGIA");

        // EF Core never generates RowId, so callers must assign it before inserting.
        builder.Property(e => e.RowId).ValueGeneratedNever();
                

        builder.HasOne(d => d.CodClassificacaoNavigation)
            .WithMany(p => p.FipEstrategia)
            .HasForeignKey(d => d.CodClassificacao)
            .HasConstraintName("FK_dbo.FIP_ESTRATEGIA_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO");

        // CodEstrategiaPai holds the parent row's primary key (RowId), since no HasPrincipalKey is
        // given, and InverseCodEstrategiaPaiNavigation collects a row's children.
        builder.HasOne(d => d.CodEstrategiaPaiNavigation)
            .WithMany(p => p.InverseCodEstrategiaPaiNavigation)
            .HasForeignKey(d => d.CodEstrategiaPai)
            .HasConstraintName("FK_dbo.FIP_ESTRATEGIA_dbo.FIP_ESTRATEGIA_COD_ESTRATEGIA_PAI");
    }
}
