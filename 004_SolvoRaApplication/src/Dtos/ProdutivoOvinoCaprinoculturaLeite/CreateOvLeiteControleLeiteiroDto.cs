using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de Controle leiteiro
    /// </summary>
    public class CreateOvLeiteControleLeiteiroDto : RequestBase
    {
        
    }
}
