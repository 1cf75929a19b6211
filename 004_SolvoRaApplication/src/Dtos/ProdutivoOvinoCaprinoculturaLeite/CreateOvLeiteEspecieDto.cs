using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criação de Espécie
    /// </summary>
    public class CreateOvLeiteEspecieDto : RequestBase
    {
        
    }
}
