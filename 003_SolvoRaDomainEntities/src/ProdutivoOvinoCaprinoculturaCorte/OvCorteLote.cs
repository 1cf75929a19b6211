/*
 * Entity row for a lot on a Propriedade with one OvCorteAnimalCategoria, plus read-only weight
 * figures derived from OvCortePesagems. ULTIMAS_PESAGENS keeps up to three weighings without
 * DatExclusao, newest first. The date and weight getters read its positions 0, 1 and 2, and the
 * two rate getters divide the weight change by the days between two of them. Each getter rebuilds
 * the list, so results follow whatever collection is loaded at the time.
 */
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte
{
    public class OvCorteLote : EntityBase
    {
        public int? CodOvCorteLote { get; set; }
        public Guid CodPropriedade { get; set; }
        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        public Guid CodOvCorteAnimalCategoria { get; set; }
        [NotMapped]
        public int CodOvCorteAnimalCategoriaInt { get; set; }
        public string? NmLote { get; set; }
        public DateTime? DatAtivacao { get; set; }
        public DateTime? DatDesativacao { get; set; }
        public int NuAnimais { get; set; }
        public bool FlgDesativado { get; set; }
        public bool? FlgMigracaoDados { get; set; }
        public OvCorteAnimalCategoria? CodCorteAnimalCategoriaNavigation { get; set; }
        public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }
        public virtual ICollection<OvCorteAnimalMovimentacao> OvCorteAnimalMovimentacaos { get; set; } = new List<OvCorteAnimalMovimentacao>();
        public virtual ICollection<OvCorteCobertura> OvCorteCoberturas { get; set; } = new List<OvCorteCobertura>();
        public virtual ICollection<OvCorteDesmame> OvCorteDesmames { get; set; } = new List<OvCorteDesmame>();
        public virtual ICollection<OvCorteManejo> OvCorteManejos { get; set; } = new List<OvCorteManejo>();
        public virtual ICollection<OvCortePesagem> OvCortePesagems { get; set; } = new List<OvCortePesagem>();
        public virtual ICollection<OvCorteTransferencia> OvCorteTransferenciumCodLoteDestinoNavigations { get; set; } = new List<OvCorteTransferencia>();
        public virtual ICollection<OvCorteTransferencia> OvCorteTransferenciumCodLoteOrigemNavigations { get; set; } = new List<OvCorteTransferencia>();

        #region Atributos extras

        [NotMapped]
        public bool? Disabled { get; set; }
        [NotMapped]
        public string? FLG_SEXO { get; set; }

        #endregion

        #region Dados de pesagem

        /// <summary>
        /// Weight change per day over the two newest weighings: 42 and 36 taken 30 days apart give
        /// (42 - 36) / 30 = 0.2. Returns null with no weighing, with one weighing (the penultimate
        /// weight is null), when either weight is null, or when both dates match, which avoids
        /// dividing by zero.
        /// </summary>
        [NotMapped]
        public decimal? VLR_GMD_ATUAL => DAT_ULTIMA_PESAGEM - DAT_PENULTIMA_PESAGEM is var diferenca && diferenca is not null && diferenca != TimeSpan.Zero ? (VLR_ULTIMA_PESAGEM - VLR_PENULTIMA_PESAGEM) / (decimal)diferenca.Value.TotalDays : null;

        /// <summary>
        /// Starts from a new OvCortePesagem, so with fewer than two weighings it returns that
        /// instance's unset DatPesagem rather than a stored date.
        /// </summary>
        [NotMapped]
        public DateTime? DAT_PENULTIMA_PESAGEM
        {
            get
            {
                var penultimaPesagem = new OvCortePesagem();

                var listaPesagens = ULTIMAS_PESAGENS.ToArray();

                if(listaPesagens.Length > 1)
                {
                    penultimaPesagem = listaPesagens[1];
                }

                return penultimaPesagem?.DatPesagem;
            }
        }
        [NotMapped]
        public DateTime? DAT_ULTIMA_PESAGEM => ULTIMAS_PESAGENS.FirstOrDefault()?.DatPesagem;

        /// <summary>
        /// Uses the same fallback, but NuPesoAtual is nullable, so fewer than two weighings give
        /// null.
        /// </summary>
        [NotMapped]
        public decimal? VLR_PENULTIMA_PESAGEM
        {
            get
            {
                var penultimaPesagem = new OvCortePesagem();

                var listaPesagens = ULTIMAS_PESAGENS.ToArray();

                if (listaPesagens.Length > 1)
                {
                    penultimaPesagem = listaPesagens[1];
                }

                return penultimaPesagem?.NuPesoAtual;
            }
        }
        [NotMapped]
        public decimal? VLR_ULTIMA_PESAGEM => ULTIMAS_PESAGENS.FirstOrDefault()?.NuPesoAtual;

        /// <summary>
        /// A null collection yields an empty list, and entries with equal dates keep their
        /// collection order.
        /// </summary>
        [NotMapped]
        private IEnumerable<OvCortePesagem> ULTIMAS_PESAGENS => OvCortePesagems?.Where(w => !w.DatExclusao.HasValue)?.OrderByDescending(o => o.DatPesagem)?.Take(3)?.ToList() ?? [];

        /// <summary>
        /// Previous rate, from the second and third newest weighings: 36 and 30 taken 30 days apart
        /// give 0.2. Returns null until three weighings exist.
        /// </summary>
        [NotMapped]
        public decimal? VLR_ULT_GMD => DAT_PENULTIMA_PESAGEM - DAT_ANT_PENULTIMA_PESAGEM is var diferenca && diferenca is not null && diferenca != TimeSpan.Zero ? (VLR_PENULTIMA_PESAGEM - VLR_ANT_PENULTIMA_PESAGEM) / (decimal)diferenca.Value.TotalDays : null;

        /// <summary>
        /// Because the list holds at most three entries, LastOrDefault is the third newest once
        /// Count exceeds two.
        /// </summary>
        [NotMapped]
        public DateTime? DAT_ANT_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.Count() <= 2 ? null : ULTIMAS_PESAGENS.LastOrDefault()?.DatPesagem;
        [NotMapped]
        public decimal? VLR_ANT_PENULTIMA_PESAGEM => ULTIMAS_PESAGENS.Count() <= 2 ? null : ULTIMAS_PESAGENS.LastOrDefault()?.NuPesoAtual;
        #endregion
    }
}
