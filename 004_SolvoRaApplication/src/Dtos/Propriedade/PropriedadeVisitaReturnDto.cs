/*
 * Returns a property's row id, property name, municipality name and state abbreviation under
 * upper-case JSON keys.
 */
namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeVisitaReturnDto
{
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }

    [JsonPropertyName("NM_IMOVEL")]
    public string NmImovel { get; set; }

    [JsonPropertyName("NOM_MUNICIPIO")]
    public string NomMunicipio { get; set; }

    [JsonPropertyName("SIGLA_UF")]
    public string SiglaUF { get; set; }
}
