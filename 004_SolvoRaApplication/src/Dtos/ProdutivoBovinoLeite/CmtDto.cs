/*
 * Input shape of a CMT record, using int keys in COD_ANIMAL and COD_ANALISE_LEITE, a required
 * DAT_ANALISE and four nullable string values. It carries no JSON attributes.
 */
using System;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class CmtDto : BaseDto
    {
        public int? COD_CMT { get; set; }
        public string? DSC_NOME { get; set; }
        public int COD_ANIMAL { get; set; }
        public int COD_ANALISE_LEITE { get; set; }
        public DateTime DAT_ANALISE { get; set; }
        public string? AE { get; set; }
        public string? AD { get; set; }
        public string? PE { get; set; }
        public string? PD { get; set; }
    }
}
