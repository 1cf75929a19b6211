/*
 * Maps the primary key, audit-date, audit-user and active-flag columns shared by every
 * EntityBase-derived entity to fixed column names. It then passes the same builder to the derived
 * configuration, which adds its own table, indexes and properties. The base mappings always run
 * first, so a derived class can refine them afterwards.
 */
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations
{
    internal abstract class EntityBaseConfiguration<Entity> : IEntityTypeConfiguration<Entity>
        where Entity : EntityBase
    {
        /// <summary>
        /// Configura outras propridades que estão na entidade filha, mas além das da Base
        /// </summary>
        public abstract void ConfigureOtherProperties(EntityTypeBuilder<Entity> builder);

        public void Configure(EntityTypeBuilder<Entity> builder)
        {
            // RowId becomes the primary key of every derived entity unless a derived class
            // redeclares the key later.
            builder.HasKey(e => e.RowId);
            builder
                .Property(x => x.RowId)
                .HasColumnName("ROWID");

            builder
                .Property(x => x.DatExclusao)
                .HasColumnName("DAT_EXCLUSAO");

            builder
                .Property(x => x.DatInclusao)
                .HasColumnName("DAT_INCLUSAO");

            builder
                .Property(x => x.DatAlteracao)
                .HasColumnName("DAT_ALTERACAO");

            builder
                .Property(x => x.DatSincronizacao)
                .HasColumnName("DAT_SINCRONIZACAO");

            builder
                .Property(x => x.CodUsuarioInclusao)
                .HasColumnName("COD_USUARIO_INCLUSAO");

            builder
                .Property(x => x.CodUsuarioAlteracao)
                .HasColumnName("COD_USUARIO_ALTERACAO");

            builder
                .Property(x => x.CodUsuarioExclusao)
                .HasColumnName("COD_USUARIO_EXCLUSAO");

            builder
                .Property(x => x.Ativo)
                .HasColumnName("ATIVO");

            // This call comes last so that the derived class's fluent calls are applied after the
            // base mappings above and take precedence over them.
            ConfigureOtherProperties(builder);
        }
    }
}
