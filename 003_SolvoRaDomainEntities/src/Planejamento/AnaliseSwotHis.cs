/*
 * Copies AnaliseSwot's fields without navigation properties and makes the CodAnaliseSwot key
 * nullable. It adds CodPlanejamentoHis, and each Guid link keeps an unmapped nullable int twin.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;


namespace SolvoRa.Domain.Entities.Planejamento
{
    public class AnaliseSwotHis : EntityBase
    {
        public AnaliseSwotHis()
        {
            
        }
        // PROPS

        public int? CodAnaliseSwot { get; set; }
        public Guid? CodTipoFatorSwot { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodTipoFatorSwotInt { get; set; }

        public Guid? CodPlanejamento { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodPlanejamentoInt { get; set; }

        public string DscAnaliseSwot { get; set; }
        /// <summary>
        /// Only this class carries this link, and it sits beside CodPlanejamento rather than
        /// replacing it.
        /// </summary>
        public Guid? CodPlanejamentoHis { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodPlanejamentoHisInt { get; set; }
    }
}
