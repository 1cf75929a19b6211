/*
 * Describes one service animal kept on a property: species, sex, entry date and optional exit
 * date, useful life and value, with flags for death, sale and slaughter. The property and species
 * keys each have an Int twin marked NotMapped and a navigation, and the animal's movements are
 * reached through CorteMovAnimalServicos.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteAnimalServico : EntityBase
    {
        public int? CodCorteAnimalServico { get; set; }

        public Guid CodPropriedade { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodPropriedadeInt { get; set; }

        public Guid CodEspecie { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodEspecieInt { get; set; }

        public string NmAnimal { get; set; }

        public string FlgSexo { get; set; }

        public DateTime DatEntrada { get; set; }

        /// <summary>
        /// Nullable, unlike DatEntrada, so an animal always has an entry date but may have no exit
        /// date.
        /// </summary>
        public DateTime? DatSaida { get; set; }

        public int? VidaUtil { get; set; }

        public decimal? Valor { get; set; }

        public bool FlgAnimalMorto { get; set; }

        public bool FlgAnimalVendido { get; set; }

        public bool FlgAnimalAbate { get; set; }

        public virtual SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Especie CodEspecieNavigation { get; set; }

        public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

        public virtual ICollection<CorteMovAnimalServico> CorteMovAnimalServicos { get; set; } = new List<CorteMovAnimalServico>();
    }
}
