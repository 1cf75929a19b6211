/*
 * Records a pest-control event on one Talhao against one FrutPraga, with an optional Produto. It
 * holds dates, hours, dosage, a FrutTipoControleEnum and notes. The control methods used attach
 * through FrutMetodoControlePraga link rows, and each Guid key has a NotMapped int companion held
 * only in memory.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutControlePraga : EntityBase
{
    public Nullable<int> CodFrutControlePraga { get; set; }
    /// <summary>
    /// The product is optional: the Guid, its int companion and the navigation are all nullable,
    /// unlike the Talhao and FrutPraga links.
    /// </summary>
    public Nullable<Guid> CodProduto { get; set; }
    [NotMapped]
    public Nullable<int> CodProdutoInt { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Guid CodFrutPraga { get; set; }
    [NotMapped]
    public int CodFrutPragaInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    public Nullable<decimal> NuHoras { get; set; }
    public FrutTipoControleEnum FrutTipoControle { get; set; }
    public Nullable<decimal> NuDosagem { get; set; }
    public string? DscObservacao { get; set; }

    public virtual FrutPraga CodFrutPragaNavigation { get; set; } = null!;
    public virtual Produto? CodProdutoNavigation { get; set; } = null!;
    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    public virtual ICollection<FrutMetodoControlePraga> FrutMetodoControlePragas { get; set; } = new List<FrutMetodoControlePraga>();

    public FrutControlePraga()
    {
    }
}
