/*
 * A comment that a user leaves on one IR column value. It records the text, when it was written
 * and when it was read. The int copies of both keys are not persisted.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities._Ir;

public class IrObservacao : EntityBase
{
    public int? CodIrObservacao { get; set; }
    public Guid CodUsuario { get; set; }
    public Guid CodIrColuna { get; set; }
    public string? DscObservacao { get; set; }
    public DateTime DatObservacao { get; set; }
    /// <summary>
    /// Nullable, and null until a read time is set. DatObservacao, by contrast, is always present.
    /// </summary>
    public DateTime? DatLeitura { get; set; }
    [NotMapped]
    public int CodUsuarioInt { get; set; }
    [NotMapped]
    public int CodIrColunaInt { get; set; }

    public virtual IrColuna CodIrColunaNavigation { get; set; } = null!;

    public virtual Usuario.Usuario CodUsuarioNavigation { get; set; } = null!;
}
