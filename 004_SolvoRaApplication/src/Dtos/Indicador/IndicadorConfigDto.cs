/*
 * Carries one configuration row of an indicator as plain nullable properties and has no behaviour
 * of its own.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Indicador;

namespace SolvoRa.Application.Dtos.Indicador;

public class IndicadorConfigDto : BaseDto
{
    public int? COD_INDICADOR_CONFIG { get; set; }
    public string DSC_VARIAVEL { get; set; }
    public int? COD_INDICADOR { get; set; }
    public int? COD_ATIVIDADE { get; set; }
    /// <summary>
    /// Groups, subgroups and items each take an IN id and a NOT id, and null leaves that slot
    /// unset.
    /// </summary>
    public int? COD_GRUPO_IN { get; set; }
    public int? COD_GRUPO_NOT { get; set; }
    public int? COD_SUBGRUPO_IN { get; set; }
    public int? COD_SUBGRUPO_NOT { get; set; }
    public int? COD_ITEM_IN { get; set; }
    public int? COD_ITEM_NOT { get; set; }

}
