/*
 * Returns an item with its unit of measure and subgroup, each as a nullable Guid key plus an
 * optional nested DTO. Its keys use the CD_ prefix, and two string codes are carried under the CO_
 * and DS_ keys.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class ItemReturnDto : BaseReturnDto
{
    /// <summary>
    /// Serialized as CD_ITEM, not COD_ITEM. A client that looks for COD_ITEM, as
    /// ItemDetalheReturnDto uses for its Guid key, will not find this int here.
    /// </summary>
    [JsonPropertyName("CD_ITEM")]
    public int CodItem { get; set; }

    [JsonPropertyName("NM_ITEM")]
    public string NmItem { get; set; }

    [JsonPropertyName("CD_UNIDADE_MEDIDA")]
    public Guid? CodUnidadeMedida { get; set; }
    
    [JsonPropertyName("UNIDADE_MEDIDA")]
    public UnidadeMedidaReturnDto UnidadeMedida { get; set; }
    
    [JsonPropertyName("CD_SUBGRUPO")]
    public Guid? CodSubGrupo { get; set; }
    
    [JsonPropertyName("SUBGRUPO")]
    public SubGrupoReturnDto SubGrupo { get; set; }

    [JsonPropertyName("CO_ITEM_REZOLVE")]
    public string CoItemRezolve { get; set; }

    [JsonPropertyName("DS_TABELA_REZOLVE")]
    public string DsTabelaRezolve { get; set; }

    /// <summary>
    /// A non-null bool, so an absent FLG_BLOQUEAR_LANCAMENTO reads as false.
    /// </summary>
    [JsonPropertyName("FLG_BLOQUEAR_LANCAMENTO")]
    public bool FlgBloquearLancamento { get; set; }
}
