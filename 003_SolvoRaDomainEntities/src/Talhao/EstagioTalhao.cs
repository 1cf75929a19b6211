/*
 * Lookup entity for a Talhao stage, with a number and a name, four fixed Guid ids, and the Talhao,
 * HisTalhao and MovimentacaoTalhao rows that point back at it.
 */
using SolvoRa.Domain.Entities;

namespace SolvoRa.Domain.Entities.Talhao;

public class EstagioTalhao : EntityBase
{
    /// <summary>
    /// PRODUCAO, FORMACAO and RENOVACAO use the same Guid strings as Talhao's ESTAGIO_ constants,
    /// so keep the two sets in step when editing either; IMPLANTACAO has no counterpart in Talhao.
    /// </summary>
    public static readonly Guid PRODUCAO = Guid.Parse("F4524A25-F8D7-4A45-ADBF-272D546DA696");

    public static readonly Guid FORMACAO = Guid.Parse("095EC58A-8D30-B074-8F49-2EA1A3F75F25");

    public static readonly Guid RENOVACAO = Guid.Parse("8029693B-B1E5-497B-87E1-305FCA1379F5");

    public static readonly Guid IMPLANTACAO = Guid.Parse("4B9FA42E-968A-4C80-8E07-3B6F05FF4C13");

    public int? CodEstagioTalhao { get; set; }

    public string NmEstagioTalhao { get; set; }

    public virtual ICollection<HisTalhao> HisTalhaos { get; set; } = new List<HisTalhao>();

    public virtual ICollection<MovimentacaoTalhao> MovimentacaoTalhaos { get; set; } = new List<MovimentacaoTalhao>();

    public virtual ICollection<Talhao> Talhaos { get; set; } = new List<Talhao>();

    public EstagioTalhao() { }
}
