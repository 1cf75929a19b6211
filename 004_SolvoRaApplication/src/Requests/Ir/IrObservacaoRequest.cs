/*
 * Carries an observation text on an IR column, with its author, its date and an optional read
 * date, plus references to the column and user entities; the upper-case property names double as
 * JSON names.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Ir;

public class IrObservacaoRequest : RequestBase
{
    public int? COD_IR_OBSERVACAO { get; set; }

    public Guid COD_USUARIO { get; set; }

    public Guid COD_IR_COLUNA { get; set; }

    [StringLength(255)]
    public string DSC_OBSERVACAO { get; set; } = string.Empty;

    public DateTime DAT_OBSERVACAO { get; set; }

    public DateTime? DAT_LEITURA { get; set; }

    /// <summary>
    /// JsonIgnore keeps the column entity out of JSON in both directions, while the user entity
    /// below is still read and written.
    /// </summary>
    [JsonIgnore]
    [ForeignKey("COD_IR_COLUNA")]
    public virtual Coluna IR_COLUNA { get; set; } = null!;

    [ForeignKey("COD_USUARIO")]
    public virtual Usuario1 USUARIO { get; set; } = null!;
}
