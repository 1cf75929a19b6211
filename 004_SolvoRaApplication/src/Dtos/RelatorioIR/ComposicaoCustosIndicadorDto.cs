/*
 * One indicator line of the ComposicaoCustos response. VALORES is created up front, so it is not
 * null on a new instance.
 */
namespace SolvoRa.Application.Dtos.RelatorioIR
{
    public class ComposicaoCustosIndicadorDto
    {
        public int ID { get; set; }
        public int NUMERO { get; set; }
        public string INDICADOR { get; set; } = string.Empty;
        public string UNIDADE { get; set; } = string.Empty;
        public string? TALHOES_LEGENDA { get; set; }
        public ComposicaoCustosIndicadorValoresDto VALORES { get; set; } = new ComposicaoCustosIndicadorValoresDto();
    }
}
