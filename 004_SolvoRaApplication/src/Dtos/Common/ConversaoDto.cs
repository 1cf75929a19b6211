/*
 * Input form of a Conversao: its integer code, its name, an optional equivalence value and symbol,
 * and the integer code of its UnidadeMedida with an optional nested UnidadeMedidaDto.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;

namespace SolvoRa.Application.Dtos.Common
{
    public class ConversaoDto : BaseDto
    {
        public int COD_CONVERSAO { get; set; }

        public string? NM_CONVERSAO { get; set; }

        public decimal? VL_EQUIVALENCIA { get; set; }

        public string? DS_SIMBOLO { get; set; }

        public int? CD_UNIDADE_MEDIDA { get; set; }

        public virtual UnidadeMedidaDto? UNIDADE_MEDIDA { get; set; }
    }
}
