/*
 * Entity Framework Core calls Configure while building the model, placing Guid-keyed role claims
 * in IDENTITY_ROLE_CLAIM with Id as key.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IdentityConfigurations;

// Mapeia a tabela de Claims dos cargos do Identity
internal class IdentityRoleClaimConfiguration : IEntityTypeConfiguration<IdentityRoleClaim<Guid>>
{
    public void Configure(EntityTypeBuilder<IdentityRoleClaim<Guid>> builder)
    {
        builder.ToTable("IDENTITY_ROLE_CLAIM");

        builder.HasKey(rc => rc.Id);

        // Both claim columns are capped at 255 characters, so longer claim types or values exceed
        // the column width.
        builder.Property(u => u.ClaimType).HasMaxLength(255);
        builder.Property(u => u.ClaimValue).HasMaxLength(255);
    }
}
