/*
 * Milk sample record with a sample date and optional links to one OvLeiteAnimal and one
 * Propriedade. It also holds four optional measured values and a collection of OvLeiteCmt rows
 * that starts empty. Each Guid link has an unmapped int twin.
 */
using SolvoRa.Domain.Entities.Propriedade;

using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite
{
    public class OvLeiteAnaliseLeite : EntityBase
    {
        public int? CodOvLeiteAnaliseLeite { get; set; }

        public DateTime DatAmostra { get; set; }

        public Guid? CodOvLeiteAnimal { get; set; }
        /// <summary>
        /// Not persisted. It is nullable like the Guid it mirrors, so a sample with no animal can
        /// leave both null.
        /// </summary>
        [NotMapped]
        public int? CodOvLeiteAnimalInt { get; set; }
        /// <summary>
        /// The measured values are nullable, so a measurement that was not taken stays null instead
        /// of reading as 0.
        /// </summary>
        public decimal? VlrCcs { get; set; }

        public decimal? VlrCbt { get; set; }
        public decimal? VlrGordura { get; set; }
        public decimal? VlrProteina { get; set; }
        public Guid? CodPropriedade { get; set; }
        [NotMapped]
        public int? CodPropriedadeInt { get; set; }

        public virtual OvLeiteAnimal? CodOvLeiteAnimalNavigation { get; set; }

        public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

        public virtual ICollection<OvLeiteCmt> OvLeiteCmts { get; set; } = new List<OvLeiteCmt>();
    }
}
