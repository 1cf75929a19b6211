/*
 * Entity Framework Core calls Configure while building the model, placing Guid-keyed user claims
 * in IDENTITY_USER_CLAIM with Id as key.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IdentityConfigurations;

// Mapeia a tabela de Claims do Identity (para usar com o UserManager)
internal class IdentityUserClaimConfiguration : IEntityTypeConfiguration<IdentityUserClaim<Guid>>
{
    public void Configure(EntityTypeBuilder<IdentityUserClaim<Guid>> builder)
    {
        builder.ToTable("IDENTITY_USER_CLAIM");

        builder.HasKey(uc => uc.Id);

        // Claim type and value are each limited to 255 characters.
        builder.Property(u => u.ClaimType).HasMaxLength(255);
        builder.Property(u => u.ClaimValue).HasMaxLength(255);
    }
}
