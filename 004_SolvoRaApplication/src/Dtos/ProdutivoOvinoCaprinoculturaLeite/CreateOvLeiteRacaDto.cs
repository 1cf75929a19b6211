using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Raça
    /// </summary>
    public class CreateOvLeiteRacaDto : RequestBase
    {
        
    }
}
