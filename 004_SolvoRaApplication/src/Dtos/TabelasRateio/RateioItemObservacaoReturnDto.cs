/*
 * Serializes an observacao on a rateio item under upper-case wire names over PascalCase
 * properties. The user and item links are Guids here, not the ints of RateioItemObservacaoDto, and
 * each can carry its embedded UsuarioReturnDto or RateioItemsReturnDto.
 */
using SolvoRa.Application.Dtos.Usuario;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.TabelasRateio;

public class RateioItemObservacaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_RATEIO_ITEM_OBSERVACAO")]
    public int? CodRateioItemObservacao { get; set; }
    [JsonPropertyName("COD_USUARIO")]
    public Guid CodUsuario { get; set; }
    [JsonPropertyName("USUARIO")]
    public UsuarioReturnDto Usuario { get; set; }
    [JsonPropertyName("COD_RATEIO_ITEM")]
    public Guid CodRateioItem { get; set; }
    /// <summary>
    /// Embedding RateioItemsReturnDto also brings in its own nested Rateio, Talhao, Safra and other
    /// objects when they are set.
    /// </summary>
    [JsonPropertyName("RATEIO_ITEM")]
    public RateioItemsReturnDto RateioItem { get; set; }
    [JsonPropertyName("NOM_COLUNA")]
    public string NomColuna { get; set; }
    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DscObservacao { get; set; }
    [JsonPropertyName("DAT_OBSERVACAO")]
    public DateTime DatObservacao { get; set; }
    [JsonPropertyName("DAT_LEITURA")]
    public DateTime? DatLeitura { get; set; }
}
