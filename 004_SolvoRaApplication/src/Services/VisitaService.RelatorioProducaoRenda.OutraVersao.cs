/*
 * Builds a production and income indicator report for one property over a date range. It loads
 * every visit column and the property's visit rows for the range, where one visit can span several
 * rows. For each distinct visit it fetches that visit's indicators and, for each indicator, the
 * matching item. Each indicator becomes one DTO whose five income slots come from the visit's rows
 * at five fixed positions in the column list. Every visit, indicator and item lookup is a separate
 * awaited call through _unitOfWorkCommon.
 */
using System.IO.Compression;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using Mapster;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        public async Task<List<RelIndicadorProducaoRendaReturnDto>> GetRelIndicadorProducaoRendaAsync(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal)
        {
            List<RelIndicadorProducaoRendaReturnDto> listaRetorno = [];

            // The order of this list matters, because the income slots are picked by position in
            // it rather than by id.
            List<VisitaColuna> listaColuna = await _unitOfWorkCommon.VisitaColuna.RetornarTodosAsync();

            // These are zero-based indexes into listaColuna, not column ids, so listaColuna needs
            // at least 80 entries or indexing throws. Entry k fills income slot k+1 in the switch
            // below, so index 69 at k=2 feeds slot 3.
            List<int> listaColunaRenda = [59, 64, 69, 74, 79];

            // Each row pairs a visit Id with one IdVisitaColuna value, so the same visit Id
            // repeats across rows.
            List<Visita> listaVisita = await _unitOfWorkCommon.Visita.SelectPorPropriedadeAsync(idPropriedade, dataInicial, dataFinal);

            // FindIndex returns the first row with this Id, so a smaller index means the visit was
            // already handled.
            for (int i = 0; i < listaVisita.Count; i++)
            {
                // Only the first row of each visit is processed; later rows of the same visit are
                // skipped.
                if (listaVisita.FindIndex(x => x.Id == listaVisita[i].Id) < i)
                    continue;

                // One report row is produced per indicator of each visit. A visit with no
                // indicators adds nothing.
                List<VisitaIndicadorProducaoRenda> indicadoresProducaoRenda = await _unitOfWorkCommon.VisitaIndicadorProducaoRenda.RetornarPorVisitaAsync(listaVisita[i].Id);

                for (int j = 0; j < indicadoresProducaoRenda.Count; j++)
                {
                    var indicador = indicadoresProducaoRenda[j];

                    // The item can be null, and then the four description fields keep their
                    // defaults.
                    Item item = await _unitOfWorkCommon.Item.RetornarAsync(indicador.IdItem);

                    RelIndicadorProducaoRendaReturnDto item1 = new();

                    item1.IdVisita = listaVisita[i].Id;
                    item1.IdPropriedade = listaVisita[i].IdPropriedade;

                    item1.VisitaIndicadorProdutividade = indicador;

                    if (item != null)
                    {
                        item1.Indicador = item.Descricao;
                        item1.TipoIndicador = item.TipoProduto;
                        item1.StatusIndicador = item.StatusItem;
                        item1.DataInclusaoIndicador = item.DataInclusao;
                    }

                    // For each slot the code resolves the column id at the fixed position, then
                    // finds this visit's row for that column.
                    for (int k = 0; k < listaColunaRenda.Count; k++)
                    {
                        // The search covers all rows, not just row i, so values in other rows of
                        // the same visit are found. If several rows match, the first one wins.
                        var valor = listaVisita.Where(x => x.Id == listaVisita[i].Id && x.IdVisitaColuna == listaColuna[listaColunaRenda[k]].Id).FirstOrDefault();

                        if (valor != null)
                        {
                            // These shared fields are overwritten by every slot that finds a row,
                            // so the last matching slot decides them. This happens even for slots
                            // 2 to 5 whose Valor is not positive.
                            item1.DataVisita = valor.DataVisita;

                            item1.CodigoCultura = valor.CodigoCultura;
                            item1.CodigoSafra = valor.CodigoSafra;
                            item1.idSafra = valor.idSafra;

                            item1.IdUnidadeMedida = valor.IdUnidadeMedida;
                            item1.AbreviacaoUnidadeMedida = valor.AbreviacaoUnidadeMedida;

                            item1.DataPlantio = valor.DataPlantio;

                            item1.CodigoIndicador = valor.CodigoIndicador;

                            switch (k)
                            {
                                // Slot 1 is copied whatever its Valor, including zero or negative
                                // values. Slots 2 to 5 are copied only when Valor > 0, and
                                // otherwise they keep their defaults.
                                case 0: // RENDA 1
                                    {
                                        item1.IdVisitaColuna1 = valor.IdVisitaColuna;
                                        item1.Coluna1 = valor.DescricaoColunaAuxiliar;
                                        item1.ValorColuna1 = valor.Valor;
                                        item1.CodigoOperacao1 = valor.CodigoOperacao;
                                        break;
                                    }
                                case 1: // RENDA 2
                                    {
                                        if (valor.Valor > 0)
                                        {
                                            item1.IdVisitaColuna2 = valor.IdVisitaColuna;
                                            item1.Coluna2 = valor.DescricaoColunaAuxiliar;
                                            item1.ValorColuna2 = valor.Valor;
                                            item1.CodigoOperacao2 = valor.CodigoOperacao;
                                        }
                                        break;
                                    }
                                case 2: // RENDA 3
                                    {
                                        if (valor.Valor > 0)
                                        {
                                            item1.IdVisitaColuna3 = valor.IdVisitaColuna;
                                            item1.Coluna3 = valor.DescricaoColunaAuxiliar;
                                            item1.ValorColuna3 = valor.Valor;
                                            item1.CodigoOperacao3 = valor.CodigoOperacao;
                                        }
                                        break;
                                    }
                                case 3: // RENDA 4
                                    {
                                        if (valor.Valor > 0)
                                        {
                                            item1.IdVisitaColuna4 = valor.IdVisitaColuna;
                                            item1.Coluna4 = valor.DescricaoColunaAuxiliar;
                                            item1.ValorColuna4 = valor.Valor;
                                            item1.CodigoOperacao4 = valor.CodigoOperacao;
                                        }
                                        break;
                                    }
                                case 4: // RENDA 5
                                    {
                                        if (valor.Valor > 0)
                                        {
                                            item1.IdVisitaColuna5 = valor.IdVisitaColuna;
                                            item1.Coluna5 = valor.DescricaoColunaAuxiliar;
                                            item1.ValorColuna5 = valor.Valor;
                                            item1.CodigoOperacao5 = valor.CodigoOperacao;
                                        }
                                        break;
                                    }
                            }
                        }
                    }

                    // The row is added even when no slot matched, and then it carries only the
                    // ids, the indicator and any item fields.
                    listaRetorno.Add(item1);
                }
            }

            // Rows come out in visit-row order, and within each visit in the order the indicators
            // were returned.
            return listaRetorno;
        }
    }
}
