/*
 * A Planejamento row gathers optional links to a SituacaoPlanejamento, Atividade, Propriedade,
 * Projeto, two Usuario references, a TalhaoCultura and a UnidadeMedida. All of these are nullable
 * Guids with unmapped int twins. It also holds five optional decimal figures. It owns Meta,
 * AnaliseSwot, PlanejamentoJustificativa and data-quality collections, and PlanejamentoHis repeats
 * its stored columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class Planejamento: EntityBase
{
    public DateTime? DatInicial { get; set; }

    public DateTime? DatFinal { get; set; }

    public Guid? CodSituacaoPlanejamento { get; set; }

    public Guid? CodAtividade { get; set; }

    public Guid? CodPropriedade { get; set; }

    public Guid? CodProjeto { get; set; }

    public Guid? CodTecnico { get; set; }

    public Guid? CodProdutor { get; set; }

    public Guid? CodTalhaoCultura { get; set; }

    public Guid? CodUnidadeMedida { get; set; }
    
    /// <summary>
    /// CodPlanejamento here is a nullable int, not a Guid. Meta and PlanejamentoJustificativa refer
    /// to a Planejamento by Guid instead.
    /// </summary>
    public int? CodPlanejamento { get; set; }
    
    public decimal? NuAreaCultivada { get; set; }

    public decimal? NuProdutividadeEsperada { get; set; }

    public decimal? NuPrecoEstimadoVenda { get; set; }

    public decimal? NuCustoTotalMedioHa { get; set; }

    public decimal? NuCorrespondeQtdKg { get; set; }

    /// <summary>
    /// This twin is a non-nullable int paired with a nullable Guid, so it reads 0 both when unset
    /// and when CodSituacaoPlanejamento is null. Every other twin in this class is int?.
    /// </summary>
    [NotMapped]
    public int CodSituacaoPlanejamentoInt { get; set; }

    [NotMapped]
    public int? CodAtividadeInt { get; set; }

    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    [NotMapped]
    public int? CodProjetoInt { get; set; }

    [NotMapped]
    public int? CodTecnicoInt { get; set; }

    [NotMapped]
    public int? CodProdutorInt { get; set; }

    [NotMapped]
    public int? CodTalhaoCulturaInt { get; set; }

    [NotMapped]
    public int? CodUnidadeMedidaInt { get; set; }

    /// <summary>
    /// Navigation for CodUnidadeMedida. Its name starts with Cd rather than the Cod prefix the
    /// other references use.
    /// </summary>
    public virtual UnidadeMedida? CdUnidadeMedidaNavigation { get; set; }

    public virtual Atividade.Atividade? CodAtividadeNavigation { get; set; }

    /// <summary>
    /// CodProdutorNavigation and CodTecnicoNavigation are two separate Usuario references, one for
    /// CodProdutor and one for CodTecnico.
    /// </summary>
    public virtual Usuario.Usuario? CodProdutorNavigation { get; set; }

    public virtual Projeto? CodProjetoNavigation { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    /// <summary>
    /// Its Guid key has the same type as the static identifiers declared on SituacaoPlanejamento.
    /// </summary>
    public virtual SituacaoPlanejamento? CodSituacaoPlanejamentoNavigation { get; set; }

    public virtual TalhaoCultura? CodTalhaoCulturaNavigation { get; set; }

    public virtual Usuario.Usuario? CodTecnicoNavigation { get; set; }

    /// <summary>
    /// All four child collections start empty rather than null, so callers can add to them or
    /// enumerate them without a null check.
    /// </summary>
    public virtual ICollection<AnaliseSwot> AnaliseSwots { get; set; } = new List<AnaliseSwot>();

    public virtual ICollection<CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = new List<CmsVerificacaoDataquality>();

    public virtual ICollection<Meta> Meta { get; set; } = new List<Meta>();

    public virtual ICollection<PlanejamentoJustificativa> PlanejamentoJustificativas { get; set; } = new List<PlanejamentoJustificativa>();
}
