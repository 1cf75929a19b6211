/*
 * Records one dated movement entry for a beef lot: counts of births, purchases, deaths, sales,
 * consumption or donation and transfers, plus average weight and age, optionally tied to a phase
 * and a transfer. Each Guid key has an Int twin marked NotMapped and a navigation property. The
 * upper-case NotMapped members carry category, lot and value data that the mapper never loads or
 * saves, so code must fill them. NU_QTD_TOTAL derives a headcount from the counters.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    /// <summary>
    /// Tabela registrar a movimentação de animais.
    /// </summary>
    public partial class CorteAnimalMovimentacao : EntityBase
    {
        public int? CodCorteAnimalMovimentacao { get; set; }

        public Guid CodCorteLote { get; set; }

        /// <summary>
        /// Marked NotMapped, so its value exists only in memory and is never written back with
        /// CodCorteLote.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodCorteLoteInt { get; set; }

        public DateTime DatReferencia { get; set; }

        public int? NuQtdAnimaisAtual { get; set; }

        public string? Operacao { get; set; }

        public int? NuQtdNascimento { get; set; }

        public int? NuQtdAquisicao { get; set; }

        public decimal? NuPesoMedio { get; set; }

        public int? NuQtdMorte { get; set; }

        public int? NuQtdVenda { get; set; }

        public int? NuQtdConsumoDoacao { get; set; }

        public decimal? NuIdadeMedia { get; set; }

        public Guid? CodCorteFase { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodCorteFaseInt { get; set; }

        public int? NuQtdTransferencia { get; set; }

        public Guid? CodTransferencia { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodTransferenciaInt { get; set; }

        public int? NuQtdInicial { get; set; }

        public bool? FlgMigracaoDados { get; set; }

        public virtual CorteFase CodCorteFaseNavigation { get; set; }

        public virtual CorteLote CodCorteLoteNavigation { get; set; }

        public virtual CorteTransferencia CodTransferenciaNavigation { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string NM_CORTE_LOTE { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool? SEM_VISITA_CADASTRADA { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public CorteValoresAnimais CORTE_VALORES_ANIMAIS { get; set; }

        /// <summary>
        /// Computed on each read and never stored. Null counters count as zero. Initial, current,
        /// transfer, birth and purchase counts add, and death, sale and consumption counts
        /// subtract. Example: initial 50, current null, transfer 5, births 10, purchases 0, deaths
        /// 2, sales 8, consumption 1 gives 50+0+5+10+0-2-8-1 = 54. A transfer count always adds
        /// here, and the result turns negative when the outflows exceed the inflows.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int NU_QTD_TOTAL
        {
            get
            {
                return NuQtdInicial.GetValueOrDefault() + NuQtdAnimaisAtual.GetValueOrDefault() + NuQtdTransferencia.GetValueOrDefault() +
                    NuQtdNascimento.GetValueOrDefault() + NuQtdAquisicao.GetValueOrDefault() - NuQtdMorte.GetValueOrDefault() - NuQtdVenda.GetValueOrDefault() - NuQtdConsumoDoacao.GetValueOrDefault();
            }
        }
    }
}
