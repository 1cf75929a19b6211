/*
 * Optional start and end dates; either bound may be null.
 */
namespace SolvoRa.Application.Dtos.RelatorioIR
{
    public class FiltroBaseDto
    {
        public DateTime? DAT_INICIAL { get; set; }
        public DateTime? DAT_FINAL { get; set; }
    }
}
