/*
 * Maps the Atividade entity to the ATIVIDADE table with Entity Framework Core's fluent API,
 * overriding the ConfigureOtherProperties hook of EntityBaseConfiguration. It sets the table,
 * column and constraint names and adds one named index. It also declares RowId as a primary key
 * whose value the application supplies rather than the database.
 */
using SolvoRa.Domain.Entities.Atividade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AtividadeConfigurations
{
    internal class AtividadeConfiguration : EntityBaseConfiguration<Atividade>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Atividade> builder)
        {
            builder.ToTable("ATIVIDADE");

            // IsUnique is not called, so this index is non-unique and the mapping allows duplicate
            // CodAtividade values.
            builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_CD_ATIVIDADE");

            builder.Property(x => x.CodAtividade)
                    .HasColumnName("CD_ATIVIDADE");

			// IsUnicode(false) with a length of 100 gives a non-Unicode column of at most 100
			// characters, such as varchar(100) on SQL Server.
			builder.Property(x => x.NmAtividade)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NM_ATIVIDADE");

			builder.Property(x => x.StAtivo).HasColumnName("ST_ATIVO");

			builder.Property(x => x.CoAtividadeRezolve).HasColumnName("CO_ATIVIDADE_REZOLVE");

			builder.Property(x => x.FlgSafra).HasColumnName("FLG_SAFRA");

			builder.Property(x => x.FlgTipoAtividade)
                .HasMaxLength(1)
                .HasColumnName("FLG_TIPO_ATIVIDADE");

			builder.Property(x => x.FlgIndicadorIsa)
                .HasColumnName("FLG_INDICADOR_ISA");

			builder.Property(x => x.FlgAgroindustria)
                .HasColumnName("FLG_AGROINDUSTRIA");

            builder.HasKey(e => e.RowId)
				.HasName("PK_dbo.ATIVIDADE");

            // With ValueGeneratedNever, EF Core inserts the RowId set in code and does not expect
            // the database to generate one.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();
        }
    }
}
