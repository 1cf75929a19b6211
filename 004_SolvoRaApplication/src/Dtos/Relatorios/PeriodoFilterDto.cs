/*
 * A wide report filter that extends the base filter with optional dates, codes and Guid or string
 * arrays. No property has JsonPropertyName, so the JSON names match the C# names as written. The
 * arrays are set to null, so they remain null unless the JSON supplies them.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class PeriodoFilterDto : FilterBaseDto
{
    public DateTime? ANO { get; set; }
    public DateTime? DAT_FINAL { get; set; }
    public DateTime? DAT_INICIAL { get; set; }
    public Guid? COD_ANO_SAFRA { get; set; }
    public Guid? COD_CULTURA { get; set; }
    public Guid? COD_TALHAO { get; set; }
    public Guid? COD_TALHAO_CULTURA { get; set; }
    public Guid[] COD_CORTE_ANIMAL_CATEGORIA { get; set; } = null!;
    public Guid[] COD_CORTE_LOTE { get; set; } = null!;
    public Guid[] COD_CORTE_TIPO_MANEJO { get; set; } = null!;
    public Guid[] COD_HORTALICA { get; set; } = null!;
    public Guid[] COD_LOTE { get; set; } = null!;
    public int? TIPO_PRODUTO { get; set; } 
    public string[] TIPO_MOVIMENTACAO { get; set; } = null!;
    /// <summary>
    /// TIPO_RELATORIO starts at 1, so it stays 1 when the JSON omits it; an explicit null still
    /// replaces it.
    /// </summary>
    public int? TIPO_RELATORIO { get; set; } = 1; 
}
