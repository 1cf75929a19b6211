/*
 * Flat cash-flow row with property, category, group, subgroup, item, harvest, Talhao, FIP area and
 * module fields, plus a quantity and a value. It declares no navigation properties, so related
 * data is held as Guid ids next to copied names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.FluxoCaixa;

public class FluxoCaixa : EntityBase
{
    public string? NM_IMOVEL { get; set; }
    public Guid ID_LANC { get; set; }
    public DateTime DATA { get; set; }
    public string? CO_CATEGORIA { get; set; }
    public string? NM_GRUPO { get; set; }
    public Guid CD_SUBGRUPO { get; set; }
    /// <summary>
    /// String form of the subgroup id. It is NotMapped, so the table never reads or writes it.
    /// </summary>
    [NotMapped]
    public string? CD_SUBGRUPO_ONLINE { get; set; }
    public string? NM_SUBGRUPO { get; set; }
    public Guid CD_ITEM { get; set; }
    public string NM_ITEM { get; set; }
    public string? DSC_SAFRA { get; set; }
    public Guid? ROWID_TALHAO { get; set; }
    public string? NM_TALHAO { get; set; }
    public Guid? ROWID_FIP_AREA { get; set; }
    public string? NM_FIP_AREA { get; set; }
    public string? DSC_MODULO { get; set; }
    public Guid? ROWID_RATEIO_DETALHADO { get; set; }
    public decimal QUANTIDADE { get; set; }
    public decimal VALOR { get; set; }
}
