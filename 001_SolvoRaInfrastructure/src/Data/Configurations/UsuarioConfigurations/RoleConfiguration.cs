/*
 * Maps the Role entity to the ROLE table for Entity Framework Core, naming its columns, capping
 * the name length and making names unique through an index.
 */
using SolvoRa.Domain.Entities.Initial;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.UsuarioConfigurations;

internal class RoleConfiguration : IEntityTypeConfiguration<Role>
{
    public void Configure(EntityTypeBuilder<Role> builder)
    {
        builder.ToTable("ROLE");

        builder.HasIndex(x => x.Name).HasDatabaseName("RoleNameIndex")
            .IsUnique();

        builder.Property(x => x.Id)
            .HasColumnName("ID");

        builder.Property(x => x.Name)
            .HasMaxLength(256)
            .HasColumnName("NAME");

        builder.HasKey(e => e.Id).HasName("PK_dbo.ROLE");

        // Ids are never generated by the database, so each new Role needs its Id set before
        // saving.
        builder.Property(e => e.Id)
            .ValueGeneratedNever();
    }
}
