/*
 * Maps UserLogin to the USER_LOGINS table, keyed by the provider name, the provider's key and the
 * user together, and links each row to its user through the indexed USER_ID column.
 */
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.UsuarioConfigurations
{
    internal class UserLoginConfiguration : IEntityTypeConfiguration<UserLogin>
    {
        public void Configure(EntityTypeBuilder<UserLogin> builder)
        {
            builder.ToTable("USER_LOGINS");

            builder.HasIndex(e => e.UserId).HasDatabaseName("IX_USER_ID");
            builder.Property(e => e.LoginProvider)
                .HasMaxLength(128)
                .HasColumnName("LOGIN_PROVIDER");
            builder.Property(e => e.ProviderKey)
                .HasMaxLength(128)
                .HasColumnName("PROVIDER_KEY");
            builder.Property(e => e.UserId)
                .HasColumnName("USER_ID");

            // Because UserId is part of the key, the same provider and provider key pair can
            // appear once per user, and a second row for the same user and pair violates the
            // primary key. Both string parts are capped at 128 characters.
            builder.HasKey(e => new { e.LoginProvider, e.ProviderKey, e.UserId })
                .HasName("PK_dbo.USER_LOGINS");

            builder.HasOne(d => d.User)
                .WithMany(p => p.UserLogins)
                .HasForeignKey(x => x.UserId)
                .HasConstraintName("FK_dbo.USER_LOGINS_dbo.USUARIO_USER_ID");
        }
    }
}
