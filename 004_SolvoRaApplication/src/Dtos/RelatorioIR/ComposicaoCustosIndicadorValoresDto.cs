/*
 * Holds the single decimal value of an indicator, which defaults to zero.
 */
namespace SolvoRa.Application.Dtos.RelatorioIR
{
    public class ComposicaoCustosIndicadorValoresDto
    {
        public decimal VALOR { get; set; }
    }
}
