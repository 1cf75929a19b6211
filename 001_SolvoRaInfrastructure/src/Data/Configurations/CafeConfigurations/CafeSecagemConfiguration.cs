/*
 * Maps CafeSecagem to the CAFE_SECAGEM table, renaming its code and description columns and
 * marking RowId as assigned by the application rather than generated by the database.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CafeConfigurations
{
    internal class CafeSecagemConfiguration : EntityBaseConfiguration<CafeSecagem>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CafeSecagem> builder)
        {
            builder.ToTable("CAFE_SECAGEM");

			// Inserts carry the RowId set in code, and EF Core does not wait for a
			// database-generated value.
			builder.Property(e => e.RowId)
				.ValueGeneratedNever();

			builder.Property(x => x.CodCafeSecagem)
                .HasColumnName("COD_SECAGEM");

            builder.Property(x=>x.DscCafeSecagem)
                .HasColumnName("DSC_SECAGEM");
		}
	}
}
