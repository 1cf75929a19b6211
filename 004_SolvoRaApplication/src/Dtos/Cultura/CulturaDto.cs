/*
 * Culture record with upper-case property names and no JSON attributes, so its wire names follow
 * the serializer's naming policy.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.Cultura
{
    public class CulturaDto : BaseDto
    {
        public int? COD_CULTURA { get; set; }
        public string? NM_CULTURA { get; set; }
        public string? NM_VARIEDADE { get; set; }
        public string? FLG_TIPO_CULTURA { get; set; }
    }
}
