/*
 * Input shape for a movement entry of an OvCorte lot, with a required integer lot key, a reference
 * date, optional average age and weight, and a nullable count for each kind of movement. The alias
 * makes [JsonConverter] below refer to Newtonsoft's attribute, so it takes effect only when
 * Newtonsoft.Json handles the type.
 */
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;

public class OvCorteAnimalMovimentacaoDto : BaseDto
{
    public DateTime DAT_REFERENCIA { get; set; }
    public decimal? NU_IDADE_MEDIA { get; set; }
    public decimal? NU_PESO_MEDIO { get; set; }
    /// <summary>
    /// The transfer link is a Guid, while OvCorteTransferenciaDto keys its rows with a nullable
    /// int.
    /// </summary>
    public Guid? COD_TRANSFERENCIA { get; set; }
    public int COD_CORTE_LOTE { get; set; }
    public int? COD_CORTE_ANIMAL_MOVIMENTACAO { get; set; }
    public int? COD_CORTE_FASE { get; set; }
    public int? NU_QTD_ANIMAIS_ATUAL { get; set; }
    public int? NU_QTD_AQUISICAO { get; set; }
    public int? NU_QTD_CONSUMO_DOACAO { get; set; }
    public int? NU_QTD_INICIAL { get; set; }
    public int? NU_QTD_MORTE { get; set; }
    public int? NU_QTD_NASCIMENTO { get; set; }
    public int? NU_QTD_TRANSFERENCIA { get; set; }
    public int? NU_QTD_VENDA { get; set; }
    public string OPERACAO { get; set; }
    /// <summary>
    /// Newtonsoft.Json reads and writes this nullable flag through BoolConverterUtilities, and
    /// System.Text.Json ignores the attribute.
    /// </summary>
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_MIGRACAO_DADOS { get; set; }
}
