/*
 * Completes the mapping of VisitaCalendario to the VISITA_CALENDARIO table once the base columns
 * are set. It adds two indexes, the entity's own column names, a named primary key and the link to
 * its property record.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations
{
    internal class VisitaCalendarioConfiguration : EntityBaseConfiguration<VisitaCalendario>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<VisitaCalendario> builder)
        {
            builder.ToTable("VISITA_CALENDARIO");
            builder.HasIndex(e => e.CodPropriedade)
                .HasDatabaseName("IX_COD_PROPRIEDADE");

            // Id must stay unique across rows even though RowId is the key, so inserting a
            // repeated Id fails in the database.
            builder.HasIndex(e => e.Id)
                .HasDatabaseName("IX_ID")
                .IsUnique();

            builder.Property(e => e.Id)
                .HasColumnName("ID");

            builder.Property(e => e.Title)
                .HasColumnName("TITLE");

            builder.Property(e => e.NomeProdutor)
                .HasColumnName("NOME_PRODUTOR");

            builder.Property(e => e.NumTelefone)
                .HasColumnName("NUM_TELEFONE");

            builder.Property(e => e.CodPropriedade)
                .HasColumnName("COD_PROPRIEDADE");

            builder.Property(e => e.Start)
                .HasColumnType("datetime")
                .HasColumnName("START");

            // Redeclares the RowId key that the base class already set, only to give the
            // constraint its database name.
            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.VISITA_CALENDARIO");

            // The database never generates RowId, so the caller must assign it before saving.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            // Each visit points to one property through CodPropriedade, and that property lists
            // its visits in VisitaCalendarios.
            builder.HasOne(d => d.CodPropriedadeNavigation)
                .WithMany(p => p.VisitaCalendarios)
                .HasForeignKey(x => x.CodPropriedade)
                .HasConstraintName("FK_dbo.VISITA_CALENDARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        }
    }
}
