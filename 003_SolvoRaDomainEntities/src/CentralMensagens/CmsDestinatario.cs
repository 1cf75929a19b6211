using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.CentralMensagens
{
    /// <summary>
    /// One recipient of one message, sent at DatEnvio. DatVisualizacao stays empty until the
    /// message is viewed.
    /// </summary>
    public class CmsDestinatario : EntityBase
    {
        public int? CodCmsDestinatario { get; set; }
        public Guid CodCmsMensagem { get; set; }
        public Guid CodUsuarioDestinatario { get; set; }
        public DateTimeOffset DatEnvio { get; set; }
        public DateTimeOffset? DatVisualizacao { get; set; }

        public virtual CmsMensagem CodCmsMensagemNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodUsuarioDestinatarioNavigation { get; set; }

        /// <summary>
        /// Requires CodCmsMensagemNavigation to be loaded, or this throws. Returns null when the
        /// message has no VISITA_COLUNA attached. That property is not mapped, so it has to be
        /// filled by the caller.
        /// </summary>
        [NotMapped]
        public Guid? COD_PROPRIEDADE
        {
            get
            {
                return CodCmsMensagemNavigation.VISITA_COLUNA?.CodPropriedade;
            }
        }
    }
}
