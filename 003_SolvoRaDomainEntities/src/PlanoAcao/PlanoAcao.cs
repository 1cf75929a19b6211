/*
 * Models an action-plan item with free-text what, how, where and who fields, an optional date, an
 * estimated value and notes. It links through optional Guids to a goal and a status.
 * GetDscIndicadorMeta walks the goal navigation to its indicator and joins NuIndicador and
 * DscIndicador with a hyphen.
 */
using SolvoRa.Domain.Entities.Planejamento;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.PlanoAcao
{
    public class PlanoAcao : EntityBase
    {
        public PlanoAcao()
        {
        }

        //PROPS

        public int? CodPlanoAcao { get; set; }
        public Guid? CodMeta { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodMetaInt { get; set; }

        public string DscOque { get; set; }
        public string DscComo { get; set; }
        public DateTime? DatQuando { get; set; }
        public string DscLocal { get; set; }
        public string NmResponsavel { get; set; }

        /// <summary>
        /// Nullable, so an unestimated plan stays null instead of reading as zero.
        /// </summary>
        public decimal? VlrEstimado { get; set; }
        public Guid? CodStatus { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int? CodStatusInt { get; set; }

        public string DscObservacao { get; set; }

        /// <summary>
        /// Must be loaded for GetDscIndicadorMeta to show text. A null goal or indicator makes each
        /// missing part render empty, so the label can be just "-". For example, indicator 3 with
        /// description "Leite" gives "3-Leite".
        /// </summary>
        public virtual Meta CodMetaNavigation { get; set; }
        public virtual PlanoAcaoStatus CodStatusNavigation  { get; set; }


        // METODOS

        public virtual string GetDscIndicadorMeta() => $"{CodMetaNavigation?.CodIndicadorNavigation?.NuIndicador}-{CodMetaNavigation?.CodIndicadorNavigation?.DscIndicador}";
    }
}
