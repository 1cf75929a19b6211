/*
 * Holds one record for a JSON payload that links a CodCorteLote and a CodCorteEstacaoMonta to head
 * counts, three nullable flags, start, end and diagnosis dates, and category and lot names. Every
 * key is fixed by JsonPropertyName, so renaming a C# property leaves the wire format as it is.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.CoberturaCorte;

public class CoberturaCorteDto: BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodCorteLote { get; set; }
    
    [JsonPropertyName("COD_CORTE_ESTACAO_MONTA")]
    public Guid CodCorteEstacaoMonta { get; set; }
    
    /// <summary>
    /// The key COD_CORTE_COBERTURA binds to CodOvCorteCobertura. It is a nullable int while the
    /// other COD_ keys here are Guids, so an absent key reads as null.
    /// </summary>
    [JsonPropertyName("COD_CORTE_COBERTURA")]
    public int? CodOvCorteCobertura { get; set; }

    /// <summary>
    /// This count is a plain int, so an absent key leaves 0. NuQtdVacasPrenhe below is int?, so it
    /// stays null and "not sent" can be told apart from zero.
    /// </summary>
    [JsonPropertyName("NU_QTD_VACAS_COBERTAS")]
    public int NuQtdVacasCobertas { get; set; }

    [JsonPropertyName("NU_QTD_REPRODUTORES")]
    public int NuQtdReprodutores { get; set; }

    /// <summary>
    /// FlgIa, FlgIatf and FlgMontaNatural are each bool?, so each can stay unset. Nothing in this
    /// type makes them exclusive or requires one to be true.
    /// </summary>
    [JsonPropertyName("FLG_IA")] 
    public bool? FlgIa { get; set; }

    [JsonPropertyName("FLG_IATF")] 
    public bool? FlgIatf { get; set; }
    
    [JsonPropertyName("FLG_MONTA_NATURAL")] 
    public bool? FlgMontaNatural { get; set; }
    
    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }
    
        
    [JsonPropertyName("DAT_FIM")]
    public DateTime? DatFim { get; set; }
    
    [JsonPropertyName("NU_QTD_VACAS_PRENHE")]
    public int? NuQtdVacasPrenhe { get; set; }

    [JsonPropertyName("DAT_DIAGNOSTICO")]
    public DateTime? DatDiagnostico { get; set; }
    
    [JsonPropertyName("COD_TIPO_COBERTURA")]
    public Guid? CodTipoCobertura { get; set; }

    /// <summary>
    /// From here on, the C# names equal their JSON keys. Either way, the attribute, not the
    /// property name, decides the key.
    /// </summary>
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
