/*
 * Maps the Animal entity onto the ANIMAL table for Entity Framework Core. It indexes eight code
 * columns, makes RowId the primary key, assigns explicit column names and decimal precision, and
 * declares eight many-to-one relationships. Each relationship uses one of those indexed columns as
 * its foreign key and is paired with an Animals collection on the related entity.
 */
using Microsoft.EntityFrameworkCore;
#pragma warning disable CS8625
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class AnimalConfiguration : EntityBaseConfiguration<Animal>
{
    /// <summary>
    /// Everything here runs against the same builder and only adds to the model, so the order of
    /// the calls does not change the result.
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<Animal> builder)
    {
        builder.ToTable("ANIMAL");

        // Explicit names keep these indexes as IX_<column> rather than EF Core's default
        // IX_<table>_<column> pattern. Each indexed column is also a foreign key declared below.
        builder.HasIndex(x => x.CodCategoriaAnimal).HasDatabaseName("IX_COD_CATEGORIA_ANIMAL");

        builder.HasIndex(x => x.CodEspecie).HasDatabaseName("IX_COD_ESPECIE");

        builder.HasIndex(x => x.CodLoteProducao).HasDatabaseName("IX_COD_LOTE_PRODUCAO");

        builder.HasIndex(x => x.CodParto).HasDatabaseName("IX_COD_PARTO");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasIndex(x => x.CodRaca).HasDatabaseName("IX_COD_RACA");

        builder.HasIndex(x => x.CodSituacaoCobertura).HasDatabaseName("IX_COD_SITUACAO_COBERTURA");

        builder.HasIndex(x => x.CodTipoUso).HasDatabaseName("IX_COD_TIPO_USO");

        // The key is RowId, not CodAnimal, so two rows sharing a CodAnimal value are still
        // distinct entities.
        builder.HasKey(x => x.RowId).HasName("PK_dbo.ANIMAL");
        // EF Core will not expect the database to produce RowId. Callers must assign it before
        // inserting. Otherwise the type's default value is sent, and a second such insert collides
        // on the primary key.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");
        builder.Property(x => x.CodCategoriaAnimal).HasColumnName("COD_CATEGORIA_ANIMAL");
        builder.Property(x => x.CodEspecie).HasColumnName("COD_ESPECIE");
        builder.Property(x => x.CodLoteProducao).HasColumnName("COD_LOTE_PRODUCAO");
        builder.Property(x => x.CodParto).HasColumnName("COD_PARTO");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(x => x.CodRaca).HasColumnName("COD_RACA");
        builder.Property(x => x.CodSituacaoCobertura).HasColumnName("COD_SITUACAO_COBERTURA");
        builder.Property(x => x.CodTipoUso).HasColumnName("COD_TIPO_USO");
        builder.Property(x => x.DatAquisicao).HasColumnName("DAT_AQUISICAO");
        builder.Property(x => x.DatMorte).HasColumnName("DAT_MORTE");
        builder.Property(x => x.DatNascimento).HasColumnName("DAT_NASCIMENTO");
        builder.Property(x => x.DatUltimoParto).HasColumnName("DAT_ULTIMO_PARTO");
        builder.Property(x => x.DatVenda).HasColumnName("DAT_VENDA");
        builder.Property(x => x.DscIdentificacao).HasColumnName("DSC_IDENTIFICACAO");
        builder.Property(x => x.FlgAnimalAbate).HasColumnName("FLG_ANIMAL_ABATE");
        builder.Property(x => x.FlgAnimalMorto).HasColumnName("FLG_ANIMAL_MORTO");
        builder.Property(x => x.FlgAnimalValorGenetico).HasColumnName("FLG_ANIMAL_VALOR_GENETICO");
        builder.Property(x => x.FlgAnimalVendido).HasColumnName("FLG_ANIMAL_VENDIDO");
        builder.Property(x => x.FlgNatimorto).HasColumnName("FLG_NATIMORTO");
        // The schema limits this column to a single character.
        builder.Property(x => x.FlgSexo)
            .HasMaxLength(1)
            .HasColumnName("FLG_SEXO");
        builder.Property(x => x.NmAnimal).HasColumnName("NM_ANIMAL");
        builder.Property(x => x.NuVidaUtil).HasColumnName("NU_VIDA_UTIL");
        // With decimal(18, 2), amounts keep at most two fractional digits and sixteen integer
        // digits. For example, 1234.567 cannot be stored exactly.
        builder.Property(x => x.VlrAnimal)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_ANIMAL");
        builder.Property(x => x.VlrPesoNascimento)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_PESO_NASCIMENTO");

        // Each relationship below reuses a column indexed above as its foreign key. The constraint
        // names follow the dbo-qualified pattern used by the primary key name. Because no delete
        // behaviour is set, EF Core's default for the key's nullability applies.
        builder.HasOne(d => d.CodCategoriaAnimalNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodCategoriaAnimal)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.CATEGORIA_ANIMAL_COD_CATEGORIA_ANIMAL");

        builder.HasOne(d => d.CodEspecieNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodEspecie)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.ESPECIE_COD_ESPECIE");

        builder.HasOne(d => d.CodLoteProducaoNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodLoteProducao)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.LOTE_PRODUCAO_COD_LOTE_PRODUCAO");

        builder.HasOne(d => d.CodPartoNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodParto)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.PARTO_COD_PARTO");

        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.PROPRIEDADE_COD_PROPRIEDADE");

        builder.HasOne(d => d.CodRacaNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodRaca)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.RACA_COD_RACA");

        builder.HasOne(d => d.CodSituacaoCoberturaNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodSituacaoCobertura)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.SITUACAO_COBERTURA_COD_SITUACAO_COBERTURA");

        // This is the last of the eight relationships. Each related entity type must expose an
        // Animals collection for WithMany to bind to.
        builder.HasOne(d => d.CodTipoUsoNavigation).WithMany(p => p.Animals)
            .HasForeignKey(x => x.CodTipoUso)
            .HasConstraintName("FK_dbo.ANIMAL_dbo.TIPO_USO_COD_TIPO_USO");
    }
}
