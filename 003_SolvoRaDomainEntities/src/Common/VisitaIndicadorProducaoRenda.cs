using System;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// The amount of one item consumed during one visit. The amount is required and is never null.
    /// </summary>
    public class VisitaIndicadorProducaoRenda : EntityBase
    {
        public int? CodVisitaIndicadorProducaoRenda { get; set; }
        public Guid CodVisita { get; set; }
        public Guid CodItem { get; set; }
        public decimal NumConsumido { get; set; }
    }
}
