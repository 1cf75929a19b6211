/*
 * Input shape of a Cobertura, using int keys for the females, the male and the situation.
 * DAT_COBERTURA and FLG_INSEMINACAO_ARTIFICIAL are required value types, and unlike
 * CoberturaReturnDto it has no computed forecasts.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class CoberturaDto : BaseDto
    {
        public DateTime DAT_COBERTURA { get; set; }
        public DateTime? DAT_DIAGNOSTICO_COBERTURA { get; set; }
        public int FLG_INSEMINACAO_ARTIFICIAL { get; set; }                        
        public int? COD_COBERTURA { get; set; }
        public int? COD_FEMEA { get; set; }
        public int? COD_FEMEA_DOADORA { get; set; }
        public int? COD_MACHO { get; set; }
        public int? COD_SITUACAO_COBERTURA { get; set; }
        
        public string MOTIVO_ABORTO { get; set; }
    }
}
