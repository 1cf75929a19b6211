using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// A calendar entry for a visit, keyed by property. Id is a plain int and is separate from the
    /// Guid keys used elsewhere.
    /// </summary>
    public class VisitaCalendario : EntityBase
    {
        public int Id { get; set; }
        public DateTime Start { get; set; }
        public string Title { get; set; }
        public string NomeProdutor { get; set; }
        public string NumTelefone { get; set; }
        public Guid CodPropriedade { get; set; }

        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
    }
}
