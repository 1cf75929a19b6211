/*
 * Input shape for one rainfall record: control date, volume and an optional property key.
 */
namespace SolvoRa.Application.Dtos.Fruticultura
{
    public class FrutControlePluviometricoDto : BaseDto
    {
        public int? COD_CONTROLE_PLUVIOMETRICO { get; set; }
        public DateTime DAT_CONTROLE { get; set; }
        public decimal VOLUME { get; set; }
        public int? COD_PROPRIEDADE { get; set; }
    }
}
