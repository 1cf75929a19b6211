/*
 * Lookup of coffee types by DescNome, each referenced by a collection of Comercializacao rows.
 */
using SolvoRa.Domain.Entities;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoCafeicultura
{
    public class TipoCafe : EntityBase
    {
        public int? CodTipoCafe { get; set; }
        public string DescNome { get; set; }

        public virtual ICollection<Comercializacao> Comercializacaos { get; set; } = new List<Comercializacao>();
    }
}
