/*
 * Names a type of sanitary event and groups the events of that type. CodPropriedade is nullable,
 * so a type can be stored with no property as well as for one property.
 */
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    public partial class TipoEventoSanitario : EntityBase
    {
        public int? CodTipoEventoSanitario { get; set; }

        public string DscTipoEventoSanitario { get; set; }

        public Guid? CodPropriedade { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodPropriedadeInt { get; set; }

        public virtual Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

        public virtual ICollection<EventoSanitario> EventoSanitarios { get; set; } = new List<EventoSanitario>();
    }
}
