/*
 * A crop with an optional variety and type, linked to activities, secondary property crops,
 * properties, harvests and field plots.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Common;

public class Cultura : EntityBase
{
    public int? CodCultura { get; set; }

    public string? NmCultura { get; set; }

    public string? NmVariedade { get; set; }

    /// <summary>
    /// FlgTipoCultura is a string rather than a bool. No allowed values are defined in this class.
    /// </summary>
    public string? FlgTipoCultura { get; set; }

    public virtual ICollection<AtividadeCultura> AtividadeCulturas { get; set; } = new List<AtividadeCultura>();

    public virtual ICollection<PropriedadeCulturaSecundaria> PropriedadeCulturaSecundaria { get; set; } = new List<PropriedadeCulturaSecundaria>();

    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();

    public virtual ICollection<Safra> Safras { get; set; } = new List<Safra>();

    public virtual ICollection<TalhaoCultura> TalhaoCulturas { get; set; } = new List<TalhaoCultura>();
}
