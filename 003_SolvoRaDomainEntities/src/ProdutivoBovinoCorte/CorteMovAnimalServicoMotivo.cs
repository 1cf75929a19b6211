/*
 * Join row linking one CorteMovAnimalServico to one CorteMotivoMovimentacao, each through a
 * required Guid with a navigation. This lets movements and reasons relate many-to-many. Both keys
 * have unmapped int twins.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte
{
    public class CorteMovAnimalServicoMotivo : EntityBase
    {
        public CorteMovAnimalServicoMotivo()
        {
        }


        // PROPS

        public int? CodCorteMovAnimalServicoMotivo { get; set; }
        public Guid CodCorteMovAnimalServico { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteMovAnimalServicoInt { get; set; }

        public Guid CodCorteMotivoMovimentacao { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodCorteMotivoMovimentacaoInt { get; set; }

        public virtual CorteMotivoMovimentacao CodCorteMotivoMovimentacaoNavigation { get; set; }
        public virtual CorteMovAnimalServico CodCorteMovAnimalServicoNavigation { get; set; }
    }
}
