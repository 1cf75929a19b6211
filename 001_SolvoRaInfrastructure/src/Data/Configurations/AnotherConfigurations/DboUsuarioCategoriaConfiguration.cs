/*
 * Maps UsuarioCategoria onto the USUARIO_CATEGORIA_ table, with a RowId key and two renamed code
 * columns. It declares no indexes, key name or relationships.
 */
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class DboUsuarioCategoriaConfiguration : EntityBaseConfiguration<UsuarioCategoria>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<UsuarioCategoria> builder)
    {
        builder.ToTable("dbo.USUARIO_CATEGORIA_");

        builder.HasKey(e => e.RowId);

        // EF Core never generates RowId, so the caller must assign it before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodUsuario).HasColumnName("COD_USUARIO");
        builder.Property(x => x.CodCategoria).HasColumnName("COD_CATEGORIA");
    }
}
