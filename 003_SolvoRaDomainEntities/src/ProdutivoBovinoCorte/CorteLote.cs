/*
 * Represents a lot on a property, tied to an animal category, with activation and deactivation
 * dates, a head count and child collections such as CortePesagems, CorteManejos and transfers in
 * and out. Every unmapped weighing figure derives from ULTIMAS_PESAGENS, the up to three newest
 * weighings that are not excluded. The two GMD values divide the weight change between consecutive
 * weighings by the days between them.
 */
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteLote : EntityBase
    {

        public CorteLote()
        {
           
        }


        // PROPS

        public int? CodCorteLote { get; set; }
        public Guid CodPropriedade { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]
        public int CodPropriedadeInt { get; set; }


        public Guid CodCorteAnimalCategoria { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped]
        public int CodCorteAnimalCategoriaInt { get; set; }



        public string NmLote { get; set; }
        public DateTime? DatAtivacao { get; set; }
        public DateTime? DatDesativacao { get; set; }
        public int NuAnimais { get; set; }

        public bool FlgDesativado { get; set; }
        public bool? FlgMigracaoDados { get; set; }

        public virtual CorteAnimalCategoria CodCorteAnimalCategoriaNavigation { get; set; }
        public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; }


        // NOTMAPPED


        [NotMapped] public string FLG_SEXO { get; set; }
        [NotMapped] public bool? Disabled { get; set; }

        /// <summary>
        /// Daily change from the second to the newest weighing. Subtracting two nullable dates
        /// gives null if either is missing, which fails the TimeSpan pattern and yields null. A
        /// zero span also yields null, avoiding division by zero. A missing weight makes the lifted
        /// subtraction null. Example: 300 kg on day 30 and 270 kg on day 0 give 30 / 30 = 1 per
        /// day.
        /// </summary>
        [NotMapped]
        public decimal? VLR_GMD_ATUAL =>
            DAT_ULTIMA_PESAGEM - DAT_PENULTIMA_PESAGEM is not TimeSpan span || span == TimeSpan.Zero ?
                null :
                (decimal?)(span.TotalDays) is var dias && ((VLR_ULTIMA_PESAGEM - VLR_PENULTIMA_PESAGEM) / dias) is var valor ?
                valor : null;

        /// <summary>
        /// Recomputed on every access. It drops weighings with DatExclusao set, orders them newest
        /// first and keeps three. A null CortePesagems yields an empty sequence.
        /// </summary>
        private IEnumerable<CortePesagem> ULTIMAS_PESAGENS =>
            CortePesagems?
            .Where(w => w.DatExclusao == null)
            .OrderByDescending(o => o.DatPesagem)
            .Take(3)
            .ToList() ?? [];


        /// <summary>
        /// Index 1 exists only when at least two weighings remain. Otherwise the result is null.
        /// </summary>
        [NotMapped] public DateTime? DAT_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.ToArray() is var pesagens && pesagens.Length > 1 ? pesagens[1]?.DatPesagem : null;
        /// <summary>
        /// Because of Take(3), LastOrDefault is the third-newest weighing only once the count
        /// exceeds two.
        /// </summary>
        [NotMapped][Column(TypeName = "date")] public DateTime? DAT_ANT_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.Count() > 2 ? ULTIMAS_PESAGENS.LastOrDefault()?.DatPesagem : null;
        /// <summary>
        /// Same selection rules as the two dates above, returning weights instead of dates.
        /// </summary>
        [NotMapped] public decimal? VLR_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.ToArray() is var pesagens && pesagens.Length > 1 ? pesagens[1]?.NuPesoAtual : null;
        [NotMapped] public decimal? VLR_ANT_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.Count() > 2 ? ULTIMAS_PESAGENS.LastOrDefault()?.NuPesoAtual : null;

        /// <summary>
        /// Newest weighing, or null when there are none.
        /// </summary>
        [NotMapped][Column(TypeName = "date")] public DateTime? DAT_ULTIMA_PESAGEM => ULTIMAS_PESAGENS.FirstOrDefault()?.DatPesagem;
        [NotMapped]
        public decimal? VLR_ULTIMA_PESAGEM => ULTIMAS_PESAGENS.FirstOrDefault()?.NuPesoAtual;

        /// <summary>
        /// Same computation shifted one step back, between the third and second weighings. Example:
        /// 250 kg and then 270 kg twenty days apart give 20 / 20 = 1 per day.
        /// </summary>
        [NotMapped]
        public decimal? VLR_ULT_GMD =>
            DAT_PENULTIMA_PESAGEM - DAT_ANT_PENULTIMA_PESAGEM is not TimeSpan span || span == TimeSpan.Zero ?
                null :
                (decimal?)(span.TotalDays) is var dias && ((VLR_PENULTIMA_PESAGEM - VLR_ANT_PENULTIMA_PESAGEM) / dias) is var valor ?
                valor : null;


        /// <summary>
        /// Each collection starts empty, so new lots can take children without a null check.
        /// </summary>
        public virtual ICollection<CorteAnimalMovimentacao> CorteAnimalMovimentacaos { get; set; } = [];
        public virtual ICollection<CorteCobertura> CorteCoberturas { get; set; } = [];
        public virtual ICollection<CorteDesmame> CorteDesmames { get; set; } = [];
        public virtual ICollection<CorteManejo> CorteManejos { get; set; } = [];
        public virtual ICollection<CortePesagem> CortePesagems { get; set; } = [];
        /// <summary>
        /// Two collections of the same type, one for each side of a transfer, matching
        /// CorteTransferencia's destination and origin navigations.
        /// </summary>
        public virtual ICollection<CorteTransferencia> CorteTransferenciumCodLoteDestinoNavigations { get; set; } = [];
        public virtual ICollection<CorteTransferencia> CorteTransferenciumCodLoteOrigemNavigations { get; set; } = [];
    }
}
