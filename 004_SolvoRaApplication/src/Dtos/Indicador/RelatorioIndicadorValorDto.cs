/*
 * Wraps one nullable decimal, read and written as VALOR.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Indicador;

public class RelatorioIndicadorValorDto
{
    [JsonPropertyName("VALOR")]
    public decimal? Valor { get; set; } = null;
}
