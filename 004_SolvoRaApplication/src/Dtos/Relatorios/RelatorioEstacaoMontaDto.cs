/*
 * Describes one breeding season: name, start and end dates, category, number of females, females
 * covered and sires, plus whether IA and IATF were used.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelatorioEstacaoMontaDto
{
    [Description("Nome")]
    [JsonPropertyName("NM_ESTACAO_MONTA")]
    public string NM_ESTACAO_MONTA { get; set; }
    
    [Description("Data de Início")]
    [JsonPropertyName("DAT_INICIO")]
    public DateTime DAT_INICIO { get; set; }

    [Description("Data de Término")]
    [JsonPropertyName("DAT_TERMINO")]
    public DateTime DAT_TERMINO { get; set; }

    [Description("Categoria")]
    [JsonPropertyName("NM_CATEGORIA")]
    public string NM_CATEGORIA { get; set; }

    [Description("N° de Fêmeas")]
    [JsonPropertyName("NU_ANIMAIS")]
    public int NU_ANIMAIS { get; set; }

    [Description("Fêmeas Cobertas")]
    [JsonPropertyName("NU_QTD_VACAS_COBERTAS")]
    public int NU_QTD_VACAS_COBERTAS { get; set; }

    [Description("Reprodutores")]
    [JsonPropertyName("NU_QTD_REPRODUTORES")]
    public int NU_QTD_REPRODUTORES { get; set; }

    /// <summary>
    /// FLG_IA and FLG_IATF are nullable booleans, so each has three states: true, false, or null
    /// when the source gives no value.
    /// </summary>
    [Description("IA")]
    [JsonPropertyName("FLG_IA")]
    public bool? FLG_IA { get; set; }

    [Description("IATF")]
    [JsonPropertyName("FLG_IATF")]
    public bool? FLG_IATF { get; set; }
}
