/*
 * Report result made of data rows and month columns, both starting as empty lists.
 */
namespace SolvoRa.Application.Dtos.Relatorios;

public class ResultRelatorioDto
{
    public List<ItemFluxoDto> data { get; set; } = new List<ItemFluxoDto>();
    public List<ColunaMesRelatorioDto> columns { get; set; } = new List<ColunaMesRelatorioDto>();
}
