/*
 * Returns a version code, description and non-null DAT_VERSAO date.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class VersaoConfigReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_VERSAO")]
    public int CodVersao { get; set; }

    [JsonPropertyName("DSC_VERSAO")]
    public string DscVersao { get; set; }

    [JsonPropertyName("DAT_VERSAO")]
    public DateTime DatVersao { get; set; }
    
}
