/*
 * Indicator value row. ID, NUMERO, INDICADOR, VALOR and UNIDADE are mapped, while every member
 * marked NotMapped is skipped by Entity Framework mapping.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIndicadoresValoresDto
{
    [Description("ID")]
    public int ID { get; set; } = 0;

    [Description("NUMERO")]
    public int NUMERO { get; set; } = 0;

    [Description("INDICADOR")]
    public string INDICADOR { get; set; }

    [Description("VALOR")]
    public decimal? VALOR { get; set; } = null;

    [Description("UNIDADE")]
    public string UNIDADE { get; set; }

    /// <summary>
    /// VALOR_VIA has a Description but is NotMapped, so it is not read from a mapped column.
    /// </summary>
    [Description("VALOR_VIA")]
    [NotMapped]
    public decimal? VALOR_VIA { get; set; } = null;

    /// <summary>
    /// These plot, type, number and date members are all NotMapped and have no Description.
    /// </summary>
    [NotMapped]
    public string NM_TALHAO { get; set; }
    [NotMapped]
    public Guid? COD_TALHAO { get; set; }

    [NotMapped]
    public string TIPO { get; set; }

    [NotMapped]
    public decimal? Number { get; set; }

    [NotMapped]
    public DateTime? Date { get; set; }

}
