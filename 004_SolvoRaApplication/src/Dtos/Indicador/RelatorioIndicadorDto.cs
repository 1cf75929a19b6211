/*
 * Shapes one indicator row of a report, and System.Text.Json attributes give it uppercase JSON
 * names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Indicador;

public class RelatorioIndicadorDto
{
    [JsonPropertyName("ID")]
    public int Id { get; set; }

    [JsonPropertyName("NUMERO")]
    public int Numero { get; set; }

    [JsonPropertyName("INDICADOR")]
    public string Indicador { get; set; }

    [JsonPropertyName("UNIDADE")]
    public string Unidade { get; set; }

    [JsonPropertyName("TALHOES_LEGENDA")]
    public string TalhoesLegenda { get; set; }

    /// <summary>
    /// Initialised to an empty object, so a new row never has a null VALORES.
    /// </summary>
    [JsonPropertyName("VALORES")]
    public RelatorioIndicadorValorDto Valores { get; set; } = new ();
}
