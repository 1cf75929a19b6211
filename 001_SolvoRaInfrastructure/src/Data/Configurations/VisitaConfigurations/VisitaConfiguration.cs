/*
 * Maps the Visita entity onto the VISITA table through the EF Core fluent API. It fixes the table,
 * index, column, key and constraint names, pins SQL types for dates, coordinates and amounts, and
 * limits the lengths of the short code columns. It then wires seven foreign keys from Visita to
 * their principal entities, each with its own inverse collection.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

/// <summary>
/// Supplies the Visita-specific mapping through the ConfigureOtherProperties override of its
/// generic base.
/// </summary>
internal class VisitaConfiguration : EntityBaseConfiguration<Visita>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Visita> builder)
    {
        builder.ToTable("VISITA");

        // Each index covers one column and sets an explicit database name. None calls IsUnique, so
        // duplicate codes are allowed.
        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(x => x.CodProdutor).HasDatabaseName("IX_COD_PRODUTOR");

        builder.HasIndex(x => x.CodProjeto).HasDatabaseName("IX_COD_PROJETO");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasIndex(x => x.CodSituacaoRelVisita).HasDatabaseName("IX_COD_SITUACAO_REL_VISITA");

        builder.HasIndex(x => x.CodSituacaoVisita).HasDatabaseName("IX_COD_SITUACAO_VISITA");

        builder.HasIndex(x => x.CodTecnico).HasDatabaseName("IX_COD_TECNICO");

        // CodVisita is indexed but is not the key. RowId is the key, and nothing here makes
        // CodVisita unique.
        builder.HasIndex(x => x.CodVisita).HasDatabaseName("IX_COD_VISITA");

        // Column names are given explicitly, so renaming a property does not rename its column.
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.NumMesReferencia).HasColumnName("NUM_MES_REFERENCIA");
        builder.Property(x => x.NumAnoReferencia).HasColumnName("NUM_ANO_REFERENCIA");
        // These date columns are pinned to datetime. DatReferencia has no type set, so it takes
        // the provider's default date type.
        builder.Property(x => x.DatVisita).HasColumnType("datetime").HasColumnName("DAT_VISITA");
        builder.Property(x => x.DatTerminoVisita).HasColumnType("datetime").HasColumnName("DAT_TERMINO_VISITA");
        builder.Property(x => x.DatFinalizacaoVisita).HasColumnType("datetime").HasColumnName("DAT_FINALIZACAO_VISITA");
        builder.Property(x => x.DatCheckin).HasColumnType("datetime").HasColumnName("DAT_CHECKIN");
        builder.Property(x => x.DatCheckout).HasColumnType("datetime").HasColumnName("DAT_CHECKOUT");
        builder.Property(x => x.FlgAnaliseConsistencia).HasColumnName("FLG_ANALISE_CONSISTENCIA");
        builder.Property(x => x.FlgAnaliseVisitas).HasColumnName("FLG_ANALISE_VISITAS");
        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(x => x.CodProjeto).HasColumnName("COD_PROJETO");
        builder.Property(x => x.CodTecnico).HasColumnName("COD_TECNICO");
        builder.Property(x => x.CodProdutor).HasColumnName("COD_PRODUTOR");
        builder.Property(x => x.FlgImportado).HasColumnName("FLG_IMPORTADO");
        builder.Property(x => x.DatReferencia).HasColumnName("DAT_REFERENCIA");
        builder.Property(x => x.FlgResgate).HasColumnName("FLG_RESGATE");
        builder.Property(x => x.CodSituacaoRelVisita).HasColumnName("COD_SITUACAO_REL_VISITA");
        builder.Property(x => x.CodSituacaoVisita).HasColumnName("COD_SITUACAO_VISITA");
        builder.Property(x => x.DscTecnica).HasColumnName("DSC_TECNICA");
        builder.Property(x => x.DscGerencial).HasColumnName("DSC_GERENCIAL");
        builder.Property(x => x.DscObservacao).HasColumnName("DSC_OBSERVACAO");
        builder.Property(x => x.NuOrdemVisita).HasColumnName("NU_ORDEM_VISITA");
        builder.Property(x => x.FlgOrigem).HasColumnName("FLG_ORIGEM");
        builder.Property(x => x.FlgColetaDados).HasColumnName("FLG_COLETA_DADOS");
        builder.Property(x => x.FlgRetorno).HasColumnName("FLG_RETORNO");
        builder.Property(x => x.FlgPrimeiraVisita).HasColumnName("FLG_PRIMEIRA_VISITA");
        // decimal(16, 10) keeps ten fractional digits and six integer digits. A coordinate such as
        // -47.8822220000 fits, and the six integer digits cover ±180.
        builder.Property(x => x.NuLatCheckin).HasColumnType("decimal(16, 10)").HasColumnName("NU_LAT_CHECKIN");
        builder.Property(x => x.NuLngCheckin).HasColumnType("decimal(16, 10)").HasColumnName("NU_LNG_CHECKIN");
        builder.Property(x => x.NuLatCheckout).HasColumnType("decimal(16, 10)").HasColumnName("NU_LAT_CHECKOUT");
        builder.Property(x => x.NuLngCheckout).HasColumnType("decimal(16, 10)").HasColumnName("NU_LNG_CHECKOUT");
        // decimal(18, 2) keeps two decimal places, so a value such as 3.456 cannot be stored
        // exactly.
        builder.Property(x => x.NumHorasConsultoria).HasColumnType("decimal(18, 2)").HasColumnName("NUM_HORAS_CONSULTORIA");
        builder.Property(x => x.NumKm).HasColumnType("decimal(18, 2)").HasColumnName("NUM_KM");
        // Length 20 with IsUnicode(false) maps to a non-Unicode string column, so longer values
        // fail at the database.
        builder.Property(x => x.CoVisitaRezolve)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CO_VISITA_REZOLVE");
        builder.Property(x => x.CoStatusAprovacaoRezolve)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("CO_STATUS_APROVACAO_REZOLVE");
        // Turno is limited to one character but stays Unicode, unlike the two codes above.
        builder.Property(x => x.Turno)
            .HasMaxLength(1)
            .HasColumnName("TURNO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA");

        // EF never generates RowId. The caller must set a distinct value before insert, or the
        // primary key rejects the row.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // The FK-to-collection relationships that follow, apart from Propriedade below, keep EF's
        // default delete behaviour.
        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.Visita)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.VISITA_dbo.ATIVIDADE_COD_ATIVIDADE");

        // CodProdutor and CodTecnico point at the same principal type. Each has its own inverse
        // collection, so EF keeps the two relationships apart.
        builder.HasOne(d => d.CodProdutorNavigation).WithMany(p => p.VisitumCodProdutorNavigations)
            .HasForeignKey(x => x.CodProdutor)
            .HasConstraintName("FK_dbo.VISITA_dbo.USUARIO_COD_PRODUTOR");

        builder.HasOne(d => d.CodProjetoNavigation).WithMany(p => p.Visita)
            .HasForeignKey(x => x.CodProjeto)
            .HasConstraintName("FK_dbo.VISITA_dbo.PROJETO_COD_PROJETO");

        // ClientSetNull makes EF set CodPropriedade to null on tracked visits when their property
        // is deleted. The database constraint itself does not cascade.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.Visita)
            .HasForeignKey(x => x.CodPropriedade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.VISITA_dbo.PROPRIEDADE_COD_PROPRIEDADE");

        builder.HasOne(d => d.CodSituacaoRelVisitaNavigation).WithMany(p => p.Visita)
            .HasForeignKey(x => x.CodSituacaoRelVisita)
            .HasConstraintName("FK_dbo.VISITA_dbo.SITUACAO_REL_VISITA_COD_SITUACAO_REL_VISITA");

        builder.HasOne(d => d.CodSituacaoVisitaNavigation).WithMany(p => p.Visita)
            .HasForeignKey(x => x.CodSituacaoVisita)
            .HasConstraintName("FK_dbo.VISITA_dbo.SITUACAO_VISITA_COD_SITUACAO_VISITA");

        builder.HasOne(d => d.CodTecnicoNavigation).WithMany(p => p.VisitumCodTecnicoNavigations)
            .HasForeignKey(x => x.CodTecnico)
            .HasConstraintName("FK_dbo.VISITA_dbo.USUARIO_COD_TECNICO");
    }
}
