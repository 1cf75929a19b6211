using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// An observation. It may hang off a visit, off a single entered value, or off an item, since
    /// every link is optional.
    /// </summary>
    public class VisitaObservacao : EntityBase
    {
        public int? CodVisitaObservacao { get; set; }
        public Guid? CodUsuario { get; set; }
        public Guid? CodVisitaColuna { get; set; }
        public string DscObservacao { get; set; }
        public DateTime? DatObservacao { get; set; }
        public int? CodOriVisitaColuna { get; set; }
        /// <summary>
        /// DatLeitura marks when the observation was read. Empty means it has not been read.
        /// </summary>
        public DateTime? DatLeitura { get; set; }
        public Guid? CodVisita { get; set; }
        public Guid? CodItem { get; set; }

        [NotMapped]
        public int CodVisitaInt { get; set; }
        [NotMapped]
        public int CodItemInt { get; set; }
        [NotMapped]
        public int CodUsuarioInt { get; set; }
        [NotMapped]
        public int CodVisitaColunaInt { get; set; }

        public virtual Item CodItemNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodUsuarioNavigation { get; set; }
        public virtual VisitaColuna CodVisitaColunaNavigation { get; set; }
        public virtual Visita CodVisitaNavigation { get; set; }

        public virtual ICollection<SolvoRa.Domain.Entities.CentralMensagens.CmsMensagem> CmsMensagems { get; set; } = new List<SolvoRa.Domain.Entities.CentralMensagens.CmsMensagem>();
    }
}
