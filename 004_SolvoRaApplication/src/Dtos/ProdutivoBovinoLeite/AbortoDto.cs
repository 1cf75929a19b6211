/*
 * Carries bovine abortion data in three shapes. AbortoDto holds integer keys. AbortoPostDto
 * receives a JSON request and expands it into domain Aborto entities. AbortoReturnDto is the JSON
 * response, with a Guid coverage key and a nested coverage object.
 */
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class AbortoDto : BaseDto
{
    public int? COD_ABORTO_ANIMAL { get; set; }
    public int COD_COBERTURA { get; set; }
    public DateTime DAT_ABORTO { get; set; }   
}
public class AbortoPostDto : RequestBase
{
    [JsonPropertyName("COD_SITUACAO_COBERTURA")]
    public string COD_SITUACAO_COBERTURA { get; set; }

    /// <summary>
    /// Defaults to an empty array, so a request without this key expands to no entities.
    /// </summary>
    [JsonPropertyName("COBERTURA")] public Guid[] COBERTURA { get; set; } = Array.Empty<Guid>();

    [JsonPropertyName("DAT_ABORTO")]
    public DateTime DAT_ABORTO { get; set; }

    [JsonPropertyName("MOTIVO_ABORTO")] public Guid[] MOTIVO_ABORTO { get; set; } = Array.Empty<Guid>();
    
    [JsonPropertyName("DSC_ABORTO")] public string? DSC_ABORTO { get; set; }
    /// <summary>
    /// Builds one Aborto per Guid in COBERTURA, and each one gets the request's DAT_ABORTO and
    /// DSC_ABORTO. For example, two coverage ids give two entities with the same date, and an empty
    /// array gives an empty set. Whether equal entries collapse in the HashSet depends on Aborto's
    /// own equality.
    /// </summary>
    public ICollection<Aborto> ToAbortosAnimal()
    {
        var abortosAnimal = new HashSet<Aborto>();
        foreach (var idCobertura in COBERTURA)
        {
            var aborto = new Aborto
            {
                CodCobertura = idCobertura,
                DatAborto = DAT_ABORTO,
                DSC_ABORTO = DSC_ABORTO
            };
            abortosAnimal.Add(aborto);
        }

        return abortosAnimal;
    }
}
    
public class AbortoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_ABORTO_ANIMAL")]
    public int? CodAborto { get; set; }
    [JsonPropertyName("COD_COBERTURA")]
    public Guid CodCobertura { get; set; }
    [JsonPropertyName("DAT_ABORTO")]
    public DateTime DatAborto { get; set; }
    [JsonPropertyName("Cobertura")]
    public CoberturaReturnDto Cobertura { get; set; }
}
