/*
 * Holds one planning action: required Guid links to a goal (CodMeta) and an action type, an
 * executed flag and a nullable int key, plus int twins of both links that are excluded from
 * mapping.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento
{
    public class Acao : EntityBase
    {
        public Acao()
        {
        }
        //PROPS

        public Guid CodMeta { get; set; }

        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodMetaInt { get; set; }

        public Guid CodTipoAcao { get; set; }
        /*USADA TEMPORARIAMENTE*/
        [NotMapped] public int CodTipoAcaoInt { get; set; }

        public bool FlgExecutado { get; set; }
        public int? CodAcao {  get; set; }
    }
}
