/*
 * Crop season entity that links one activity, one regional and one culture through Guid keys, with
 * a start and end date and a description. Each Guid key has a NotMapped int companion and a
 * virtual navigation property. The many collections hold the records that belong to the season
 * (harvest, pruning, irrigation, plots, indicator readings and more). Each collection starts as an
 * empty list, so children can be added to a new Safra directly.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Planejamento;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.Common;

/// <summary>
/// Classe que representa uma Safra da cultura
/// </summary>
public partial class Safra : EntityBase
{
    /// <summary>
    /// Nullable, so a Safra can exist with no value here even though its Guid links are required.
    /// </summary>
    public int? CodSafra { get; set; }


    /// <summary>
    /// atividade da safra
    /// </summary>
    public Guid CodAtividade { get; set; }

    /// <summary>
    /// regioanl da safra
    /// </summary>
    public Guid CodRegional { get; set; }

    /// <summary>
    /// cultura da safra
    /// </summary>
    public Guid CodCultura { get; set; }

    /// <summary>
    /// descrição da safra
    /// </summary>
    public string DscSafra { get; set; }

    /// <summary>
    /// data inicial da safra
    /// </summary>
    public DateTime DatInicial { get; set; }

    /// <summary>
    /// data final da safra
    /// </summary>
    public DateTime DatFinal { get; set; }

    /// <summary>
    /// NotMapped, so it is never read from or saved to the database; nothing in this class derives
    /// it from CodAtividade, so it holds only what a caller assigns.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAtividadeInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodRegionalInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCulturaInt { get; set; }

    /// <summary>
    /// NotMapped culture name carried alongside the row; the stored data reaches the culture only
    /// through CodCulturaNavigation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public string NmCultura { get; set; }
    /// <summary>
    /// Written as Atividade.Atividade because, inside this namespace, the bare name Atividade
    /// resolves to the SolvoRa.Domain.Entities.Atividade namespace rather than the type.
    /// </summary>
    public virtual Atividade.Atividade CodAtividadeNavigation { get; set; }
    public virtual Cultura CodCulturaNavigation { get; set; }

    public virtual Regional CodRegionalNavigation { get; set; }

    /// <summary>
    /// Collections are virtual so Entity Framework Core proxies can override them when lazy loading
    /// is configured; the empty-list initializer keeps Add calls safe on a freshly built Safra.
    /// </summary>
    public virtual ICollection<ProdutivoCafeicultura.AdubacaoCorrecaoSolo> AdubacaoCorrecaoSolos { get; set; } = new List<ProdutivoCafeicultura.AdubacaoCorrecaoSolo>();

    public virtual ICollection<AgriculturaAnual.GardatixResultadoAnoSafra> GardatixResultadoAnoSafras { get; set; } = new List<AgriculturaAnual.GardatixResultadoAnoSafra>();

    public virtual ICollection<ProdutivoCafeicultura.Colheita> Colheita { get; set; } = new List<ProdutivoCafeicultura.Colheita>();

    public virtual ICollection<ProdutivoCafeicultura.Comercializacao> Comercializacaos { get; set; } = new List<ProdutivoCafeicultura.Comercializacao>();

    public virtual ICollection<ProdutivoCafeicultura.ErvaDaninha> ErvaDaninhas { get; set; } = new List<ProdutivoCafeicultura.ErvaDaninha>();

    public virtual ICollection<Talhao.HisTalhao> HisTalhaos { get; set; } = new List<Talhao.HisTalhao>();

    public virtual ICollection<ProdutivoCafeicultura.Irrigacao> Irrigacaos { get; set; } = new List<ProdutivoCafeicultura.Irrigacao>();

    public virtual ICollection<Planejamento.Meta> Meta { get; set; } = new List<Planejamento.Meta>();

    public virtual ICollection<Talhao.MovimentacaoTalhao> MovimentacaoTalhaos { get; set; } = new List<Talhao.MovimentacaoTalhao>();

    public virtual ICollection<ProdutivoCafeicultura.Poda> Poda { get; set; } = new List<ProdutivoCafeicultura.Poda>();

    public virtual ICollection<ProdutivoCafeicultura.PosColheita> PosColheita { get; set; } = new List<ProdutivoCafeicultura.PosColheita>();

    public virtual ICollection<ProdutivoCafeicultura.PragaDoenca> PragaDoencas { get; set; } = new List<ProdutivoCafeicultura.PragaDoenca>();

    public virtual ICollection<ProdutivoCafeicultura.Producao> Producaos { get; set; } = new List<ProdutivoCafeicultura.Producao>();

    public virtual ICollection<TabelasRateio.RateioItem> RateioItems { get; set; } = new List<TabelasRateio.RateioItem>();

    /// <summary>
    /// Inverse of RelVisitaIndicador.CodSafraNavigation; since RelVisitaIndicador.CodSafra is
    /// nullable, indicator readings without a season do not appear in any Safra's list.
    /// </summary>
    public virtual ICollection<RelVisitaIndicador> RelVisitaIndicadors { get; set; } = new List<RelVisitaIndicador>();

    public virtual ICollection<ProdutivoCafeicultura.Rendimento> Rendimentos { get; set; } = new List<ProdutivoCafeicultura.Rendimento>();

    public virtual ICollection<Talhao.TalhaoCultura> TalhaoCulturas { get; set; } = new List<Talhao.TalhaoCultura>();

    public virtual ICollection<Talhao.Talhao> Talhaos { get; set; } = new List<Talhao.Talhao>();
}
