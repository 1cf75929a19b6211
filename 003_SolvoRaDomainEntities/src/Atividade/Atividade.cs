/*
 * Defines the activity catalog entity, whose well-known ids are static Guids, and four link
 * entities that tie an Atividade to cultures, indicators, items and subgroups. Each link holds
 * Guid foreign keys, NotMapped int twins of those keys, and navigation properties back to its
 * ends. Atividade exposes the matching collections, so the same relation can be walked from either
 * side.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.DataQuality;

namespace SolvoRa.Domain.Entities.Atividade;

public class Atividade : EntityBase
{
    /// <summary>
    /// These Guids hold the same values as the string constants in AtividadeConsts, so changing one
    /// without the other makes comparisons between the two disagree. Guid.Parse runs during static
    /// initialization, so a malformed literal would throw a TypeInitializationException on the
    /// first use of Atividade.
    /// </summary>
    [NotMapped]
    public static readonly Guid AGRICULTURA_ANUAL = Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040");

    [NotMapped]
    public static readonly Guid PISCICULTURA = Guid.Parse("0CCECC36-F8B5-40FB-81DF-008B401FA52A");

    [NotMapped]
    public static readonly Guid MARICULTURA = Guid.Parse("1ABCF235-99D3-4087-8522-00F3C22B06F2");

    [NotMapped]
    public static readonly Guid OLERICULTURA = Guid.Parse("1AA7B241-29CF-48A0-A4AC-15C720D842C7");

    [NotMapped]
    public static readonly Guid OVINOCAPRINOCULTURA_DE_CORTE= Guid.Parse("C2EF4CFE-33E3-4524-9192-29B31B1F4C54");

    [NotMapped]
    public static readonly Guid BOVINOCULTURA_DE_CORTE= Guid.Parse("872D7585-8EBE-4176-B0E7-3068C79575BC");

    [NotMapped]
    public static readonly Guid APICULTURA= Guid.Parse("4A49DC6D-3A3A-4044-9B77-4091ED46A4C4");

    [NotMapped]
    public static readonly Guid AGRICULTURA_ORGÂNICA= Guid.Parse("1C222FBE-770A-4D31-9EC2-42300FDE12B3");

    [NotMapped]
    public static readonly Guid FLORICULTURA= Guid.Parse("9575E892-F5C7-4EAB-A1CE-4A10CBE7CE10");

    [NotMapped]
    public static readonly Guid AVICULTURA= Guid.Parse("C525A73C-F2A0-4821-9A4A-870F082AA4DF");

    [NotMapped]
    public static readonly Guid CAFEICULTURA= Guid.Parse("59050F95-F198-4457-AA12-99C8C5B4C7FC");

    [NotMapped]
    public static readonly Guid FRUTICULTURA_PERENE= Guid.Parse("6E3A76A8-FE41-4455-9567-9A35C2B73684");

    [NotMapped]
    public static readonly Guid BOVINOCULTURA_DE_LEITE= Guid.Parse("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A");

    [NotMapped]
    public static readonly Guid SUINOCULTURA= Guid.Parse("5935A5F5-14E2-4CD3-A4F5-A8252ABD3C0E");

    [NotMapped]
    public static readonly Guid OVINOCAPRINOCULTURA_DE_LEITE= Guid.Parse("BCB98753-4A72-4051-8B8D-D941A12159A5");

    [NotMapped]
    public static readonly Guid FLORESTA= Guid.Parse("2D5B2310-B078-4A94-BD9B-DD66E3A8E226");

    [NotMapped]
    public static readonly Guid PIPERICULTURA= Guid.Parse("E727A936-B52C-45FD-801D-63EBE06AF55F");

    [NotMapped]
    public static readonly Guid CACAUICULTURA= Guid.Parse("250D99DF-E2BB-4FF5-BB50-E4D6D6FCA163");

    public int CodAtividade { get; set; }

    public string? NmAtividade { get; set; }

    /// <summary>
    /// The nullable flags have three states, and null differs from false. Test them with
    /// comparisons like StAtivo == true, because negating or casting a null value does not yield
    /// false.
    /// </summary>
    public bool? StAtivo { get; set; }

    public int? CoAtividadeRezolve { get; set; }

    public bool? FlgSafra { get; set; }

    public string? FlgTipoAtividade { get; set; }

    public bool? FlgIndicadorIsa { get; set; }

    public bool? FlgAgroindustria { get; set; }

    /// <summary>
    /// Each collection starts as an empty list, so a newly built Atividade can take children
    /// through Add without a null check. Because the properties are virtual, lazy-loading proxies
    /// can override them if that feature is enabled.
    /// </summary>
    public virtual ICollection<AtividadeCultura> AtividadeCulturas { get; set; } = new List<AtividadeCultura>();

    public virtual ICollection<AtividadeIndicador> AtividadeIndicadors { get; set; } = new List<AtividadeIndicador>();

    public virtual ICollection<AtividadeItem> AtividadeItems { get; set; } = new List<AtividadeItem>();

    public virtual ICollection<AtividadeSubGrupo> AtividadeSubgrupos { get; set; } = new List<AtividadeSubGrupo>();

    public virtual ICollection<DqParamRegraVinc> DqParamRegraVincs { get; set; } = new List<DqParamRegraVinc>();

    public virtual ICollection<DqRegraAtividade> DqRegraAtividades { get; set; } = new List<DqRegraAtividade>();

    public virtual ICollection<Common.GrupoRecomendacaoAtividade> GrupoRecomendacaoAtividades { get; set; } = new List<Common.GrupoRecomendacaoAtividade>();

    public virtual ICollection<HisTalhao> HisTalhaos { get; set; } = new List<HisTalhao>();

    public virtual ICollection<IndicadorConfig> IndicadorConfigs { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<Ir> Irs { get; set; } = new List<Ir>();

    public virtual ICollection<Planejamento.Planejamento> Planejamentos { get; set; } = new List<Planejamento.Planejamento>();

    public virtual ICollection<Propriedade.PropriedadeAtividade> PropriedadeAtividades { get; set; } = new List<Propriedade.PropriedadeAtividade>();

    public virtual ICollection<Propriedade.PropriedadeTecnico> PropriedadeTecnicos { get; set; } = new List<Propriedade.PropriedadeTecnico>();

    public virtual ICollection<Safra> Safras { get; set; } = new List<Safra>();

    public virtual ICollection<Talhao.Talhao> Talhaos { get; set; } = new List<Talhao.Talhao>();

    public virtual ICollection<Visita> Visita { get; set; } = new List<Visita>();

    public virtual ICollection<ProjetoAtividade> ProjetoAtividade { get; set; } = new List<ProjetoAtividade>();
}

/// <summary>
/// Links one Atividade to one Cultura through Guid keys. The int twins are NotMapped, so they are
/// never read from or written to the database and hold only what code assigns.
/// </summary>
public class AtividadeCultura : EntityBase
{
    public int? CodAtividadeCultura { get; set; }

    public Guid CodAtividade { get; set; }

    public Guid CodCultura { get; set; }

    /// <summary>
    /// This defaults to 0 on a new instance, and loading the row does not fill it, so any code that
    /// needs the int must set it itself.
    /// </summary>
    [NotMapped]
    public int CodAtividadeInt { get; set; }

    [NotMapped]
    public int CodCulturaInt { get; set; }

    /// <summary>
    /// null! only silences nullable warnings. The navigation is still null on a new instance until
    /// it is assigned or loaded.
    /// </summary>
    public virtual Atividade CodAtividadeNavigation { get; set; } = null!;

    public virtual Common.Cultura CodCulturaNavigation { get; set; } = null!;
}

/// <summary>
/// Has the same shape as AtividadeCultura, but pairs an Atividade with an Indicador.
/// </summary>
public class AtividadeIndicador : EntityBase
{
    public int? CodAtividadeIndicador { get; set; }

    public Guid CodAtividade { get; set; }

    public Guid CodIndicador { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    [NotMapped]
    public int CodIndicadorInt { get; set; }

    public virtual Atividade CodAtividadeNavigation { get; set; } = null!;

    public virtual Common.Indicador CodIndicadorNavigation { get; set; } = null!;
}

/// <summary>
/// Pairs an Atividade with an Item. Its two flags are plain bools, so on a new instance they read
/// false rather than null.
/// </summary>
public class AtividadeItem : EntityBase
{
    public int? CodAtividadeItem { get; set; }

    public Guid CodAtividade { get; set; }

    public Guid CodItem { get; set; }

    public bool FlgRateio { get; set; }

    public bool FlgBloquearLancamento { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    [NotMapped]
    public int CodItemInt { get; set; }

    public virtual Atividade CodAtividadeNavigation { get; set; } = null!;

    public virtual Common.Item CodItemNavigation { get; set; } = null!;
}

/// <summary>
/// Unlike the other link entities, both foreign keys and both navigations here are nullable, so a
/// row can exist without an Atividade or SubGrupo. The int twins stay non-nullable and default to
/// 0.
/// </summary>
public class AtividadeSubGrupo : EntityBase
{
    public int CodAtividadeSubgrupo { get; set; }

    public Guid? CodAtividade { get; set; }

    public Guid? CodSubGrupo { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    [NotMapped]
    public int CodSubGrupoInt { get; set; }

    public virtual Atividade? CodAtividadeNavigation { get; set; }

    public virtual SubGrupo? CodSubGrupoNavigation { get; set; }
}
