/*
 * Maps the UserClaim entity to the USER_CLAIMS table with EF Core: each property gets an explicit
 * column name, Id is the primary key, and every claim row points to one user through the USER_ID
 * column, which is indexed and backs both the User navigation and that user's UserClaims
 * collection.
 */
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.UsuarioConfigurations
{
    internal class UserClaimConfiguration : IEntityTypeConfiguration<UserClaim>
    {
        public void Configure(EntityTypeBuilder<UserClaim> builder)
        {
            builder.ToTable("USER_CLAIMS");

            builder.HasIndex(e => e.UserId).HasDatabaseName("IX_USER_ID");
            builder.Property(e => e.Id)
                .HasColumnName("ID");
            builder.Property(e => e.UserId)
                .HasColumnName("USER_ID");
            builder.Property(e => e.ClaimType)
                .HasColumnName("CLAIM_TYPE");
            builder.Property(e => e.ClaimValue)
                .HasColumnName("CLAIM_VALUE");

            builder.HasKey(e => e.Id)
                .HasName("PK_dbo.USER_CLAIMS");

            // The constraint name is a fixed string, so EF Core does not generate its own name for
            // this foreign key.
            builder.HasOne(d => d.User)
                .WithMany(p => p.UserClaims)
                .HasForeignKey(x => x.UserId)
                .HasConstraintName("FK_dbo.USER_CLAIMS_dbo.USUARIO_USER_ID");
        }
    }
}
