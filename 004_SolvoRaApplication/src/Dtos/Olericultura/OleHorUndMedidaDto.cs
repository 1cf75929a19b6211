/*
 * Carries a vegetable-to-unit-of-measure link over JSON; clients see only GUID keys, and the
 * integer keys stay on the object for server-side use.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Olericultura;

public class OleHorUndMedidaDto : BaseDto
{
    [JsonPropertyName("COD_OLE_HOR_UND_MEDIDA")]
    public int? COD_OLE_HOR_UND_MEDIDA { get; set; }
    /// <summary>
    /// JsonIgnore keeps this property out of JSON in both directions, so the _INT name given below
    /// it is never written or read.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("COD_HORTALICA_INT")]
    public int COD_HORTALICA { get; set; }
    
    [JsonPropertyName("COD_HORTALICA")]
    public Guid COD_HORTALICA_GUID { get; set; }
    
    [JsonPropertyName("NM_UNIDADE_MEDIDA")]
    public string NM_UNIDADE_MEDIDA { get; set; }
    [JsonIgnore]
    [JsonPropertyName("COD_UNIDADE_MEDIDA_INT")]
    public int COD_UNIDADE_MEDIDA { get; set; }
    
    [JsonPropertyName("COD_UNIDADE_MEDIDA")]
    public Guid COD_UNIDADE_MEDIDA_GUID { get; set; }
}
