/*
 * Describes an allowed minimum and maximum for one SubGrupo, Item and Coluna in two forms. The
 * input form uses integer codes. The result form uses Guid codes next to nested result objects.
 * Either bound may be null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common;

public class AnaliseConsistenciaDto : BaseDto
{
    public int COD_ANALISE_CONSISTENCIA { get; set; }
    public int COD_SUBGRUPO { get; set; }
    public int COD_ITEM { get; set; }
    public int COD_COLUNA { get; set; }
    public decimal? VLR_MINIMO { get; set; }
    public decimal? VLR_MAXIMO { get; set; }
}

public class AnaliseConsistenciaReturnDto : BaseReturnDto
{
    /// <summary>
    /// These codes and bounds have no JsonPropertyName, so System.Text.Json writes them under their
    /// C# names unless the serializer options set a naming policy.
    /// </summary>
    public int CodAnaliseConsistencia { get; set; }

    public Guid CodSubGrupo { get; set; }
    [JsonPropertyName("SUBGRUPO")] public SubGrupoReturnDto SubGrupo { get; set; }

    public Guid CodItem { get; set; }
    [JsonPropertyName("ITEM")] public ItemReturnDto Item { get; set; }

    public Guid CodColuna { get; set; }
    [JsonPropertyName("COLUNA")] public ColunaReturnDto Coluna { get; set; }

    public decimal? VlrMinimo { get; set; }
    public decimal? VlrMaximo { get; set; }
}
