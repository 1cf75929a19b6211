/*
 * Season record tying activity, region and crop codes to a date range. Only COD_SAFRA is nullable,
 * so other missing numbers become 0 and missing dates become DateTime.MinValue.
 */
#nullable disable

namespace SolvoRa.Application.Dtos;

public class SafraDto : BaseDto
{
    #region Propriedades

    public int? COD_SAFRA
    {
        get; set;
    }
    public int COD_ATIVIDADE
    {
        get; set;
    }
    public int COD_REGIONAL
    {
        get; set;
    }
    public int COD_CULTURA
    {
        get; set;
    }
    public string DSC_SAFRA
    {
        get; set;
    }
    public DateTime DAT_INICIAL
    {
        get; set;
    }
    public DateTime DAT_FINAL
    {
        get; set;
    }
    #endregion
}
