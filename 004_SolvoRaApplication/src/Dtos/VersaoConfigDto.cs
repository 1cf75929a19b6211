/*
 * Version record with a code, a description, a date, a version string and a Download flag over the
 * BaseDto audit fields.
 */
#nullable disable

namespace SolvoRa.Application.Dtos;

public class VersaoConfigDto : BaseDto
{
    public int COD_VERSAO
    {
        get; set;
    }

    public string DSC_VERSAO
    {
        get; set;
    }

    public DateTime DAT_VERSAO
    {
        get; set;
    }

    public string Version
    {
        get; set;
    }

    public bool Download
    {
        get; set;
    }
}
