/*
 * Stores a text note on one RateioItem by one Usuario, with NomColuna as a plain string linked to
 * no other entity. DatObservacao is required, while DatLeitura stays null until it is assigned.
 */
using SolvoRa.Domain.Entities.Usuario;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.TabelasRateio;

public class RateioItemObservacao : EntityBase
{
    public int? CodRateioItemObservacao { get; set; }

    public Guid CodUsuario { get; set; }

    public Guid CodRateioItem { get; set; }

    public string NomColuna { get; set; } = null!;

    public string DscObservacao { get; set; } = null!;

    public DateTime DatObservacao { get; set; }

    public DateTime? DatLeitura { get; set; }

    [NotMapped]
    public int CodUsuarioInt { get; set; }

    [NotMapped]
    public int CodRateioItemInt { get; set; }

    public virtual RateioItem CodRateioItemNavigation { get; set; } = null!;

    public virtual Usuario.Usuario CodUsuarioNavigation { get; set; } = null!;
}
