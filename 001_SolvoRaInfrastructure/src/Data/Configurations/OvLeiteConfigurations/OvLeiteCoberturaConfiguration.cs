/*
 * Maps the OvLeiteCobertura entity onto the OV_LEITE_COBERTURA table through the
 * ConfigureOtherProperties override of the generic base configuration. A row links a male, a
 * female and a donor female, all from the animal table, plus a coverage situation. It also records
 * the coverage and diagnosis dates and an artificial-insemination flag. Each foreign-key column
 * gets its own named index, and the key is a RowId that the application assigns.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

/// <summary>
/// Configuração da classe OvLeiteCobertura
/// </summary>
internal class OvLeiteCoberturaConfiguration : EntityBaseConfiguration<OvLeiteCobertura>
{
    /// <summary>
    /// Método para configurar as propriedades da tabela
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteCobertura> builder)
    {
        builder.ToTable("OV_LEITE_COBERTURA");
        
        builder.Property(x => x.CodOvLeiteCobertura).HasColumnName("COD_OV_LEITE_COBERTURA");
        builder.Property(x => x.CodMacho).HasColumnName("COD_MACHO");
        builder.Property(x => x.CodFemea).HasColumnName("COD_FEMEA");
        builder.Property(x => x.CodFemeaDoadora).HasColumnName("COD_FEMEA_DOADORA");
        builder.Property(x => x.DatCobertura).HasColumnName("DAT_COBERTURA");
        builder.Property(x => x.FlgInseminacaoArtificial).HasColumnName("FLG_INSEMINACAO_ARTIFICIAL");
        builder.Property(x => x.CodOvLeiteSituacaoCobertura).HasColumnName("COD_OV_LEITE_SITUACAO_COBERTURA");
        builder.Property(x => x.DatDiagnosticoCobertura).HasColumnName("DAT_DIAGNOSTICO_COBERTURA");
        
        // ValueGeneratedNever means EF Core will not produce RowId, so callers must fill it before
        // inserting.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_COBERTURA");
        builder.Property(e => e.RowId).ValueGeneratedNever(); 

        builder.HasIndex(x => x.CodFemea).HasDatabaseName("IX_COD_FEMEA");
        builder.HasIndex(x => x.CodFemeaDoadora).HasDatabaseName("IX_COD_FEMEA_DOADORA");
        builder.HasIndex(x => x.CodMacho).HasDatabaseName("IX_COD_MACHO");
        builder.HasIndex(x => x.CodOvLeiteSituacaoCobertura).HasDatabaseName("IX_COD_OV_LEITE_SITUACAO_COBERTURA");
        
        // Three relationships point at the animal entity, so each names its own inverse
        // collection; without this, EF Core could not tell which foreign key a collection belongs
        // to. The female and male links use NoAction, so deleting an animal still referenced here
        // is not cascaded and the database refuses it.
        builder.HasOne(d => d.CodFemeaNavigation).WithMany(p => p.OvLeiteCoberturaCodFemeaNavigations)
            .HasForeignKey(x => x.CodFemea)
            .OnDelete(DeleteBehavior.NoAction)
            .HasConstraintName("FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_FEMEA");

        // The donor relationship sets no delete behaviour, which leaves it to EF Core's convention
        // for this foreign key.
        builder.HasOne(d => d.CodFemeaDoadoraNavigation).WithMany(p => p.OvLeiteCoberturaCodFemeaDoadoraNavigations)
            .HasForeignKey(x => x.CodFemeaDoadora)
            .HasConstraintName("FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_FEMEA_DOADORA");

        builder.HasOne(d => d.CodMachoNavigation).WithMany(p => p.OvLeiteCoberturaCodMachoNavigations)
            .HasForeignKey(x => x.CodMacho)
            .OnDelete(DeleteBehavior.NoAction)
            .HasConstraintName("FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_MACHO");

        // The situation is a separate lookup table whose coverages appear in its OvLeiteCoberturas
        // collection.
        builder.HasOne(d => d.CodOvLeiteSituacaoCoberturaNavigation).WithMany(p => p.OvLeiteCoberturas)
            .HasForeignKey(x => x.CodOvLeiteSituacaoCobertura)
            .HasConstraintName("FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_SITUACAO_COBERTURA_COD_OV_LEITE_SITUACAO_COBERTURA");
    }
}
