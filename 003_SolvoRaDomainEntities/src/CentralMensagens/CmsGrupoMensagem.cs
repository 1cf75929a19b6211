using System;
using System.Collections.Generic;

#nullable disable

namespace SolvoRa.Domain.Entities.CentralMensagens
{
    /// <summary>
    /// A message group. BaseUrl, RedirectText and CssClass drive how the group is shown and where
    /// it links to.
    /// </summary>
    public class CmsGrupoMensagem : EntityBase
    {
        /// <summary>
        /// Fixed key of the observations group. It has to match the stored row.
        /// </summary>
        public static readonly Guid OBSERVACOES = Guid.Parse("D41DE504-6A7B-494F-82FA-E142D33E764A");

        public int? CodCmsGrupoMensagem { get; set; }
        public string DscCmsGrupoMensagem { get; set; }
        public string Icone { get; set; }
        public string BaseUrl { get; set; }
        public string CssClass { get; set; }
        public string RedirectText { get; set; }
        public bool Visible { get; set; }
        public bool PermitirLeitura { get; set; }

        public virtual ICollection<CmsMensagem> CmsMensagems { get; set; } = new List<CmsMensagem>();
    }
}
