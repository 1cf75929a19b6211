/*
 * Entity for an abort event linked to one OvLeiteCobertura through a required Guid key, with the
 * event date and two collections of reason rows. Both collections start as empty lists, so new
 * instances can be added to without a null check.
 */
using SolvoRa.Domain.Entities.Common;

using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite
{
    public class OvLeiteAborto : EntityBase
    {
        public int? CodOvLeiteAborto { get; set; }

        public Guid CodOvLeiteCobertura { get; set; }

        /// <summary>
        /// Excluded from the database mapping. It is an in-memory int counterpart of the cobertura
        /// key and reads 0 until code sets it.
        /// </summary>
        [NotMapped]
        public int CodOvLeiteCoberturaInt { get; set; }
        public DateTime DatAborto { get; set; }


        public virtual OvLeiteCobertura CodOvLeiteCoberturaNavigation { get; set; } = null!;

        public virtual ICollection<OvLeiteMotivosAborto> OvLeiteMotivosAbortos { get; set; } = new List<OvLeiteMotivosAborto>();

        public virtual ICollection<OvLeiteMotivoAborto> OvLeiteMotivoAbortoRows { get; set; }
            = new List<OvLeiteMotivoAborto>();
    }
}
