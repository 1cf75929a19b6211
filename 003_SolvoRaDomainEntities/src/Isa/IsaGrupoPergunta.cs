/*
 * Groups IsaPergunta entries under a name and a NumOrdem position, optionally inside one IsaGuia.
 * The guide link is a nullable Guid with an unmapped int? twin that EF Core ignores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Isa;

public partial class IsaGrupoPergunta: EntityBase
{
    public int? CodIsaGrupoPergunta { get; set; }

    public string NmGrupo { get; set; } = null!;

    public int NumOrdem { get; set; }
    
    public Guid? CodIsaGuia { get; set; }
    
    [NotMapped]
    public int? CodIsaGuiaInt { get; set; }

    public virtual IsaGuia? CodGuiaNavigation { get; set; }
    
    public virtual ICollection<IsaPergunta> IsaPergunta { get; set; } = new List<IsaPergunta>();
}
