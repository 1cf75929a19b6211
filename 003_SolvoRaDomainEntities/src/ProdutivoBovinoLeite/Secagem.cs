/*
 * Records when an animal was dried off, with a free-text note, and links the animal by Guid key
 * and navigation.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public partial class Secagem : EntityBase
{
    public int? CodSecagem { get; set; }

    public Guid CodAnimal { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAnimalInt { get; set; }

    public DateTime DatSecagem { get; set; }

    public string DscObservacao { get; set; }

    public virtual Animal CodAnimalNavigation { get; set; } = null!;
}
