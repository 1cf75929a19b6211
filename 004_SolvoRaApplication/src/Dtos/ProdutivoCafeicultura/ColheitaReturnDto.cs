/*
 * Response shape for a harvest, serialized by System.Text.Json under upper-case keys that match
 * ColheitaDto's property names. The key types differ between the two: the foreign keys are int in
 * ColheitaDto but Guid here, each paired with a nested return DTO for the row it points to. Safra
 * is the only optional reference, so CodSafra and Safra may both be null.
 */
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ColheitaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_COLHEITA")]
    public int? CodColheita { get; set; }

    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("COD_TIPO_COLHEITA")]
    public Guid CodTipoColheita { get; set; }

    [JsonPropertyName("TIPO_COLHEITA")]
    public TipoColheitaReturnDto TipoColheita { get; set; }

    [JsonPropertyName("REFERENCIA")]
    public DateTime Referencia { get; set; }

    [JsonPropertyName("AREA_COLHIDA")]
    public decimal AreaColhida { get; set; }

    [JsonPropertyName("NU_SERVICO")]
    public int NuServico { get; set; }

    [JsonPropertyName("LITROS_COLHIDO")]
    public decimal LitrosColhido { get; set; }

    [JsonPropertyName("VOL_COLHIDO")]
    public decimal VolColhido { get; set; }

    [JsonPropertyName("NU_DIAS")]
    public int NuDias { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto? Safra { get; set; }

    /// <summary>
    /// NotMapped keeps mappers that honour it, such as Entity Framework Core, from looking for a
    /// column, while the value still goes out as NU_AREA_TALHAO.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
}
