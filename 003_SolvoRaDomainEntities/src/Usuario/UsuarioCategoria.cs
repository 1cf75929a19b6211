/*
 * Pairs a user Guid with a category Guid; the int copies are [NotMapped], so they hold values
 * outside the stored columns only.
 */
namespace SolvoRa.Domain.Entities.Usuario;

public class UsuarioCategoria : EntityBase
{
    public Guid CodUsuario { get; set; }

    public Guid CodCategoria { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodUsuarioInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCategoriaInt { get; set; }
}
