using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Application.Dtos.Usuario;

namespace SolvoRa.Infrastructure.Data.Configurations.IdentityConfigurations;

// Mapeia a tabela IDENTITY_USER do Identity (para usar com o UserManager)
internal class IdentityUserConfiguration : IEntityTypeConfiguration<User>
{
    public void Configure(EntityTypeBuilder<User> builder)
    {
        builder.ToTable("IDENTITY_USER");
    }
}
