/*
 * Entity Framework Core calls Configure while building the model to map Guid-keyed Identity roles
 * to IDENTITY_ROLE.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IdentityConfigurations;

// Mapeia a tabela de cargo do Identity (para usar com o UserManager)
internal class IdentityRoleConfiguration : IEntityTypeConfiguration<IdentityRole<Guid>>
{
    public void Configure(EntityTypeBuilder<IdentityRole<Guid>> builder)
    {
        builder.ToTable("IDENTITY_ROLE");

        builder.HasKey(r => r.Id);
        // The unique normalized name stops two roles from differing only by case.
        builder.HasIndex(r => r.NormalizedName).IsUnique();
        // The stamp joins each update's WHERE clause, so saving a stale role raises a concurrency
        // exception.
        builder.Property(r => r.ConcurrencyStamp).IsConcurrencyToken();
        builder.Property(u => u.Name).HasMaxLength(256);
        builder.Property(u => u.NormalizedName).HasMaxLength(256);
    }
}
