/*
 * Models a regional with an optional int code and a required state abbreviation and name. It
 * collects the rule links, parameter bindings, Safra rows and properties that reference it.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Endereco;

public class Regional : EntityBase
{
    public int? CodRegional { get; set; }
    /// <summary>
    /// The null! initializer only silences the compiler; the value stays null until assigned.
    /// </summary>
    public string SiglaUf { get; set; } = null!;
    public string NmUf { get; set; } = null!;

    //Filho
    public virtual ICollection<DqParamRegraVinc> DqParamRegraVincs { get; set; } = new List<DqParamRegraVinc>();

    //Filho
    public virtual ICollection<DqRegraRegional> DqRegraRegionals { get; set; } = new List<DqRegraRegional>();

    //Filho
    public virtual ICollection<Safra> Safras { get; set; } = new List<Safra>();

    //Filho
    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();
}
