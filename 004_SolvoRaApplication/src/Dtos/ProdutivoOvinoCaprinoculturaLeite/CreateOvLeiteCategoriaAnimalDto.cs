using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite
{
    /// <summary>
    /// Dto de criar OvLeite CategoriaAnimal
    /// </summary>
    public class CreateOvLeiteCategoriaAnimalDto : RequestBase
    {
        
    }
}
