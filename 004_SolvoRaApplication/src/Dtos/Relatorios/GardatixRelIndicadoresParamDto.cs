/*
 * Parameters for the indicators report: COD_SAFRA is a non-nullable Guid, while the other filters
 * are nullable and stay null when omitted. The Description texts label the parameters, and
 * COD_CULTURA and COD_TALHAO have none.
 */
using System;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class GardatixRelIndicadoresParamDto
{
    [JsonPropertyName("COD_SAFRA")]
    [Description("Ano safra")]
    public Guid COD_SAFRA { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid? COD_CULTURA { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid? COD_TALHAO { get; set; }

    [JsonPropertyName("COD_TALHAO_CULTURA")]
    [Description("Safra")]
    public Guid? COD_TALHAO_CULTURA { get; set; }

    [JsonPropertyName("TIPO_PRODUTO")]
    [Description("Produto")]
    public int? TIPO_PRODUTO { get; set; }
}
