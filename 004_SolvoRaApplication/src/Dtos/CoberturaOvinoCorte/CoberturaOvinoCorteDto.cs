/*
 * Uses the same JSON keys and types as CoberturaCorteDto, but has no FLG_MONTA_NATURAL. With
 * default System.Text.Json settings, a payload that carries that key has it skipped rather than
 * rejected.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CoberturaOvinoCorte;

public class CoberturaOvinoCorteDto: BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodCorteLote { get; set; }
    
    [JsonPropertyName("COD_CORTE_ESTACAO_MONTA")]
    public Guid CodCorteEstacaoMonta { get; set; }
    
    /// <summary>
    /// COD_CORTE_COBERTURA maps to a nullable int, unlike the Guid keys around it, so an omitted
    /// key gives null.
    /// </summary>
    [JsonPropertyName("COD_CORTE_COBERTURA")]
    public int? CodOvCorteCobertura { get; set; }

    [JsonPropertyName("NU_QTD_VACAS_COBERTAS")]
    public int NuQtdVacasCobertas { get; set; }

    [JsonPropertyName("NU_QTD_REPRODUTORES")]
    public int NuQtdReprodutores { get; set; }

    [JsonPropertyName("FLG_IA")] 
    public bool? FlgIa { get; set; }

    [JsonPropertyName("FLG_IATF")] 
    public bool? FlgIatf { get; set; }
    
    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }
    
        
    [JsonPropertyName("DAT_FIM")]
    public DateTime? DatFim { get; set; }
    
    /// <summary>
    /// Nullable, so an omitted pregnancy count is null, while the plain int counts above fall back
    /// to 0.
    /// </summary>
    [JsonPropertyName("NU_QTD_VACAS_PRENHE")]
    public int? NuQtdVacasPrenhe { get; set; }

    [JsonPropertyName("DAT_DIAGNOSTICO")]
    public DateTime? DatDiagnostico { get; set; }
    
    [JsonPropertyName("COD_TIPO_COBERTURA")]
    public Guid? CodTipoCobertura { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [JsonPropertyName("QTD_ANIMAIS")]
    public int QTD_ANIMAIS { get; set; }
    
    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }
    [JsonPropertyName("DAT_ULTIMO_DIAGNOSTICO")]
    public DateTime? DAT_ULTIMO_DIAGNOSTICO { get; set; }
}
