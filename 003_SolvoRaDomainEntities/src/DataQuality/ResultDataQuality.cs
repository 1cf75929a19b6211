/*
 * Represents one row of a data-quality check result for System.Text.Json, where each
 * JsonPropertyName equals the property name. It carries names and Guid codes for activity,
 * project, producer, property, technician, supervisor and regional. It also holds counts, areas,
 * rule, column and data text, coordinates, and a coordinate flag.
 */
using System;
using System.Text.Json.Serialization;

namespace SolvoRa.Domain.Entities.DataQuality;

public class ResultDataQuality
{
    /// <summary>
    /// Nullable, so a missing or null CODIGO deserializes to null rather than 0.
    /// </summary>
    [JsonPropertyName("CODIGO")]
    public int? CODIGO { get; set; }
    /// <summary>
    /// String properties start as empty, but that covers only keys absent from the JSON; an
    /// explicit JSON null still sets them to null.
    /// </summary>
    [JsonPropertyName("NM_ATIVIDADE")]
    public string NM_ATIVIDADE { get; set; } = string.Empty;
    [JsonPropertyName("NM_PROJETO")]
    public string NM_PROJETO { get; set; } = string.Empty;
    [JsonPropertyName("NM_PRODUTOR")]
    public string NM_PRODUTOR { get; set; } = string.Empty;
    [JsonPropertyName("NM_IMOVEL")]
    public string NM_IMOVEL { get; set; } = string.Empty;
    [JsonPropertyName("NM_TECNICO")]
    public string NM_TECNICO { get; set; } = string.Empty;
    [JsonPropertyName("CPF_TECNICO")]
    public string CPF_TECNICO { get; set; } = string.Empty;
    [JsonPropertyName("NM_SUPERVISOR")]
    public string NM_SUPERVISOR { get; set; } = string.Empty;
    [JsonPropertyName("CPF_SUPERVISOR")]
    public string CPF_SUPERVISOR { get; set; } = string.Empty;
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? COD_ATIVIDADE { get; set; }
    [JsonPropertyName("COD_PROJETO")]
    public Guid? COD_PROJETO { get; set; }
    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? COD_PRODUTOR { get; set; }
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }
    [JsonPropertyName("COD_USUARIO_TECNICO")]
    public Guid? COD_USUARIO_TECNICO { get; set; }
    [JsonPropertyName("COD_USUARIO_SUPERVISOR")]
    public Guid? COD_USUARIO_SUPERVISOR { get; set; }
    [JsonPropertyName("COD_REGIONAL")]
    public Guid? COD_REGIONAL { get; set; }
    [JsonPropertyName("NM_REGIONAL")]
    public string? NM_REGIONAL { get; set; }
    [JsonPropertyName("SIGLA_UF")]
    public string? SIGLA_UF { get; set; }

    /// <summary>
    /// Counts are int?, so a JSON number outside the int range, or one with a fraction such as 2.5,
    /// makes deserialization throw instead of truncating.
    /// </summary>
    [JsonPropertyName("QTD_VISITA_PROP")]
    public int? QTD_VISITA_PROP { get; set; }
    [JsonPropertyName("QTD_LANC_MAO_OBRA")]
    public int? QTD_LANC_MAO_OBRA { get; set; }
    [JsonPropertyName("QTD_VISIT_MENOS_4_RD")]
    public int? QTD_VISIT_MENOS_4_RD { get; set; }
    [JsonPropertyName("QTD_VISIT_SEM_ORIENTACAO")]
    public int? QTD_VISIT_SEM_ORIENTACAO { get; set; }
    [JsonPropertyName("QTD_IR_PROP")]
    public int? QTD_IR_PROP { get; set; }

    /// <summary>
    /// Areas use decimal?, so values such as 12.75 keep their exact decimal digits.
    /// </summary>
    [JsonPropertyName("AREA_TOTAL")]
    public decimal? AREA_TOTAL { get; set; }
    [JsonPropertyName("NU_AREA_APP")]
    public decimal? NU_AREA_APP { get; set; }
    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    public decimal? NU_AREA_RESERVA_LEGAL { get; set; }

    [JsonPropertyName("AREA_PRODUTIVA")]
    public decimal? AREA_PRODUTIVA { get; set; }
    [JsonPropertyName("QTD_PLANEJAMENTO_PROP")]
    public int? QTD_PLANEJAMENTO_PROP { get; set; }
    [JsonPropertyName("QTD_ANIMAIS_REBANHO")]
    public int? QTD_ANIMAIS_REBANHO { get; set; }
    [JsonPropertyName("REGRA_NEGOCIO")]
    public string REGRA_NEGOCIO { get; set; } = string.Empty;
    [JsonPropertyName("COLUNA")]
    public string COLUNA { get; set; } = string.Empty;
    [JsonPropertyName("DADOS")]
    public string DADOS { get; set; } = string.Empty;
    /// <summary>
    /// Coordinates are strings, so by default a JSON number in these keys fails to deserialize into
    /// them.
    /// </summary>
    [JsonPropertyName("DSC_LATITUDE")]
    public string DSC_LATITUDE { get; set; } = string.Empty;
    [JsonPropertyName("DSC_LONGITUDE")]
    public string DSC_LONGITUDE { get; set; } = string.Empty;
    /// <summary>
    /// True, false, or null when the key is absent or null.
    /// </summary>
    [JsonPropertyName("FLG_COORD_IN_UF_BRAZIL")]
    public bool? FLG_COORD_IN_UF_BRAZIL { get; set; }
}
