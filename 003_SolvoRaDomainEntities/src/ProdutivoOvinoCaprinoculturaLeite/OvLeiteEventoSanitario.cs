/*
 * Dated health event for one animal, typed by a required event kind, with a free-text note.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteEventoSanitario : EntityBase
{
    public int? CodOvLeiteEventoSanitario { get; set; }
    public DateTime DatEvento { get; set; }
    public Guid CodOvLeiteAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }
    public Guid CodOvLeiteTipoEventoSanitario { get; set; }
    [NotMapped]
    public int CodOvLeiteTipoEventoSanitarioInt { get; set; }
    public string? DscObservacao { get; set; }
    /// <summary>
    /// Not stored; callers fill it with the animal's category text for display.
    /// </summary>
    [NotMapped]
    public string? DSC_CATEGORIA_ANIMAL { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;

    public virtual OvLeiteTipoEventoSanitario CodOvLeiteTipoEventoSanitarioNavigation { get; set; } = null!;
}
