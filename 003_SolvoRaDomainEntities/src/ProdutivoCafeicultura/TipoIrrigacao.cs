/*
 * Lookup of irrigation types by name, shared across areas. FrutIrrigacao, HisTalhao, Irrigacao and
 * Talhao collections all point back to it.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Talhao;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class TipoIrrigacao : EntityBase
    {
        public int? CodTipoIrrigacao { get; set; }
        public string NmTipoIrrigacao { get; set; }

        /// <summary>
        /// Fully qualified names keep the Fruticultura and Talhao types apart from namespaces with
        /// the same names.
        /// </summary>
        public virtual ICollection<Domain.Entities.Fruticultura.FrutIrrigacao> FrutIrrigacaos { get; set; } = new List<Domain.Entities.Fruticultura.FrutIrrigacao>();
        public virtual ICollection<HisTalhao> HisTalhaos { get; set; } = new List<HisTalhao>();
        public virtual ICollection<Irrigacao> Irrigacaos { get; set; } = new List<Irrigacao>();
        public virtual ICollection<Domain.Entities.Talhao.Talhao> Talhaos { get; set; } = new List<Domain.Entities.Talhao.Talhao>();
    }
}
