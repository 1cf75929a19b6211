/*
 * Entity for a Talhao of a Propriedade, holding areas, dates, flags, an optional parent Talhao,
 * activity, irrigation, stage and crop year. It also holds the collections of
 * ProdutivoCafeicultura, Fruticultura, Planejamento and TabelasRateio records that point at it.
 * Its crops live in TalhaoCulturas, and CULTURA_ATIVA picks one of them by filtering on every
 * read. The CULTURA_ATIVA setter either appends a crop to that list or looks one up by RowId, then
 * keeps a copy in _talhaoCultura. Parent and child rows are joined through CodTalhaoPai,
 * CodTalhaoPaiNavigation and InverseCodTalhaoPaiNavigation.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Enumerators;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Fruticultura;

namespace SolvoRa.Domain.Entities.Talhao;

public class Talhao : EntityBase
{
    /// <summary>
    /// ESTAGIO_PRODUCAO, ESTAGIO_RENOVACAO and ESTAGIO_FORMACAO equal EstagioTalhao's PRODUCAO,
    /// RENOVACAO and FORMACAO. new Guid(string) and Guid.Parse yield equal values, so either set
    /// compares the same. An edit to one set has to be copied to the other.
    /// </summary>
    [NotMapped]
    public static readonly Guid ESTAGIO_PRODUCAO = new Guid("F4524A25-F8D7-4A45-ADBF-272D546DA696");

    [NotMapped]
    public static readonly Guid ESTAGIO_RENOVACAO = new Guid("8029693B-B1E5-497B-87E1-305FCA1379F5");

    /// <summary>
    /// Has no matching constant in EstagioTalhao.
    /// </summary>
    [NotMapped]
    public static readonly Guid ESTAGIO_RENOVACAOPRODUCAO = new Guid("B290A21E-DCCE-4AC8-993F-DC9F7CA79859");

    [NotMapped]
    public static readonly Guid ESTAGIO_FORMACAO = new Guid("095EC58A-8D30-B074-8F49-2EA1A3F75F25");

    /// <summary>
    /// Not mapped and not initialized, so it is null until a caller assigns a list; check for null
    /// before reading it.
    /// </summary>
    [NotMapped]
    public List<string> DependenciasComLancamento { get; set; }

    public int? CodTalhao { get; set; }

    public Guid CodPropriedade { get; set; }

    public Guid? CodTalhaoPai { get; set; }

    public Guid? CodAtividade { get; set; }

    public Guid? CodTipoIrrigacao { get; set; }

    public Guid? CodEstagioTalhao { get; set; }

    public Guid? CodPropriedadeArea { get; set; }

    public Guid? CodSafra { get; set; }

    public string NmTalhao { get; set; }

    /// <summary>
    /// The only required area; the five areas below are nullable, and C# lifted arithmetic turns a
    /// sum such as 10 + null into null.
    /// </summary>
    public decimal NuAreaTotal { get; set; }

    public decimal? NuAreaAcudeRepresa { get; set; }

    public decimal? NuAreaBenfeitoria { get; set; }

    public decimal? NuAreaEstrada { get; set; }

    public decimal? NuAreaApp { get; set; }

    public decimal? NuAreaReservaLegal { get; set; }

    public DateTime? DatAtivacao { get; set; }

    public DateTime? DatInativacao { get; set; }

    public bool FlgAtivo { get; set; }

    public bool? FlgPerenidadeAnual { get; set; }

    public bool? FlgArrendado { get; set; }

    public bool? FlgConsorciada { get; set; }

    public string? DscObservacao { get; set; }

    public DateTime? DatPlantio { get; set; }

    /// <summary>
    /// The NotMapped int fields below are neither stored by EF Core nor set by this class, so they
    /// read 0 unless a caller fills them.
    /// </summary>
    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    [NotMapped]
    public int CodTalhaoPaiInt { get; set; }

    [NotMapped]
    public int CodAtividadeInt { get; set; }

    [NotMapped]
    public int CodTipoIrrigacaoInt { get; set; }

    [NotMapped]
    public int CodEstagioTalhaoInt { get; set; }

    [NotMapped]
    public int CodSafraInt { get; set; }

    public virtual Atividade.Atividade CodAtividadeNavigation { get; set; }

    public virtual EstagioTalhao CodEstagioTalhaoNavigation { get; set; }

    public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

    public virtual Common.Safra CodSafraNavigation { get; set; }

    public virtual Talhao CodTalhaoPaiNavigation { get; set; }

    public virtual TipoIrrigacao CodTipoIrrigacaoNavigation { get; set; }

    /// <summary>
    /// Each collection starts as an empty List, so a new Talhao accepts Add calls at once; EF Core
    /// fills them when the relationship is loaded.
    /// </summary>
    public virtual ICollection<ProdutivoCafeicultura.AdubacaoCorrecaoSolo> AdubacaoCorrecaoSolos { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoCafeicultura.AdubacaoCorrecaoSolo>();

    public virtual ICollection<ProdutivoCafeicultura.Colheita> Colheita { get; set; } = new List<ProdutivoCafeicultura.Colheita>();

    public virtual ICollection<ProdutivoCafeicultura.Comercializacao> Comercializacaos { get; set; } = new List<ProdutivoCafeicultura.Comercializacao>();

    public virtual ICollection<ProdutivoCafeicultura.ErvaDaninha> ErvaDaninhas { get; set; } = new List<ProdutivoCafeicultura.ErvaDaninha>();

    public virtual ICollection<Fruticultura.FrutAdubacaoCorrecaoSolo> FrutAdubacaoCorrecaoSolos { get; set; } = new List<Fruticultura.FrutAdubacaoCorrecaoSolo>();

    public virtual ICollection<Fruticultura.FrutColheitaProducao> FrutColheitaProducaos { get; set; } = new List<Fruticultura.FrutColheitaProducao>();

    public virtual ICollection<Fruticultura.FrutControlePraga> FrutControlePragas { get; set; } = new List<Fruticultura.FrutControlePraga>();

    public virtual ICollection<Fruticultura.FrutErvaDaninha> FrutErvaDaninhas { get; set; } = new List<Fruticultura.FrutErvaDaninha>();

    public virtual ICollection<SolvoRa.Domain.Entities.Fruticultura.FrutIrrigacao> FrutIrrigacaos { get; set; } = new List<Fruticultura.FrutIrrigacao>();

    public virtual ICollection<SolvoRa.Domain.Entities.Fruticultura.FrutPoda> FrutPoda { get; set; } = new List<Fruticultura.FrutPoda>();

    public virtual ICollection<SolvoRa.Domain.Entities.Fruticultura.FrutPosColheita> FrutPosColheita { get; set; } = new List<Fruticultura.FrutPosColheita>();

    public virtual ICollection<HisTalhao> HisTalhaoCodTalhaoNavigations { get; set; } = new List<HisTalhao>();

    public virtual ICollection<HisTalhao> HisTalhaoCodTalhaoPaiNavigations { get; set; } = new List<HisTalhao>();

    /// <summary>
    /// Children of this Talhao, meaning the rows whose CodTalhaoPaiNavigation points here; it is
    /// the inverse side of the self-reference above.
    /// </summary>
    public virtual ICollection<Talhao> InverseCodTalhaoPaiNavigation { get; set; } = new List<Talhao>();

    public virtual ICollection<ProdutivoCafeicultura.Irrigacao> Irrigacaos { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoCafeicultura.Irrigacao>();

    public virtual ICollection<Planejamento.Meta> Meta { get; set; } = new List<Planejamento.Meta>();

    public virtual ICollection<MotivoDesativacaoTalhao> MotivoDesativacaoTalhaos { get; set; } = new List<MotivoDesativacaoTalhao>();

    public virtual ICollection<MovimentacaoTalhaoItem> MovimentacaoTalhaoItems { get; set; } = new List<MovimentacaoTalhaoItem>();

    public virtual ICollection<MovimentacaoTalhao> MovimentacaoTalhaos { get; set; } = new List<MovimentacaoTalhao>();

    public virtual ICollection<ProdutivoCafeicultura.Poda> Poda { get; set; } = new List<ProdutivoCafeicultura.Poda>();

    public virtual ICollection<ProdutivoCafeicultura.PosColheita> PosColheita { get; set; } = new List<ProdutivoCafeicultura.PosColheita>();

    public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoCafeicultura.PragaDoenca> PragaDoencas { get; set; } = new List<ProdutivoCafeicultura.PragaDoenca>();

    public virtual ICollection<ProdutivoCafeicultura.Producao> Producaos { get; set; } = new List<ProdutivoCafeicultura.Producao>();

    public virtual ICollection<TabelasRateio.RateioItem> RateioItems { get; set; } = new List<TabelasRateio.RateioItem>();

    public virtual ICollection<ProdutivoCafeicultura.Rendimento> Rendimentos { get; set; } = new List<ProdutivoCafeicultura.Rendimento>();

    public virtual ICollection<TalhaoCultura> TalhaoCulturas { get; set; } = new List<TalhaoCultura>();

    /// <summary>
    /// Public field written by CULTURA_ATIVA: the getter overwrites it with its result on every
    /// read, and the setter stores a fresh copy in it that is not part of TalhaoCulturas.
    /// </summary>
    [NotMapped]
    public TalhaoCultura _talhaoCultura;

    public Talhao() { }

    /// <summary>
    /// Returns an empty string, not null, when the irrigation navigation is not loaded or has no
    /// name.
    /// </summary>
    public string GetNmTipoIrrigacao()
    {
        return CodTipoIrrigacaoNavigation?.NmTipoIrrigacao ?? "";
    }

    /// <summary>
    /// Not mapped and not initialized, so it is null until assigned; nothing in this class reads
    /// it.
    /// </summary>
    [NotMapped]
    public List<Guid> CULTURA_ATIVA2 { get; set; }

    /// <summary>
    /// Not stored; it starts false and changes only when a caller sets it.
    /// </summary>
    [NotMapped]
    public bool Disabled { get; set; } = false;

    /// <summary>
    /// The result comes only from what TalhaoCulturas holds in memory. Example with crops A
    /// (FlgCulturaSecundaria true), B (null flag, DatInativacao an hour ago) and C (false flag, no
    /// dates, OrdemCultura null, FlgProducaoVolumoso not true): A fails the first Where, B fails
    /// the second, so C is returned.
    /// </summary>
    [NotMapped]
    public TalhaoCultura CULTURA_ATIVA
    {
        // The active main crop is the first crop that is not secondary (false or null), not
        // deleted, has no OrdemCultura and is not forage production. It must also have no
        // inactivation date or one still in the future. A crop already inactivated is therefore
        // skipped, so check this rule before changing it. Returns null when nothing matches.
        get => _talhaoCultura = TalhaoCulturas.Where(w => (w.FlgCulturaSecundaria == false || w.FlgCulturaSecundaria == null) && w.DatExclusao == null && w.OrdemCultura == null && w.FlgProducaoVolumoso != true).Where(w => w.DatInativacao > DateTime.Now || w.DatInativacao == null).FirstOrDefault();
        // A null value is ignored: neither TalhaoCulturas nor _talhaoCultura changes.
        set
        {
            if (value != null)
            {
                // When RowId, which TalhaoCultura inherits from EntityBase, equals Guid.Empty, the
                // value object itself is appended to TalhaoCulturas with its own
                // FlgCulturaSecundaria unchanged.
                if (value.RowId == Guid.Empty)
                {
                    TalhaoCulturas.Add(value);
                }
                else
                {
                    // Otherwise the crop with the same RowId is looked up in TalhaoCulturas. The
                    // lookup result is replaced by the copy below, and the value is not added to
                    // the list even when no match exists.
                    _talhaoCultura = TalhaoCulturas.FirstOrDefault(w => w.RowId == value.RowId);
                }

                // Whichever branch ran, _talhaoCultura ends as a new TalhaoCultura holding value's
                // listed fields with FlgCulturaSecundaria forced to false. Fields not listed here,
                // such as DatInativacao or OrdemCultura, keep their defaults, and the next read of
                // CULTURA_ATIVA replaces this copy.
                _talhaoCultura = new()
                {
                    CodTalhaoCultura = value.CodTalhaoCultura,
                    CodTalhao = value.CodTalhao,
                    CodCultura = value.CodCultura,
                    NuEspacamentoLinha = value.NuEspacamentoLinha,
                    NuEspacamentoColuna = value.NuEspacamentoColuna,
                    VlrCustoFormacao = value.VlrCustoFormacao,
                    VidaUtil = value.VidaUtil,
                    VariedadeClone = value.VariedadeClone,
                    Irrigacao = value.Irrigacao,
                    AnoPlantio = value.AnoPlantio,
                    DatAtivacao = value.DatAtivacao,
                    FlgCulturaSecundaria = false,
                };
            }
        }
    }
}
