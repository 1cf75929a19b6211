/*
 * Update request that inherits every field of CreateOvLeiteLoteProducaoDto and adds none.
 */
namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class UpdateOvLeiteLoteProducaoDto : CreateOvLeiteLoteProducaoDto
{
}
