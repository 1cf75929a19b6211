/*
 * Carries the fields for creating a PisciLote record, mapping upper-case JSON keys onto PascalCase
 * properties, and inherits whatever RequestBase adds.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PisciLote;

public class CreatePisciLoteDto : RequestBase
{
    /// <summary>
    /// References are Guid here, while PisciLoteDto holds the matching codes as int?, so values
    /// cannot be copied across without a mapping step.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")] 
    public Guid? CodPropriedade { get; set; }

    [JsonPropertyName("COD_ESPECIE")] 
    public Guid? CodPisciEspecie { get; set; }
    
    [JsonPropertyName("COD_SISTEMA_PROD")]
    public Guid? CodPisciSistemaProd { get; set; }

    [JsonPropertyName("NU_ANIMAIS")] 
    public int? NuAnimais { get; set; }

    [JsonPropertyName("NU_PESO_INICIAL")]
    public decimal? NuPesoInicial { get; set; }

    [JsonPropertyName("NU_PREV_PESO_FINAL")]
    public decimal? NuPrevPesoFinal { get; set; }

    [JsonPropertyName("DAT_ENTRADA")]
    public DateTime? DatEntrada { get; set; }

    [JsonPropertyName("DAT_PREV_SAIDA")]
    public DateTime? DatPrevSaida { get; set; }

    [JsonPropertyName("NU_TANQUE_VIVEIRO")]
    public int? NuTanqueViveiro { get; set; }

    /// <summary>
    /// This is the only non-nullable field, so a missing COD_STATUS deserializes as 0 and cannot be
    /// told apart from an explicit 0.
    /// </summary>
    [JsonPropertyName("COD_STATUS")] 
    public int CodStatus { get; set; }

    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal? NuAreaTotal { get; set; }

    [JsonPropertyName("NM_LOTE")]
    public string? NmLote { get; set; }
}
