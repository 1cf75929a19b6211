/*
 * Maps Projeto to the PROJETO table with a named primary key on RowId, a non-unique index on
 * CodProjeto and explicit column names for the other properties.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ProjetoConfiguration : EntityBaseConfiguration<Projeto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Projeto> builder)
    {
        builder.ToTable("PROJETO");

        builder.HasIndex(x => x.CodProjeto, "IX_CD_PROJETO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.PROJETO");

        // ValueGeneratedNever means EF Core will not create key values, so RowId must be set
        // before a new Projeto is saved.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodProjeto).HasColumnName("CD_PROJETO");

        // IsUnicode(false) with length 255 gives a non-Unicode column, such as varchar(255) on SQL
        // Server.
        builder.Property(x => x.NmProjeto)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("NM_PROJETO");

        builder.Property(x => x.StAtivo).HasColumnName("ST_ATIVO");

        builder.Property(x => x.StAbcCerrado).HasColumnName("ST_ABC_CERRADO");

        builder.Property(x => x.CoProjetoRezolve).HasColumnName("CO_PROJETO_REZOLVE");

        builder.Property(x => x.DatInicioProjeto).HasColumnName("DAT_INICIO_PROJETO");

        builder.Property(x => x.DatPrevisaoFimProjeto).HasColumnName("DAT_PREVISAO_FIM_PROJETO");

        builder.Property(x => x.DatEncerramentoProjeto).HasColumnName("DAT_ENCERRAMENTO_PROJETO");

        builder.Property(x => x.DscProjeto).HasColumnType("text").HasColumnName("DSC_PROJETO");

        // CodAtividade is mapped only as a column, with no relationship configured here.
        builder.Property(x => x.CodAtividade).HasColumnName("CD_ATIVIDADE");
    }
}
