/*
 * Lookup of control methods by description, reached from FrutControlePraga through
 * FrutMetodoControlePraga link rows.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutMetodo : EntityBase
{
    public Nullable<int> CodFrutMetodo { get; set; }
    public string DscMetodo { get; set; } = null!;

    public virtual ICollection<FrutMetodoControlePraga> FrutMetodoControlePragas { get; set; } = new List<FrutMetodoControlePraga>();

    public FrutMetodo()
    {
    }
}
