/*
 * Stores one weaning entry for a lot: reference date, number of animals weaned and their average
 * weight, with the lot reached through its Guid key or navigation.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Planejamento de desmame
/// </summary>
public partial class CorteDesmame : EntityBase
{
    public int? CodCorteDesmame { get; set; }

    public Guid CodCorteLote { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCorteLoteInt { get; set; }

    public DateTime DatReferencia { get; set; }

    public int NuQtdDesmame { get; set; }

    public decimal NuPesoMedio { get; set; }

    public virtual CorteLote CodCorteLoteNavigation { get; set; } = null!;
}
