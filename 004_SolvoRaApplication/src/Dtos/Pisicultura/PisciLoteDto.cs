/*
 * Flat shape of a lot with upper-case properties and no JsonPropertyName attributes, so its JSON
 * names come from the property names under the serializer's settings. PisciDespescaDto reads its
 * DAT_ENTRADA and NU_PESO_INICIAL to compute GMD_DESPESCA.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class PisciLoteDto : BaseDto
{
    public int? COD_LOTE { get; set; }
    public string? NM_LOTE { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_ESPECIE { get; set; }
    public int? COD_SISTEMA_PROD { get; set; }
    public int? NU_ANIMAIS { get; set; }
    public decimal? NU_PESO_INICIAL { get; set; }
    public decimal? NU_PREV_PESO_FINAL { get; set; }
    public DateTime? DAT_ENTRADA { get; set; }
    public DateTime? DAT_PREV_SAIDA { get; set; }
    public decimal? NU_AREA_TOTAL { get; set; }
    public int? NU_TANQUE_VIVEIRO { get; set; }
    public DateTime? DAT_ENCERRAMENTO_LOTE { get; set; }
    public int? COD_STATUS { get; set; }
    /// <summary>
    /// Only Newtonsoft.Json gets a custom converter here; System.Text.Json keeps its default bool
    /// handling.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(SolvoRa.Domain.Utilities.BoolConverterUtilities))]
    public bool? FLG_KILO_P_GRAMA { get; set; }
}
