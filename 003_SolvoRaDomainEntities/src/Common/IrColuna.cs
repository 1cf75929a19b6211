/*
 * Holds one value of an IR column, in a row keyed by IR, column, item and property. The value can
 * sit in any of four separate nullable fields: number, text, date or code. Flags record
 * consistency analysis, an inconsistency answer and an exception. Observations attach through
 * IrObservacaos.
 */
using SolvoRa.Domain.Entities._Ir;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class IrColuna : EntityBase
{
    public int? CodIrColuna { get; set; }

    public Guid CodIr { get; set; }

    public Guid CodColuna { get; set; }

    public Guid CodItem { get; set; }

    public Guid CodPropriedade { get; set; }

    public decimal? NumValor { get; set; }

    public string? DscValor { get; set; }

    public bool? FlgAnaliseConsistencia { get; set; }

    public DateTime? DatValor { get; set; }

    public int? CodValor { get; set; }

    public bool? FlgRespostaInconsistencia { get; set; }

    public bool? FlgExcecaoInconsistencia { get; set; }

    /// <summary>
    /// Not persisted, so it is false after loading unless code sets it.
    /// </summary>
    [NotMapped]
    public bool FlgTemComentariosNaoLidos { get; set; }

    public virtual Coluna CodColunaNavigation { get; set; } = null!;

    public virtual Ir CodIrNavigation { get; set; } = null!;

    public virtual Item CodItemNavigation { get; set; } = null!;

    public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;

    public virtual ICollection<IrObservacao> IrObservacaos { get; set; } = new List<IrObservacao>();
}
