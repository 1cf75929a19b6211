/*
 * Models a Propriedade row as an EF Core entity. It has mapped scalar columns, Guid foreign keys
 * paired with navigations, many child collections, and [NotMapped] integer codes and FlgTem flags
 * that live only in memory. The collections start as empty lists, so a new instance can be
 * iterated or added to without null checks. The three Get methods read through navigations and
 * fall back to null or an empty string, so their output depends on those navigations having been
 * loaded or assigned first.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using Common = SolvoRa.Domain.Entities.Common;
using IrEntities = SolvoRa.Domain.Entities.Common;

namespace SolvoRa.Domain.Entities.Propriedade;

public class Propriedade : EntityBase
{
    public decimal? NuAreaArrendada { get; set; }

    public decimal? NuAreaPropriedade { get; set; }

    public string? CoInscricaoRural { get; set; }

    /// <summary>
    /// CdOriMunicipio and NumOriUf are stored integers kept apart from the Guid keys CodMunicipio
    /// and CodUF, and no member ties their values together.
    /// </summary>
    public int? CdOriMunicipio { get; set; }

    public Guid? CodCulturaPrincipal { get; set; }
    /// <summary>
    /// Each Int member in this block is [NotMapped], so EF Core does not persist it and a value set
    /// here is lost when the entity is reloaded. Nothing in the class derives it from, or copies it
    /// to, the matching Guid key such as CodTipoEndereco.
    /// </summary>
    [NotMapped]
    public int CodTipoEnderecoInt { get; set; }

    [NotMapped]
    public int CodCulturaInt { get; set; }

    [NotMapped]
    public int CodProdComercializacaoInt { get; set; }

    [NotMapped]
    public int CodSistemaProdInt { get; set; }

    [NotMapped]
    public int CodUFInt { get; set; }

    [NotMapped]
    public int CodRegionalInt { get; set; }


    [NotMapped]
    public int CodMunicipioInt { get; set; }

    /// <summary>
    /// Nullable Guid key whose related row is exposed through CodMunicipioNavigation.
    /// GetNomMunicipio reads the name from that navigation, not from this key.
    /// </summary>
    public Guid? CodMunicipio { get; set; }

    public Guid? CodProdComercializacao { get; set; }

    /// <summary>
    /// The Rezolve-suffixed integer codes are separate mapped columns from the Guid keys. Nothing
    /// here keeps them in step with one another.
    /// </summary>
    public int? CodProdutorRezolve { get; set; }

    /// <summary>
    /// Nullable integer code, mapped and independent of every Guid key here; no member of the class
    /// reads it.
    /// </summary>
    public int? CodPropriedade { get; set; }

    public Guid? CodRegional { get; set; }

    public int? CodPropriedadeRezolve { get; set; }

    public int? CodSindicatoRezolve { get; set; }

    public Guid? CodSistemaProd { get; set; }

    public int? CodTecnicoRezolve { get; set; }

    public Guid? CodTipoEndereco { get; set; }

    /// <summary>
    /// Stored Guid key. GetNumUf and GetSiglaUf read NumUFNavigation rather than this value, so the
    /// two can disagree when only one of them has been set.
    /// </summary>
    public Guid? CodUF { get; set; }

    public string? DsBairro { get; set; }

    public string? DscCar { get; set; }

    public string? DscComoChegar { get; set; }

    public string? DscEmail { get; set; }

    public string? DsCidade { get; set; }

    public string? DscInscricao { get; set; }

    /// <summary>
    /// Latitude and longitude are kept as free strings, so no numeric range or format is enforced
    /// here and any parsing is left to the caller.
    /// </summary>
    public string? DscLatitude { get; set; }

    public string? DscLongitude { get; set; }

    public string? DscNumero { get; set; }

    public string? DsComplemento { get; set; }

    public string? DscReferencia { get; set; }

    public string? DscResponsavel { get; set; }

    public string? DsLogradouro { get; set; }

    public string? NmImovel { get; set; }

    public int? NumOriUf { get; set; }

    public string? NuCep { get; set; }

    public string? NuCnpj { get; set; }

    public string? NuIdIncra { get; set; }

    public string? NuIdReceita { get; set; }

    public string? NumDap { get; set; }

    public string? NumTelefone { get; set; }

    /// <summary>
    /// Every collection defaults to an empty List, so code can enumerate or Add on a fresh
    /// instance. On a loaded entity the list holds only what the query brought back, so an empty
    /// list does not prove that no related rows exist.
    /// </summary>
    public virtual ICollection<AnaliseLeite> AnaliseLeites { get; set; } = new List<AnaliseLeite>();

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    public virtual ICollection<CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = new List<CmsVerificacaoDataquality>();

    public virtual ICollection<ControlePluviometrico> ControlePluviometricos { get; set; } = new List<ControlePluviometrico>();

    public virtual ICollection<CorteAnimalServico> CorteAnimalServicos { get; set; } = new List<CorteAnimalServico>();

    public virtual ICollection<CorteEstacaoMonta> CorteEstacaoMonta { get; set; } = new List<CorteEstacaoMonta>();

    public virtual ICollection<CorteHisValoresAnimais> CorteHisValoresAnimais { get; set; } = new List<CorteHisValoresAnimais>();

    public virtual ICollection<CorteLote> CorteLotes { get; set; } = new List<CorteLote>();

    public virtual ICollection<CorteValoresAnimais> CorteValoresAnimais { get; set; } = new List<CorteValoresAnimais>();

    public virtual ICollection<FipArea> FipAreas { get; set; } = new List<FipArea>();

    public virtual ICollection<FipHisPoligono> FipHisPoligonos { get; set; } = new List<FipHisPoligono>();

    public virtual ICollection<FipPoligono> FipPoligonos { get; set; } = new List<FipPoligono>();

    public virtual ICollection<FrutControlePluviometrico> FrutControlePluviometricos { get; set; } = new List<FrutControlePluviometrico>();

    public virtual ICollection<HisValoresAnimais> HisValoresAnimais { get; set; } = new List<HisValoresAnimais>();

    public virtual ICollection<IrEntities.IrColuna> IrColunas { get; set; } = new List<IrEntities.IrColuna>();

    public virtual ICollection<Common.Ir> Irs { get; set; } = new List<Common.Ir>();

    /// <summary>
    /// Isa.Isa, Planejamento.Planejamento and Talhao.Talhao need the qualifier. Inside
    /// SolvoRa.Domain.Entities.Propriedade, a bare Isa resolves to the sibling namespace
    /// SolvoRa.Domain.Entities.Isa before the using directives are consulted.
    /// </summary>
    public virtual ICollection<Isa.Isa> Isas { get; set; } = new List<Isa.Isa>();

    public virtual ICollection<LoteProducao> LoteProducaos { get; set; } = new List<LoteProducao>();

    public virtual ICollection<MovimentacaoTalhaoStatus> MovimentacaoTalhaoStatuses { get; set; } = new List<MovimentacaoTalhaoStatus>();

    public virtual ICollection<OvCorteAnimalServico> OvCorteAnimalServicos { get; set; } = new List<OvCorteAnimalServico>();

    public virtual ICollection<OvCorteEstacaoMonta> OvCorteEstacaoMonta { get; set; } = new List<OvCorteEstacaoMonta>();

    public virtual ICollection<OvCorteHisValoresAnimais> OvCorteHisValoresAnimais { get; set; } = new List<OvCorteHisValoresAnimais>();

    public virtual ICollection<OvCorteLote> OvCorteLotes { get; set; } = new List<OvCorteLote>();

    public virtual ICollection<OvCorteValoresAnimais> OvCorteValoresAnimais { get; set; } = new List<OvCorteValoresAnimais>();

    public virtual ICollection<OvLeiteAnaliseLeite> OvLeiteAnaliseLeites { get; set; } = new List<OvLeiteAnaliseLeite>();

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();

    public virtual ICollection<OvLeiteHisValoresAnimais> OvLeiteHisValoresAnimais { get; set; } = new List<OvLeiteHisValoresAnimais>();

    public virtual ICollection<OvLeiteLoteProducao> OvLeiteLoteProducaos { get; set; } = new List<OvLeiteLoteProducao>();

    public virtual ICollection<OvLeiteTipoEventoSanitario> OvLeiteTipoEventoSanitarios { get; set; } = new List<OvLeiteTipoEventoSanitario>();

    public virtual ICollection<OvLeiteValoresAnimais> OvLeiteValoresAnimais { get; set; } = new List<OvLeiteValoresAnimais>();

    public virtual ICollection<PisciLote> PisciLotes { get; set; } = new List<PisciLote>();

    public virtual ICollection<Planejamento.Planejamento> Planejamentos { get; set; } = new List<Planejamento.Planejamento>();

    public virtual ICollection<PropriedadeArea> PropriedadeAreas { get; set; } = new List<PropriedadeArea>();

    public virtual ICollection<PropriedadeAtividade> PropriedadeAtividades { get; set; } = new List<PropriedadeAtividade>();

    public virtual ICollection<PropriedadeCulturaSecundaria> PropriedadeCulturaSecundaria { get; set; } = new List<PropriedadeCulturaSecundaria>();

    public virtual ICollection<PropriedadeProjeto> PropriedadeProjetos { get; set; } = new List<PropriedadeProjeto>();

    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicos { get; set; } = new List<PropriedadeTecnico>();

    public virtual ICollection<PropriedadeUsuario> PropriedadeUsuarios { get; set; } = new List<PropriedadeUsuario>();

    public virtual ICollection<Talhao.Talhao> Talhaos { get; set; } = new List<Talhao.Talhao>();

    public virtual ICollection<Tanque> Tanques { get; set; } = new List<Tanque>();

    public virtual ICollection<TipoAcao> TipoAcaos { get; set; } = new List<TipoAcao>();

    public virtual ICollection<TipoEventoSanitario> TipoEventoSanitarios { get; set; } = new List<TipoEventoSanitario>();

    public virtual ICollection<ValoresAnimais> ValoresAnimais { get; set; } = new List<ValoresAnimais>();

    public virtual ICollection<Common.Visita> Visita { get; set; } = new List<Common.Visita>();

    public virtual ICollection<Common.VisitaCalendario> VisitaCalendarios { get; set; } = new List<Common.VisitaCalendario>();

    public virtual ICollection<Common.VisitaColuna> VisitaColunas { get; set; } = new List<Common.VisitaColuna>();

    public virtual Municipio? CodMunicipioNavigation { get; set; }

    public virtual Regional? CodRegionalNavigation { get; set; }

    /// <summary>
    /// CodCulturaPrincipalNavigation pairs with the stored CodCulturaPrincipal Guid. The
    /// [NotMapped] CodCulturaInt above is a separate in-memory value with no link to either.
    /// </summary>
    public virtual Common.Cultura? CodCulturaPrincipalNavigation { get; set; }

    public virtual PisciProdutoComercializacao? CodProdComercializacaoNavigation { get; set; }

    public virtual PisciSistemaProd? CodSistemaProdNavigation { get; set; }

    public virtual TipoEndereco? CodTipoEnderecoNavigation { get; set; }

    public virtual UnidadeFederacao? NumUFNavigation { get; set; }

    /// <summary>
    /// These six flags are [NotMapped] and start false. Nothing in the class sets them from related
    /// stored fields such as DscCar or NuCnpj, so they stay false unless a caller assigns them.
    /// </summary>
    [NotMapped]
    public virtual bool FlgTemCar { get; set; } = false!;

    [NotMapped]
    public virtual bool FlgTemCnpj { get; set; } = false!;

    [NotMapped]
    public virtual bool FlgTemCcir { get; set; } = false!;

    [NotMapped]
    public virtual bool FlgTemIncra { get; set; } = false!;

    [NotMapped]
    public virtual bool FlgTemInscricaoRural { get; set; } = false!;

    [NotMapped]
    public virtual bool FlgTemDap { get; set; } = false!;

    /// <summary>
    /// Returns NumUFNavigation.RowId, or null when the navigation is null. It never falls back to
    /// CodUF, so an entity with CodUF set but no loaded navigation still yields null.
    /// </summary>
    public virtual Guid? GetNumUf()
    {
        return NumUFNavigation?.RowId;
    }

    /// <summary>
    /// Yields an empty string both when CodMunicipioNavigation is null and when its NomMunicipio is
    /// null, so callers cannot tell the two cases apart from the result.
    /// </summary>
    public virtual string GetNomMunicipio()
    {
        return CodMunicipioNavigation?.NomMunicipio ?? "";
    }

    /// <summary>
    /// Returns SiglaUf from NumUFNavigation, or "" if the navigation or SiglaUf is null. When the
    /// navigation is missing, GetNumUf returns null while this method returns "".
    /// </summary>
    public virtual string GetSiglaUf()
    {
        return NumUFNavigation?.SiglaUf ?? "";
    }
}
