using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.CentralMensagens
{
    /// <summary>
    /// Fixed key of the informational message type. It has to match the stored row.
    /// </summary>
    public class CmsTipoMensagem : EntityBase
    {
        public static readonly Guid INFO = Guid.Parse("097386AA-B9B1-42AA-866D-9571E52F8FAC");
        public int? CodCmsTipoMensagem { get; set; }
        public string DscTipoMensagem { get; set; }
        public string CssClass { get; set; }

        public virtual ICollection<CmsMensagem> CmsMensagems { get; set; } = new List<CmsMensagem>();
    }
}
