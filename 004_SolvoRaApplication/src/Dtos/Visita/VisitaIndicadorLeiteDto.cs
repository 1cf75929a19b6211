/*
 * Holds one visit's herd figures, keyed by a Guid visit and a nullable int row key, with
 * NU_PRODUCAO_LEITE as a decimal and nullable counts by sex, age band and weaning state. With no
 * JsonPropertyName attributes, the wire names follow the property names and the serializer's
 * settings.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class VisitaIndicadorLeiteDto : BaseDto
{
    public int? COD_VISITA_INDICADOR_LEITE { get; set; }
    public Guid COD_VISITA { get; set; }
    public decimal? NU_PRODUCAO_LEITE { get; set; }
    public int? NU_VACAS_LACTACAO { get; set; }
    public int? NU_FEM_0_A_12_ALEITAMENTO { get; set; }
    public int? NU_FEM_12_A_24 { get; set; }
    public int? NU_FEM_24_A_36 { get; set; }
    public int? NU_FEM_MAIOR_36 { get; set; }
    public int? NU_VACAS_SECAS { get; set; }
    public int? NU_FEM_RECEPTORA { get; set; }
    public int? NU_FEM_DOADORA { get; set; }
    public int? NU_MACHOS_0_A_12_ALEITAMENTO { get; set; }
    public int? NU_MACHOS_MAIOR_12 { get; set; }
    public int? NU_RUFIOES { get; set; }
    public int? NU_REPRODUTORES { get; set; }
    public int? NU_MACHOS_0_A_12_DESALEITADOS { get; set; }
    public int? NU_FEM_0_A_12_DESALEITADAS { get; set; }
}
