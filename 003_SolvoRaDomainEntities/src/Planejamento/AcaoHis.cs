/*
 * Repeats Acao's Guid links and executed flag and adds a nullable int key of its own. Unlike Acao,
 * it types CodAcao as a Guid, and the int forms of all three links are unmapped.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento
{
    public class AcaoHis : EntityBase
    {
        public AcaoHis()
        {
        }
        // PROPS

        public int? CodAcaoHis { get; set; }
        public Guid CodMeta { get; set; }
        public Guid CodTipoAcao { get; set; }
        public Guid CodAcao { get; set; }
        public bool FlgExecutado { get; set; }


        /*USADA TEMPORARIAMENTE*/
        [NotMapped]  public int CodAcaoInt { get; set; }
        [NotMapped]  public int CodMetaInt { get; set; }
        [NotMapped]  public int CodTipoAcaoInt { get; set; }

    }
}
