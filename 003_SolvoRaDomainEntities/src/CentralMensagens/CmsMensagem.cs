using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.CentralMensagens
{
    /// <summary>
    /// A message in the message centre. Group and type are required, while the sender, the entered
    /// value and the observation are all optional.
    /// </summary>
    public class CmsMensagem : EntityBase
    {
        public int? CodCmsMensagem { get; set; }
        public Guid CodCmsGrupoMensagem { get; set; }
        public Guid CodCmsTipoMensagem { get; set; }
        public Guid? CodRemetente { get; set; }
        public Guid? CodVisitaColuna { get; set; }
        public string DscConteudo { get; set; }
        public string DscTitulo { get; set; }
        public string DscRemetente { get; set; }
        public string Icone { get; set; }
        public string Link { get; set; }
        public Guid? CodVisitaObservacao { get; set; }

        public virtual CmsVerificacaoDataquality CmsVerificacaoDataquality { get; set; }
        public virtual CmsGrupoMensagem CodCmsGrupoMensagemNavigation { get; set; }
        public virtual CmsTipoMensagem CodCmsTipoMensagemNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodRemetenteNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Common.VisitaObservacao CodVisitaObservacaoNavigation { get; set; }

        /// <summary>
        /// Not mapped: VISITA_COLUNA, COD_PROPRIEDADE and NM_IMOVEL are never loaded from storage
        /// and have to be set by the code that builds the message.
        /// </summary>
        [NotMapped]
        public virtual SolvoRa.Domain.Entities.Common.VisitaColuna VISITA_COLUNA { get; set; }

        [NotMapped]
        public Guid? COD_PROPRIEDADE { get; set; }
        [NotMapped]
        public string NM_IMOVEL { get; set; }

        public virtual ICollection<CmsDestinatario> CmsDestinatarios { get; set; } = new List<CmsDestinatario>();
    }
}
