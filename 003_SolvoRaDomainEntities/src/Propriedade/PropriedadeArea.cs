/*
 * Land-use breakdown for one Propriedade: a total area, areas per use, a bare-land value, an
 * activation/inactivation date pair, a leased flag, and a collection of HisPropriedadeArea rows.
 * Nothing in the class checks that the per-use areas add up to NuAreaTotal.
 */
using SolvoRa.Domain.Entities.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeArea : EntityBase
    {
        public System.Guid CodPropriedade { get; set; }

        public int? CodPropriedadeArea { get; set; }

        /// <summary>
        /// Every area and value field is nullable, so a field left blank stays null and is distinct
        /// from a recorded 0.
        /// </summary>
        public decimal? NuAreaTotal { get; set; }

        public decimal? NuAreaAcudesRepresas { get; set; }

        public decimal? NuAreaBenfeitorias { get; set; }

        public decimal? NuAreaEstradas { get; set; }

        public decimal? NuAreaApp { get; set; }

        public decimal? NuAreaReservaLegal { get; set; }

        public decimal? NuAreaAtividadesProdutivas { get; set; }

        public decimal? NuAreaOutrasAtividades { get; set; }

        public decimal? VlrTerraNua { get; set; }

        public decimal? NuAreaPecuaria { get; set; }

        public decimal? NuAreaAgricultura { get; set; }

        public decimal? NuAreaVegetacaoNativa { get; set; }

        public decimal? NuGraosCereais { get; set; }

        public decimal? NuAreaNaoAgricola { get; set; }

        /// <summary>
        /// Both dates are optional, and nothing here requires DatInativacao to fall after
        /// DatAtivacao.
        /// </summary>
        public DateTime? DatAtivacao { get; set; }
        public DateTime? DatInativacao { get; set; }

        /// <summary>
        /// Has three states: true, false, or null when not recorded.
        /// </summary>
        public bool? FlgArrendada { get; set; }

        /// <summary>
        /// Not persisted. It is the int companion of CodPropriedade and reads 0 until set.
        /// </summary>
        [NotMapped]
        public int CodPropriedadeInt {  get; set; }

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;

        public virtual ICollection<HisPropriedadeArea> HisPropriedadeAreas{ get; set; } = new List<HisPropriedadeArea>();
    }
}
