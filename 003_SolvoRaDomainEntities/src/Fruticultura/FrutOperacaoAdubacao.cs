/*
 * Lookup of named fertilizing operations; the FrutAdubacaoCorrecaoSolo records that point to it
 * are collected here, empty by default.
 */
namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutOperacaoAdubacao : EntityBase
{
    public Nullable<int> CodFrutOperacaoAdubacao { get; set; }
    public string NmOperacaoAdubacao { get; set; } = null!;

    public virtual ICollection<FrutAdubacaoCorrecaoSolo> FrutAdubacaoCorrecaoSolos { get; set; } = new List<FrutAdubacaoCorrecaoSolo>();

    public FrutOperacaoAdubacao()
    {
    }
}
