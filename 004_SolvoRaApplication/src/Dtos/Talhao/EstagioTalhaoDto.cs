/*
 * Int-keyed stage record with no JSON name attributes.
 */
namespace SolvoRa.Application.Dtos.Talhao;

public class EstagioTalhaoDto : BaseDto
{
    public int? COD_ESTAGIO_TALHAO { get; set; }
    public string NM_ESTAGIO_TALHAO { get; set; }
}
