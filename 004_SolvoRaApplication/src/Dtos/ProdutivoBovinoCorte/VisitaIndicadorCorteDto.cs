/*
 * Carries the beef-herd counts recorded on one visit. It covers breeding animals, females and
 * males by rearing phase, and the age bands named in the property names.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class VisitaIndicadorCorteDto : BaseDto
{
    public int? COD_VISITA_INDICADOR_CORTE { get; set; }

    public int COD_VISITA { get; set; }
    /// <summary>
    /// Every count is nullable, so an unrecorded count stays null and is not read as zero. Only
    /// COD_VISITA is required, as a plain int.
    /// </summary>
    public int? NU_REPRODUTORES { get; set; }
    public int? NU_RUFIOES { get; set; }
    public int? NU_MATRIZES { get; set; }
    public int? NU_FEMEAS_ALEITAMENTO { get; set; }
    public int? NU_FEMEAS_RECRIA { get; set; }
    public int? NU_FEMEAS_TERMINACAO { get; set; }
    public int? NU_MACHOS_ALEITAMENTO { get; set; }
    public int? NU_MACHOS_RECRIA { get; set; }
    public int? NU_MACHOS_TERMINACAO { get; set; }
    public int? NU_DOADORAS { get; set; }
    public int? NU_FEM_3_A_6 { get; set; }
    public int? NU_MACHO_0_A_3 { get; set; }
    public int? NU_MACHO_3_A_6 { get; set; }
    public int? NU_FEM_0_A_3 { get; set; }
    public int? NU_MACHOS_6_ACIMA { get; set; }
    public int? NU_FEMEAS_6_ACIMA { get; set; }
}
