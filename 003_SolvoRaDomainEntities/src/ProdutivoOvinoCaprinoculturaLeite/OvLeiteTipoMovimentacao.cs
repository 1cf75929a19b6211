/*
 * Lookup entity with a required name, referenced by movement reasons and by animal movements.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteTipoMovimentacao : EntityBase
{
    public int? CodOvLeiteTipoMovimentacao { get; set; }

    public string NmTipoMovimentacao { get; set; } = null!;

    public virtual ICollection<OvLeiteMotivoMovimentacao> OvLeiteMotivoMovimentacaos { get; set; } = new List<OvLeiteMotivoMovimentacao>();

    public virtual ICollection<OvLeiteMovimentacaoAnimal> OvLeiteMovimentacaoAnimals { get; set; } = new List<OvLeiteMovimentacaoAnimal>();
    
    /// <summary>
    /// Fixed Guids for four movement types, so code can branch on a type key without reading
    /// NmTipoMovimentacao. Static members hold no per-row data and are not columns.
    /// </summary>
    [NotMapped]
    public static readonly Guid AQUISICAO = new("AA4DE47A-C2FD-4CDE-B74F-56B2C6B02F42");

    [NotMapped]
    public static readonly Guid MORTE = new("1AF74010-F818-40B4-ACBD-4055B7C5B3CC");

    [NotMapped]
    public static readonly Guid ABATE = new("3FA80ED8-618B-404C-9213-901055822C29");

    [NotMapped]
    public static readonly Guid VENDA = new("659DA011-C45F-4C99-81C9-006153B74C3B");
}
