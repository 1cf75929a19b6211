/*
 * Carries one cobertura record, with each related key held twice: an int under a JSON name ending
 * in _INT, and a Guid under the plain name. Two read-only properties are worked out from
 * DAT_COBERTURA on every read, so they always follow the current covering date.
 */
using SolvoRa.Domain.Consts;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCoberturaDto : BaseDto
{

    [JsonPropertyName("COD_OV_LEITE_COBERTURA")]
    public int? COD_OV_LEITE_COBERTURA { get; set; }

    /// <summary>
    /// The int key serializes as COD_MACHO_INT and the Guid takes the plain COD_MACHO name. FEMEA,
    /// FEMEA_DOADORA and SITUACAO_COBERTURA follow the same pattern.
    /// </summary>
    [JsonPropertyName("COD_MACHO_INT")]
    public int? COD_MACHO { get; set; }

    [JsonPropertyName("COD_MACHO")]
    public Guid? COD_MACHO_GUID { get; set; }

    [JsonPropertyName("COD_FEMEA_INT")]
    public int? COD_FEMEA { get; set; }

    [JsonPropertyName("COD_FEMEA")]
    public Guid? COD_FEMEA_GUID { get; set; }

    [JsonPropertyName("COD_FEMEA_DOADORA_INT")]
    public int? COD_FEMEA_DOADORA { get; set; }

    [JsonPropertyName("COD_FEMEA_DOADORA")]
    public Guid? COD_FEMEA_DOADORA_GUID { get; set; }

    [JsonPropertyName("DAT_COBERTURA")]
    public DateTime DAT_COBERTURA { get; set; }

    [JsonPropertyName("FLG_INSEMINACAO_ARTIFICIAL")]
    public int FLG_INSEMINACAO_ARTIFICIAL { get; set; }

    [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA_INT")]
    public int? COD_OV_LEITE_SITUACAO_COBERTURA { get; set; }

    [JsonPropertyName("COD_OV_LEITE_SITUACAO_COBERTURA")]
    public Guid? COD_OV_LEITE_SITUACAO_COBERTURA_GUID { get; set; }
    
    [JsonPropertyName("DAT_DIAGNOSTICO_COBERTURA")]
    public DateTime? DAT_DIAGNOSTICO_COBERTURA { get; set; }
    
    /// <summary>
    /// Worked out as DAT_COBERTURA plus CommonConsts.OV_DIAS_GESTACAO days. It is never null, and
    /// with no setter a value sent under this JSON name is not stored.
    /// </summary>
    [JsonPropertyName("DAT_PREVISAO_PARTO")]
    public DateTime? DAT_PREVISAO_PARTO
    {
        get
        {
            _ = DAT_COBERTURA;

            return Convert.ToDateTime(DAT_COBERTURA).AddDays(CommonConsts.OV_DIAS_GESTACAO);
        }
    }

    /// <summary>
    /// Counts whole days from the covering date to today, both cut to midnight. For example,
    /// covering on the 1st and reading on the 11th of the same month gives 10. A future
    /// DAT_COBERTURA gives a negative count.
    /// </summary>
    [JsonPropertyName("DIAS_DE_GESTACAO")]
    public int? DIAS_DE_GESTACAO
    {
        get
        {
            _ = DAT_COBERTURA;
            
            // Pega data atual | data de cobertura
            
            return Convert.ToInt32((DateTime.Today.Date - Convert.ToDateTime(DAT_COBERTURA).Date).TotalDays);
        }
    }
    
    [JsonPropertyName("DAT_PARTO")]
    public DateTime? DAT_PARTO { get; set; }
    
    [JsonPropertyName("FEMEA")]
    public OvLeiteAnimalFemeaReturnDto? FEMEA { get; set; }
}
