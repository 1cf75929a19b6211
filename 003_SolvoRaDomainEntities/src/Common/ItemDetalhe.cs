/*
 * A self-link between two items, a principal and a detail, with both keys required. Because an
 * item can sit on either side, Item holds two matching collections.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class ItemDetalhe : EntityBase
{
    public int? CodItemDetalhe { get; set; }

    public Guid CodItemPrincipal { get; set; }

    public Guid CodItem { get; set; }

    [NotMapped]
    public int CodItemPrincipalInt { get; set; }
    [NotMapped]
    public int CodItemInt { get; set; }

    public virtual Item CodItemNavigation { get; set; } = null!;

    public virtual Item CodItemPrincipalNavigation { get; set; } = null!;
}
