/*
 * Plain data row with no JSON attributes, so its key names follow the serializer's naming policy.
 * DAT_ORDENHA is non-nullable and stays DateTime.MinValue if never set.
 */
using System;

namespace SolvoRa.Application.Dtos.Relatorios
{
    public class RelatorioHistoricoLeiteiroDataDto
    {
        public Guid COD_ANIMAL { get; set; }
        public string? DSC_IDENTIFICACAO { get; set; }
        public string? NM_ANIMAL { get; set; }
        public DateTime DAT_ORDENHA { get; set; }
        public int? DEL { get; set; }
        public decimal? VALOR_ORDENHAS { get; set; }
    }

}
