/*
 * Maps CmsVerificacaoDataquality to the CMS_VERIFICACAO_DATAQUALITY table and gives each
 * foreign-key column a named index and an explicit column name. The entity links many-to-one
 * through CodItem, CodPlanejamento, CodPropriedade, CodRegra and CodVisita to entities that each
 * expose a CmsVerificacaoDataqualities collection. It also links one-to-one through Row, whose
 * constraint name refers to CMS_MENSAGEM. RowId is the primary key, and the database never
 * generates its value.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CmsConfigurations
{
    internal class CmsVerificacaoDataqualityConfiguration : EntityBaseConfiguration<CmsVerificacaoDataquality>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CmsVerificacaoDataquality> builder)
        {
            builder.ToTable("CMS_VERIFICACAO_DATAQUALITY");

            // Each of these indexes is non-unique, and the explicit names replace the ones EF Core
            // would otherwise generate by convention.
            builder.HasIndex(x => x.CodItem).HasDatabaseName("IX_COD_ITEM");

            builder.HasIndex(x => x.CodPlanejamento).HasDatabaseName("IX_COD_PLANEJAMENTO");

            builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

            builder.HasIndex(x => x.CodRegra).HasDatabaseName("IX_COD_REGRA");

            builder.HasIndex(x => x.CodVisita).HasDatabaseName("IX_COD_VISITA");

            // RowId gets this separately named index in addition to the primary key declared
            // below.
            builder.HasIndex(x => x.RowId).HasDatabaseName("IX_ROWID");

            builder.Property(x => x.CodVerificacaoDataquality)
					.HasColumnName("COD_VERIFICACAO_DATAQUALITY");

			builder.Property(x => x.CodRegra)
					.HasColumnName("COD_REGRA");

			builder.Property(x => x.CodPropriedade)
					.HasColumnName("COD_PROPRIEDADE");

			builder.Property(x => x.CodVisita)
					.HasColumnName("COD_VISITA");

			builder.Property(x => x.CodPlanejamento)
					.HasColumnName("COD_PLANEJAMENTO");

			builder.Property(x => x.CodItem)
					.HasColumnName("COD_ITEM");

			builder.HasKey(e => e.RowId)
					.HasName("PK_dbo.CMS_VERIFICACAO_DATAQUALITY");

            builder.Property(e => e.RowId)
                    .ValueGeneratedNever();

            // This relationship and the four after it keep EF Core's default delete behavior,
            // which depends on whether each foreign-key property is nullable. Only the Row
            // relationship overrides it.
            builder.HasOne(d => d.CodItemNavigation)
                    .WithMany(p => p.CmsVerificacaoDataqualities)
                    .HasForeignKey(x => x.CodItem)
                    .HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.ITEM_COD_ITEM");

            builder.HasOne(d => d.CodPlanejamentoNavigation)
                    .WithMany(p => p.CmsVerificacaoDataqualities)
                    .HasForeignKey(x => x.CodPlanejamento)
                    .HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.PLANEJAMENTO_COD_PLANEJAMENTO");

            builder.HasOne(d => d.CodPropriedadeNavigation)
                    .WithMany(p => p.CmsVerificacaoDataqualities)
                    .HasForeignKey(x => x.CodPropriedade)
                    .HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.PROPRIEDADE_COD_PROPRIEDADE");

			builder.HasOne(d => d.CodRegraNavigation)
                    .WithMany(p => p.CmsVerificacaoDataqualities)
                    .HasForeignKey(x => x.CodRegra)
					.HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.DQ_REGRA_COD_REGRA");

			builder.HasOne(d => d.CodVisitaNavigation)
                    .WithMany(p => p.CmsVerificacaoDataqualities)
                    .HasForeignKey(x => x.CodVisita)
                    .HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.VISITA_COD_VISITA");

			// No HasForeignKey is given here, so EF Core decides by convention which side holds
			// the key for this one-to-one link. ClientSetNull means that deleting the principal
			// side does not cascade in the database. Instead, EF Core sets the key to null on
			// tracked dependents.
			builder.HasOne(d => d.Row)
                    .WithOne(p => p.CmsVerificacaoDataquality)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.CMS_MENSAGEM_ROWID");
		}
    }
}
