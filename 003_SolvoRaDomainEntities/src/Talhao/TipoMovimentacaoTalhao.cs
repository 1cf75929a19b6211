/*
 * Lookup of movement types with a number, a name, five fixed Guid ids and the MovimentacaoTalhao
 * rows of each type.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class TipoMovimentacaoTalhao : EntityBase
{
    /// <summary>
    /// These are parsed once, when the type is first used, and a malformed string would make that
    /// first use throw a TypeInitializationException.
    /// </summary>
    [NotMapped]
    public static readonly Guid ATIVAR = Guid.Parse("3CB573FC-4118-4B55-A7EC-C5B380B4D4F0");

    [NotMapped]
    public static readonly Guid DESATIVAR = Guid.Parse("D0F48EAE-0234-4F4F-B840-F137C38AB689");

    [NotMapped]
    public static readonly Guid UNIR = Guid.Parse("9D1A1E33-9BD7-41FF-988D-E49C45EF2C30");

    [NotMapped]
    public static readonly Guid DIVIDIR = Guid.Parse("A34553FD-F47E-43E9-8815-A2F9A2A0D5C6");

    [NotMapped]
    public static readonly Guid ESTAGIO = Guid.Parse("8E2D4AF4-A402-480C-B85A-6687F8B6D250");

    public int? CodTipoMovimentacaoTalhao { get; set; }

    public string NmTipoMovimentacao { get; set; }

    public virtual ICollection<MovimentacaoTalhao> MovimentacaoTalhaos { get; set; } = new List<MovimentacaoTalhao>();

    public TipoMovimentacaoTalhao() { }
}
