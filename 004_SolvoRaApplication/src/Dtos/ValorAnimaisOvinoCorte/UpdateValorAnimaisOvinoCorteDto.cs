/*
 * Update requests accept exactly the create fields, inherited with nothing added.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ValorAnimaisOvinoCorte
{
    public class UpdateValorAnimaisOvinoCorteDto : CreateValorAnimaisOvinoCorteDto
    {
    }
}
