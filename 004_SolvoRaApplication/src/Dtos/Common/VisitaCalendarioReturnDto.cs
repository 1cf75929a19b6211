/*
 * Returns one calendar entry with an int ID, a non-null START date and a title. It also carries a
 * producer name and phone number as plain strings, and the property as a Guid key plus an optional
 * nested PropriedadeReturnDto.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Propriedade;

namespace SolvoRa.Application.Dtos.Common;

public class VisitaCalendarioReturnDto : BaseReturnDto
{
    [JsonPropertyName("ID")]
    public int Id { get; set; }

    [JsonPropertyName("START")]
    public DateTime Start { get; set; }

    [JsonPropertyName("TITLE")]
    public string Title { get; set; }
    
    [JsonPropertyName("NOME_PRODUTOR")]
    public string NomeProdutor { get; set; }

    [JsonPropertyName("NUM_TELEFONE")]
    public string NumTelefone { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    
    /// <summary>
    /// Filled only when the producer embeds the property. Otherwise only COD_PROPRIEDADE identifies
    /// it.
    /// </summary>
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }
}
