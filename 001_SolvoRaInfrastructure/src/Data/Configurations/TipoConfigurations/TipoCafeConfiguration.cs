/*
 * Maps TipoCafe to the TIPO_CAFE table, with named code and name columns and a RowId primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations
{
    internal class TipoCafeConfiguration : EntityBaseConfiguration<TipoCafe>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<TipoCafe> builder)
        {
            builder.ToTable("TIPO_CAFE");

            builder.Property(x => x.CodTipoCafe)
                  .HasColumnName("COD_TIPO_CAFE");

            builder.Property(x => x.DescNome)
                   .HasColumnName("DESC_NOME");

            // The key is RowId, not CodTipoCafe, and nothing here makes the code unique.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_CAFE");

            // The caller must set RowId, since EF Core won't generate it.
            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
