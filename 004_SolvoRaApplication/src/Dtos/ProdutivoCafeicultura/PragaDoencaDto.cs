/*
 * Records pest and disease control on a plot. PragaDoencaDto holds integer plot, product and
 * optional season ids, a pest description, dates, a dose and an optional spray volume.
 * PragaDoencaReturnDto returns the same data under JSON names, with Guid keys and optional nested
 * product, plot and season objects.
 */
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Dtos.ProdutivoCafeicultura;

public class PragaDoencaDto : BaseDto
{
    public int? COD_PRAGA_DOENCA { get; set; }
    public int COD_TALHAO { get; set; }
    public int COD_PRODUTO { get; set; }
    public int? COD_SAFRA { get; set; }
    public string? DSC_PRAGA { get; set; }

    public DateTime REFERENCIA { get; set; }
    public DateTime DAT_EVENTO { get; set; }
    public decimal DOSE { get; set; }
    public decimal? NU_VOLUME_CALDA { get; set; }

    /// <summary>
    /// Shares TipoControleEnum with the response's TIPO_CONTROLE, so both sides use the same set of
    /// control-type values.
    /// </summary>
    public TipoControleEnum TIPO_CONTROLE { get; set; }
}

public class PragaDoencaReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PRAGA_DOENCA")] public int? CodPragaDoenca { get; set; }
    [JsonPropertyName("COD_PRODUTO")] public Guid CodProduto { get; set; }
    /// <summary>
    /// The JSON key is written in mixed case, unlike the upper-case keys around it.
    /// </summary>
    [JsonPropertyName("Produto")] public ProdutoReturnDto? Produto { get; set; }
    [JsonPropertyName("COD_TALHAO")] public Guid CodTalhao { get; set; }
    [JsonPropertyName("TALHAO")] public TalhaoReturnDto? Talhao { get; set; }
    [JsonPropertyName("DSC_PRAGA")] public string? DscPraga { get; set; }
    [JsonPropertyName("REFERENCIA")] public DateTime Referencia { get; set; }
    [JsonPropertyName("DAT_EVENTO")] public DateTime DatEvento { get; set; }
    [JsonPropertyName("DOSE")] public decimal Dose { get; set; }
    [JsonPropertyName("NU_VOLUME_CALDA")] public decimal? NuVolumeCalda { get; set; }
    [JsonPropertyName("TIPO_CONTROLE")] public TipoControleEnum TipoControle { get; set; }
    [JsonPropertyName("COD_SAFRA")] public Guid? CodSafra { get; set; }
    [JsonPropertyName("SAFRA")] public SafraReturnDto? Safra { get; set; }
    [NotMapped, JsonPropertyName("NU_AREA_TALHAO")]
    public decimal NuAreaTotal { get; set; }
}
