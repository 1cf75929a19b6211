/*
 * Stores one SWOT analysis entry: a description tied through optional Guid keys to a planning
 * record and a SWOT factor type. Each key has a navigation property for loading the related
 * object.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento
{
    public class AnaliseSwot : EntityBase
    {
        public AnaliseSwot()
        {
            
        }

        // PROPS

        public int CodAnaliseSwot { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist without a factor type; its navigation is then null.
        /// </summary>
        public Guid? CodTipoFatorSwot { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int? CodTipoFatorSwotInt { get; set; }

        public Guid? CodPlanejamento { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int? CodPlanejamentoInt { get; set; }

        public string DscAnaliseSwot { get; set; }

        /// <summary>
        /// Declared virtual, so a derived proxy type can override these navigations.
        /// </summary>
        public virtual Planejamento CodPlanejamentoNavigation { get; set; }
        public virtual TipoFatorSwot CodTipoFatorSwotNavigation { get; set; }
    }
}
