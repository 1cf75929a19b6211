/*
 * Pairs an input DTO for weed-control applications with a response DTO. The input is keyed by
 * integer plot, product and season ids. The response uses Guid keys and can carry the nested plot,
 * product and season objects. Both record a reference date, an event date, the applied quantity
 * and an optional spray volume.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class ErvaDaninhaDto : BaseDto
{
    public int? COD_ERVA_DANINHA { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_PRODUTO { get; set; }

    public DateTime REFERENCIA { get; set; }
    public DateTime DAT_EVENTO { get; set; }
    public decimal NU_QTD_APLICADA { get; set; }
    public decimal? NU_VOLUME_CALDA { get; set; }
    public int? COD_SAFRA { get; set; }
}

public class ErvaDaninhaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ERVA_DANINHA")] public int? CodErvaDaninha { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("COD_PRODUTO")] public Guid CodProduto { get; set; }
    [JsonPropertyName("Produto")] public ProdutoReturnDto? Produto { get; set; }
    
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }

    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("DAT_EVENTO")] public DateTime DatEvento { get; set; }
    [JsonPropertyName("NU_QTD_APLICADA")] public decimal NuQtdAplicada { get; set; }
    [JsonPropertyName("NU_VOLUME_CALDA")] public decimal? NuVolumeCalda { get; set; }
    /// <summary>
    /// NotMapped keeps this out of Entity Framework mapping, but it is still serialized as
    /// NU_AREA_TALHAO, so its value comes from code that fills it rather than from a column.
    /// </summary>
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")] public decimal NuAreaTotal { get; set; }
}
