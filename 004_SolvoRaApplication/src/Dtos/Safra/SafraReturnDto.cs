/*
 * Returned view of a safra record built on BaseReturnDto: optional Guid codes for atividade,
 * cultura and regional, a nested return object for each, and the record's own code, description,
 * date range and NmCultura. The C# members use Pascal case where JSON keeps upper-case names such
 * as DSC_SAFRA.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Endereco;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Safra;

public class SafraReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? COD_ATIVIDADE { get; set; }

    [JsonPropertyName("COD_CULTURA")]
    public Guid? COD_CULTURA { get; set; }

    [JsonPropertyName("COD_REGIONAL")]
    public Guid? COD_REGIONAL { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public int? COD_SAFRA { get; set; }

    [JsonPropertyName("DSC_SAFRA")]
    public string? DscSafra { get; set; }

    /// <summary>
    /// DatInicial and DatFinal are not nullable, so an unset value serializes as DateTime.MinValue.
    /// </summary>
    [JsonPropertyName("DAT_INICIAL")]
    public DateTime DatInicial { get; set; }

    [JsonPropertyName("DAT_FINAL")]
    public DateTime DatFinal { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto Atividade { get; set; }
    [JsonPropertyName("REGIONAL")]
    public RegionalDto Regional { get; set; }
    [JsonPropertyName("CULTURA")]
    public CulturaReturnDto Cultura { get; set; }

    [JsonPropertyName("NM_CULTURA")]
    public string NmCultura { get; set; }

}
