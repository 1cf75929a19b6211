/*
 * An item belonging to a subgroup, with an optional unit of measure, a Rezolve code and a table
 * name. FlgBloquearLancamento is a non-nullable flag, so it reads false by default. Many relations
 * meet here: consistency ranges, activity items, data quality checks, IR records and values,
 * detail links, apportionments, visit values and observations. Every collection starts as an empty
 * list.
 */
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.TabelasRateio;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Item : EntityBase
{
    public int CodItem { get; set; }

    public string NmItem { get; set; } = null!;

    public Guid? CodUnidadeMedida { get; set; }

    public Guid? CodSubGrupo { get; set; }

    public string? CoItemRezolve { get; set; }

    public string? DsTabelaRezolve { get; set; }

    public bool FlgBloquearLancamento { get; set; }

    /// <summary>
    /// NotMapped, so these int copies of CodSubGrupo and CodUnidadeMedida are never persisted and
    /// read 0 unless set.
    /// </summary>
    [NotMapped]
    public int CodSubGrupoInt { get; set; }
    [NotMapped]
    public int CodUnidadeMedidaInt { get; set; }

    /// <summary>
    /// Both navigations are declared non-nullable while their keys are nullable. They stay null
    /// when the key is null or not loaded.
    /// </summary>
    public virtual SubGrupo CodSubGrupoNavigation { get; set; } = null!;

    public virtual UnidadeMedida CodUnidadeMedidaNavigation { get; set; } = null!;

    public virtual ICollection<AnaliseConsistencia> AnaliseConsistencia { get; set; } = new List<AnaliseConsistencia>();

    public virtual ICollection<AtividadeItem> AtividadeItems { get; set; } = new List<AtividadeItem>();

    public virtual ICollection<CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = new List<CmsVerificacaoDataquality>();

    /// <summary>
    /// An indicator config refers to an item either as included or as excluded, so each foreign key
    /// has its own collection.
    /// </summary>
    public virtual ICollection<IndicadorConfig> IndicadorConfigCodItemInNavigations { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<IndicadorConfig> IndicadorConfigCodItemNotNavigations { get; set; } = new List<IndicadorConfig>();

    public virtual ICollection<IrColuna> IrColunas { get; set; } = new List<IrColuna>();

    public virtual ICollection<Ir> Irs { get; set; } = new List<Ir>();

    /// <summary>
    /// ItemDetalhe links two items, so an item sees detail rows from both ends: once as the detail
    /// item and once as the principal.
    /// </summary>
    public virtual ICollection<ItemDetalhe> ItemDetalheCodItemNavigations { get; set; } = new List<ItemDetalhe>();

    public virtual ICollection<ItemDetalhe> ItemDetalheCodItemPrincipalNavigations { get; set; } = new List<ItemDetalhe>();

    public virtual ICollection<Rateio> Rateios { get; set; } = new List<Rateio>();

    public virtual ICollection<VisitaColuna> VisitaColunas { get; set; } = new List<VisitaColuna>();

    public virtual ICollection<VisitaObservacao> VisitaObservacaos { get; set; } = new List<VisitaObservacao>();
}
