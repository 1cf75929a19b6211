/*
 * Defines the slimmer property row for grid listings, carrying producer identity along with visit
 * and registration summaries. The summary members are virtual with plain setters, so a grid row
 * can be filled directly. PropriedadeReturnDto overrides them with getters computed from its own
 * collections.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeReturnGridDto : BaseReturnDto
{
    [JsonPropertyName("COD_PROPRIEDADE")]
    public int? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("NOME_PRODUTOR")]
    public string NOME_PRODUTOR { get; set; }

    [JsonPropertyName("NM_IMOVEL")]
    public string? NM_IMOVEL { get; set; }

    [JsonPropertyName("CPF_PRODUTOR")]
    public string? CPF_PRODUTOR { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid COD_PRODUTOR { get; set; }

    [JsonPropertyName("QTD_VISITAS")]
    public virtual int QTD_VISITAS { get; set; }

    [JsonPropertyName("ST_VISITA_AGENDADA")]
    public virtual string ST_VISITA_AGENDADA { get; set; }

    [JsonPropertyName("ST_CADASTRO_PROPRIEDADE")]
    public virtual string ST_CADASTRO_PROPRIEDADE { get; set; }

    [JsonPropertyName("HAS_PRIMEIRA_VISITA")]
    public int HAS_PRIMEIRA_VISITA { get; set; }

    /// <summary>
    /// NotMapped tells Entity Framework not to expect a database column for this per-month count.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("QTD_VISITAS_MES_ATUAL")]
    public virtual int QTD_VISITAS_MES_ATUAL { get; set; }
}
