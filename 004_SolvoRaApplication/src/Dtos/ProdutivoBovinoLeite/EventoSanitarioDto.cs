/*
 * Input shape of an EventoSanitario that links an animal and an event type by int keys, with the
 * event date and a free-text observation.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite
{
    public class EventoSanitarioDto : BaseDto
    {
        public int? COD_EVENTO_SANITARIO { get; set; }
        public DateTime DAT_EVENTO { get; set; }
        public int COD_ANIMAL { get; set; }
        public int COD_TIPO_EVENTO_SANITARIO { get; set; }
        public string DSC_OBSERVACAO { get; set; }
    }
}
