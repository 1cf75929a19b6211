/*
 * Builds two per-property views of field (talhao) soil fertility data.
 * ResumoFertilidadeTalhoesPropriedade maps each field of the property to a classification DTO
 * without further lookups. GetListRelIrTalhao builds one report row per field. When the field has
 * a latest soil sample, the row comes from that sample's recommendation grids, a computed target
 * class and a recommendation index DTO, with the grids chosen by the crop's fertilization
 * frequency type. Without a sample, it falls back to the first stored recommendation. Lookups run
 * one after another, awaited per field, and the rows are wrapped in a grid DTO with their total
 * count.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;

using SolvoRa.Domain.Entities;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using Mapster;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Text.Json;
using System.Security.Cryptography;
using System.Dynamic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Http.Headers;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Planejamento;
using System.Linq.Expressions;
using System.Transactions;

namespace SolvoRa.Application.Services;
public partial class PropriedadeService : IPropriedadeService
{
    #region IR Talhao

    public async Task<PropriedadeReturnDto> ResumoFertilidadeTalhoesPropriedade(Guid idPropriedade)
    {
        var talhoes = await _repTalhao.GetTalhoesByPropriedade(idPropriedade);
        // Crop and season names come from the most recently created entry by DataCriacao; a null
        // or empty collection gives a null name rather than an error, through the null-conditional
        // operators.
        var listaClassificSolo = talhoes.Select(talhao => new ClassificacaoSoloAmostraDto
        {
            TalhaoId = talhao.Id,
            MicroPrPersonalizado = talhao.MicroPrPersonalizado,
            PRPersonalizado = talhao.PRPersonalizado,
            AreaTalhao = talhao.Area,
            Talhao = talhao.Nome,
            Cultura = talhao.Culturas?.OrderByDescending(c => c.DataCriacao).FirstOrDefault()?.Descricao,
            NomeSafra = talhao.Safras?.OrderByDescending(s => s.DataCriacao).FirstOrDefault()?.Descricao,
            AreaCultivo = talhao.AreaPlantada,
            ProdMediaEsperada = talhao.ProdEstimada,
            PRNTCalcAplicado = talhao.PRNTCalcAplicado,
            ClassifSoloManual = talhao.ClassifSoloManual,
            IrUltimaAmostra = (int?)talhao.IrUltimaAmostra,
        }).ToList();

        PropriedadeReturnDto response = new()
        {
            listaClassificSolo = listaClassificSolo
        };

        return response;
    }

    public async Task<DxDataGridDto<RelIrTalhaoDto>> GetListRelIrTalhao(Guid idPropriedade)
    {
        // The technician record supplies the city and state copied into every row, in both
        // branches below.
        var tecnico = await _proPriedadeTecnicoRepository.GetByIdPropriedade(idPropriedade);
        var talhoes = await _talhaoRepository.Get_By_Unidade_Producao(idPropriedade);
        List<RelIrTalhaoDto> listItens = new List<RelIrTalhaoDto>();

        // Each field adds exactly one row whichever branch it takes, so the row count equals the
        // field count.
        foreach (var talhao in talhoes)
        {
            // Whether a latest sample exists decides the branch: sample-based recommendation
            // versus fallback to stored recommendations.
            AnaliseSoloAmostra analiseSoloAmostra = await GetUltimaAmostra(talhao.Id);
            if (analiseSoloAmostra != null)
            {
                // Each grid lookup is keyed by field, recommendation type and sample id, so the
                // grids belong to this specific sample. Only the start-of-planting or pre-planting
                // pairs are read below.
                TalhaoRecomendacao gridRecomendacaoPosPlantio = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.PospPlantio, analiseSoloAmostra.Id);
                TalhaoRecomendacao gridRecomendacaoPosPlantioVinc = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.PospPlantioVinculada, analiseSoloAmostra.Id);
                TalhaoRecomendacao gridRecomendacaoInicioPlantio = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.InicioPlantio, analiseSoloAmostra.Id);
                TalhaoRecomendacao gridRecomendacaoInicioPlantioVinc = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.InicioPlantioVinculada, analiseSoloAmostra.Id);
                TalhaoRecomendacao gridRecomendacaoPreplantio = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.PreplantioBase, analiseSoloAmostra.Id);
                TalhaoRecomendacao gridRecomendacaoPreplantioVinc = await GetTalhaoRecomendacao(talhao.Id, (int)ETalhaoRecomendacaoTipo.PreplantioVinculada, analiseSoloAmostra.Id);

                // The target class result feeds the index DTO. For frequency type 3 it also
                // supplies the analysis status to the start-of-planting computation.
                ClasseAlvoResult classeAlvoResult = _gridClasseAlvo.Processar(analiseSoloAmostra, talhao);

                IndiceRecomendacaoDTO indiceRecomendacaoRetornoDTO = await GerarIndiceRecomendacaoDTO(talhao.Id, analiseSoloAmostra.Id, classeAlvoResult);

                // If no crop is found, grid selection is skipped and the index DTO from
                // GerarIndiceRecomendacaoDTO goes to printing as generated.
                Cultura? cultura = await _repCultura.GetByIdAsync(talhao.CulturaId);

                TalhaoRecomendacao gridVinculada = new();
                TalhaoRecomendacao gridBase = new();
                TalhaoPosPlantioEmergencialResultado gridResultado = new();
                int idRecomendacao = 0;
                if (cultura != null)
                {
                    // Frequency type 3 runs _gridInicioPlantio in Lavoura mode with the field's
                    // applied base and linked settings. Any other value takes the pre-planting
                    // grids as they are, with no computation.
                    if (cultura.TipoFrequenciaAdubacao == 3)
                    {
                        gridVinculada = gridRecomendacaoInicioPlantioVinc;
                        gridBase = gridRecomendacaoInicioPlantio;
                        // The index is taken from the selected base grid before the computation
                        // and passed in as indiceRecomendacao.
                        idRecomendacao = (int)gridBase.IndiceRecomendacao;
                        gridResultado = _gridInicioPlantio.Executar(new()
                        {
                            analiseSoloCorrigida = analiseSoloAmostra,
                            statusAnalise = classeAlvoResult.statusAnalise,
                            modo = EModoRecomendacaoPosPlantio.Lavoura,
                            casasBase = talhao.RecomendacaoCalcAplicado,
                            casasVinculada = talhao.RecomendacaoVincCalcAplicado,
                            gridBase = gridBase,
                            gridVinculada = gridVinculada,
                            indiceRecomendacao = idRecomendacao
                        });
                    }
                    else
                    {
                        // Pre-planting grids are wrapped unchanged in a result object, so both
                        // branches end with the same GridBase/GridVinculada shape.
                        gridBase = gridRecomendacaoPreplantio;
                        gridVinculada = gridRecomendacaoPreplantioVinc;
                        idRecomendacao = (int)gridBase.IndiceRecomendacao;
                        gridResultado = new TalhaoPosPlantioEmergencialResultado()
                        {
                            GridBase = gridBase,
                            GridVinculada = gridVinculada
                        };
                    }

                    // Replacing the index DTO's grid with the result's base grid means IndiceIr in
                    // the row below reads the index from this selected grid.
                    indiceRecomendacaoRetornoDTO.TalhaoRecomendacao = gridResultado.GridBase;
                    // This points the base grid's TalhaoRecomendacaoVinculada property at the
                    // linked grid, so it travels with the base grid.
                    // Only the base grid is passed on to the printed report, through
                    // indiceRecomendacaoRetornoDTO.
                    gridResultado.GridBase.TalhaoRecomendacaoVinculada = gridResultado.GridVinculada;
                }

                // MacroPr uses the custom PR when TipoPR is 1, with null becoming 0. Otherwise it
                // is derived from PlantioReduzido through ComputeProfundidade. MicroPr follows the
                // same rule with TipoMicroPr, MicroPrPersonalizado and MicroPrPersPR.
                listItens.Add(new RelIrTalhaoDto
                {
                    CodigoTalhao = talhao.Codigo,
                    NomeTalhao = talhao.Nome,
                    AreaTalhao = talhao.Area,
                    MacroPr = talhao.TipoPR == 1 ? (talhao.PRPersonalizado ?? 0) : TalhaoResultado.ComputeProfundidade((int?)talhao.PlantioReduzido),
                    MicroPr = talhao.TipoMicroPr == 1 ? (talhao.MicroPrPersonalizado ?? 0) : TalhaoResultado.ComputeProfundidade(talhao.MicroPrPersPR),
                    SoloInfo = _gridImpressao.Executar(indiceRecomendacaoRetornoDTO),
                    ProfAmostragem = analiseSoloAmostra.ProfAmostragem,
                    DtRealizacao = analiseSoloAmostra.DtRealizacao,
                    IndiceIr = ((int?)indiceRecomendacaoRetornoDTO.TalhaoRecomendacao.IndiceRecomendacao),
                    Cidade = tecnico.Cidade,
                    UFTecnico = tecnico.UF,

                    ProdutividadeEstimada = talhao.ProdEstimada,
                    TipoEnvioProdutividade = talhao.TipoEnvioProdutividade,
                });
            }
            else
            {
                // Starts from an empty recommendation so the printer and IndiceIr still get an
                // object when no stored recommendation exists.
                TalhaoRecomendacao gridRecomendacao = new();
                List<TalhaoRecomendacao> lstGridRecomendacao = await GetListTalhaoRecomendacao(talhao.Id);
                // Both a null and an empty list keep the empty default; otherwise the first
                // element is taken as returned, with no ordering applied here.
                if (lstGridRecomendacao != null && lstGridRecomendacao.Count > 0)
                {
                    gridRecomendacao = lstGridRecomendacao[0];
                }

                // In this branch ProfAmostragem and DtRealizacao are left unset, since there is no
                // sample to read them from.
                listItens.Add(new RelIrTalhaoDto
                {
                    CodigoTalhao = talhao.Codigo,
                    NomeTalhao = talhao.Nome,
                    AreaTalhao = talhao.Area,
                    MacroPr = talhao.TipoPR == 1 ? (talhao.PRPersonalizado ?? 0) : TalhaoResultado.ComputeProfundidade((int?)talhao.PlantioReduzido),
                    MicroPr = talhao.TipoMicroPr == 1 ? (talhao.MicroPrPersonalizado ?? 0) : TalhaoResultado.ComputeProfundidade(talhao.MicroPrPersPR),
                    SoloInfo = _gridImpressao.Executar(new IndiceRecomendacaoDTO
                    {
                        TalhaoRecomendacao = gridRecomendacao,
                        PROPwin = 20,
                        MicroLavouraPR = 20,
                        PlantioReduzido = 20,
                        Passo = 20,
                        MicroPR = 20
                    }),
                    IndiceIr = ((int?)gridRecomendacao.IndiceRecomendacao),
                    Cidade = tecnico.Cidade,
                    UFTecnico = tecnico.UF,

                    ProdutividadeEstimada = talhao.ProdEstimada,
                    TipoEnvioProdutividade = talhao.TipoEnvioProdutividade,
                });
            }

        }

        // TotalCount is simply the number of rows built. There is no paging, so it always matches
        // Data's length.
        int totalItens = listItens.Count();

        DxDataGridDto<RelIrTalhaoDto> dxDataGridDto = new()
        {
            Data = listItens,
            TotalCount = totalItens
        };

        return dxDataGridDto;

    }

    #endregion
}
