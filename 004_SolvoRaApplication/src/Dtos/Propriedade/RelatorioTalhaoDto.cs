/*
 * Holds one row of a plot report: plot and activity names, activation dates, area, value, useful
 * life, formation costs and crop depreciation. C# names are PascalCase, while JSON keeps the
 * upper-case keys.
 */
namespace SolvoRa.Application.Dtos.Propriedade;

public class RelatorioTalhaoDto
{
    [JsonPropertyName("NM_TALHAO")]
    public string NomeTalhao { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DataAtivacao { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DataInativacao { get; set; }

    [JsonPropertyName("NM_ATIVIDADE")]
    public string NomeAtividade { get; set; }

    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal? AreaTotal { get; set; }

    [JsonPropertyName("VALOR_TOTAL")]
    public decimal? ValorTotal { get; set; }

    [JsonPropertyName("VIDA_UTIL")]
    public decimal? VidaUtil { get; set; }

    [JsonPropertyName("CUSTO_FORMACAO")]
    public decimal? CustoFormacao { get; set; }

    [JsonPropertyName("CUSTO_FORMACAO_TALHAO")]
    public decimal? CustoFormacaoTalhao { get; set; }

    [JsonPropertyName("DEPRECIACAO_LAVOURA")]
    public decimal? DepreciacaoLavoura { get; set; }

    /// <summary>
    /// This is the only code field, a nullable Guid for the plot stage.
    /// </summary>
    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? CodEstagioTalhao { get; set; }
}
