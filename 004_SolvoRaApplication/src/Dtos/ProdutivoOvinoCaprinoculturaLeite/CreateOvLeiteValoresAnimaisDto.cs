using System.Text.Json.Serialization;
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

/// <summary>
/// Request with no fields of its own. Anything it carries comes from RequestBase.
/// </summary>
public class CreateOvLeiteValoresAnimaisDto : Requests.RequestBase
{

}
