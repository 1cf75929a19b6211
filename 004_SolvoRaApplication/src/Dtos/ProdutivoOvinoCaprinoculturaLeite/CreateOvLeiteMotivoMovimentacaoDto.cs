using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criar OvLeite MotivoMovimentacao
    /// </summary>
    public class CreateOvLeiteMotivoMovimentacaoDto : RequestBase
    {
        
    }
}
