/*
 * Registers a semen record for one animal. FlgSexado marks whether the semen is sexed, and the
 * animal is reached through CodAnimal or its navigation.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    /// <summary>
    /// Tabela de sêmen
    /// </summary>
    public partial class Semen : EntityBase
    {
        public int? CodSemen { get; set; }

        public Guid CodAnimal { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodAnimalInt { get; set; }

        public bool FlgSexado { get; set; }

        public virtual Animal CodAnimalNavigation { get; set; } = null!;
    }
}
