/*
 * Records weed control on one Talhao with an optional Produto, dates, a FrutTipoControleEnum and a
 * required TipoHora. It also holds invasive-plant text, a dosage and two NuQtdMdo quantities.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutErvaDaninha : EntityBase
{
    public Nullable<int> CodFrutErvaDaninha { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    /// <summary>
    /// Optional product key; while it is null, CodProdutoNavigation has nothing to load and stays
    /// null.
    /// </summary>
    public Nullable<Guid> CodProduto { get; set; }
    [NotMapped]
    public Nullable<int> CodProdutoInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    public FrutTipoControleEnum FrutTipoControle { get; set; }
    public string TipoHora { get; set; } = null!;
    public string? DscInvasora { get; set; }
    public Nullable<decimal> NuDosagem { get; set; }
    public Nullable<decimal> NuQtdMdof { get; set; }
    public Nullable<decimal> NuQtdMdoc { get; set; }

    public virtual Produto CodProdutoNavigation { get; set; } = null!;
    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;

    public FrutErvaDaninha()
    {
    }
}
