/*
 * Registers Mapster mappings between the fruit-growing entities and their DTOs, running in both
 * directions. Entity-to-ReturnDto configs turn navigation properties into nested objects and copy
 * the plot's NuAreaTotal into an area field. They also reduce child link collections to arrays of
 * codes, keeping only rows whose DatExclusao is null. Input-DTO-to-entity configs copy the
 * upper-snake-case DTO fields onto the entity members and force Ativo to true. They keep the
 * incoming RowId unless it is Guid.Empty, in which case a fresh Guid is generated. The mappings
 * apply only to adaptations made after Configure has run.
 */
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Fruticultura;
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Produtos;

namespace SolvoRa.Application.Configurations.Fruticultura;

/// <summary>
/// Holds the fruit-growing mapping setup as a single static entry point with no state of its own;
/// the registrations it makes live in Mapster's global configuration for each type pair.
/// </summary>
internal static class FruticulturaConfigurator
{
    /// <summary>
    /// Must run before any Adapt call that involves these types, or those calls fall back to
    /// Mapster's plain name matching. Under name matching, fields such as COD_TALHAO never reach
    /// CodTalhaoInt, and RowId is not regenerated. Each NewConfig call replaces any earlier config
    /// for the same pair, so calling this method twice re-registers the mappings rather than
    /// stacking them. The bare NewConfig calls for lookup types only reset those pairs to default
    /// member matching. In the PosColheita and Poda return maps, a record with three link rows, one
    /// of them with DatExclusao set, yields an array of two codes.
    /// </summary>
    public static void Configure()
    {

        //FrutControlePluviometricoReturnDto
        TypeAdapterConfig<FrutControlePluviometrico, FrutControlePluviometricoReturnDto>.NewConfig()

            .Map(
                dest => dest.Propriedade,
                src => src.CodPropriedadeNavigation
            );

        //FrutFinalidadeFrutPodaReturnDto
        TypeAdapterConfig<FrutFinalidadeFrutPoda, FrutFinalidadeFrutPodaReturnDto>.NewConfig()

            .Map(
                dest => dest.FrutPoda,
                src => src.CodFrutPodaNavigation
            )
            .Map(
                dest => dest.FrutFinalidadePoda,
                src => src.CodFrutFinalidadePodaNavigation
            );

        

        //FrutMetodoControlePragaReturnDto
        TypeAdapterConfig<FrutMetodoControlePraga, FrutMetodoControlePragaReturnDto>.NewConfig()
            .Map(
                dest => dest.FrutMetodo,
                src => src.CodFrutMetodoNavigation
            )
            .Map(
                dest => dest.FrutControlePraga,
                src => src.CodFrutControlePragaNavigation
            );

        //FrutProcessoPosColheitaReturnDto
        TypeAdapterConfig<FrutProcessoPosColheita, FrutProcessoPosColheitaReturnDto>.NewConfig()
            .Map(
                dest => dest.FrutProcesso,
                src => src.CodFrutProcessoNavigation
            )
            .Map(
                dest => dest.FrutPosColheita,
                src => src.CodFrutPosColheitaNavigation
            );

        //FrutInsumoPosColheitaReturnDto
        TypeAdapterConfig<FrutInsumoPosColheita, FrutInsumoPosColheitaReturnDto>.NewConfig()
            .Map(
                dest => dest.FrutInsumo,
                src => src.CodFrutInsumoNavigation
            )
            .Map(
                dest => dest.FrutPosColheita,
                src => src.CodFrutPosColheitaNavigation
            );

        //FrutIrrigacaoReturnDto
        TypeAdapterConfig<FrutIrrigacao, FrutIrrigacaoReturnDto>.NewConfig()
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                dest => dest.TipoIrrigacao,
                src => src.CodTipoIrrigacaoNavigation
            )
            .Map(
                dest => dest.NmTipoIrrigacao,
                src => src.CodTipoIrrigacaoNavigation.NmTipoIrrigacao
            );

        //FrutPosColheitaReturnDto
        TypeAdapterConfig<FrutPosColheita, FrutPosColheitaReturnDto>.NewConfig()
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                dest => dest.FrutColheitaProducao,
                src => src.CodFrutColheitaProducaoNavigation
            )
            .Map(
                dest => dest.NuAreaTalhao,
                src => src.CodTalhaoNavigation.NuAreaTotal
            )
            .Map(
                dest => dest.FrutInsumo,
                src => src.FrutInsumoPosColheita.Where(w => w.DatExclusao == null).Select(f => f.CodFrutInsumo).ToArray()
            )
            .Map(
                dest => dest.FrutProcesso,
                src => src.FrutProcessoPosColheita.Where(w => w.DatExclusao == null).Select(f => f.CodFrutProcesso).ToArray()
            );

        //FrutPodaReturnDto
        TypeAdapterConfig<FrutPoda, FrutPodaReturnDto>.NewConfig()
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                dest => dest.FrutTipoPoda,
                src => src.CodFrutTipoPodaNavigation
            )
            .Map(
                dest => dest.NuAreaTalhao,
                src => src.CodTalhaoNavigation.NuAreaTotal
            )
            .Map(
                dest => dest.FrutFinalidadePoda,
                src => src.FrutFinalidadeFrutPoda.Where(w => w.DatExclusao == null).Select(f => f.CodFrutFinalidadePoda).ToArray()
            );

        //FrutErvaDaninhaReturnDto
        TypeAdapterConfig<FrutErvaDaninha, FrutErvaDaninhaReturnDto>.NewConfig()
            .Map(
                dest => dest.Produto,
                src => src.CodProdutoNavigation
            )
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                 dest => dest.NuAreaTalhao,
                 src => src.CodTalhaoNavigation.NuAreaTotal
             );

        //FrutControlePragaReturnDto
        TypeAdapterConfig<FrutControlePraga, FrutControlePragaReturnDto>.NewConfig()
            .Map(
                dest => dest.Produto,
                src => src.CodProdutoNavigation
            )
            .Map(
                dest => dest.FrutPraga,
                src => src.CodFrutPragaNavigation
            )
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                 dest => dest.NuAreaTalhao,
                 src => src.CodTalhaoNavigation.NuAreaTotal
             );

        //FrutColheitaProducaoReturnDto
        TypeAdapterConfig<FrutColheitaProducao, FrutColheitaProducaoReturnDto>.NewConfig()
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                dest => dest.NuAreaTalhao,
                src => src.CodTalhaoNavigation.NuAreaTotal
            );

        //FrutAdubacaoCorrecaoSoloReturnDto
        TypeAdapterConfig<FrutAdubacaoCorrecaoSolo, FrutAdubacaoCorrecaoSoloReturnDto>.NewConfig()
            .Map(
                dest => dest.Talhao,
                src => src.CodTalhaoNavigation
            )
            .Map(
                dest => dest.FrutOperacaoAdubacao,
                src => src.CodFrutOperacaoAdubacaoNavigation
            )
            .Map(
                dest => dest.NuAreaTotal,
                src => src.CodTalhaoNavigation.NuAreaTotal
            );

        //FrutOperacaoAdubacaoReturnDto

        TypeAdapterConfig<FrutOperacaoAdubacao, FrutOperacaoAdubacaoReturnDto>.NewConfig();

        //FrutMetodoReturnDto

        TypeAdapterConfig<FrutMetodo, FrutMetodoReturnDto>.NewConfig();

        //FrutProcessoReturnDto

        TypeAdapterConfig<FrutProcesso, FrutProcessoReturnDto>.NewConfig();

        //FrutInsumoReturnDto

        TypeAdapterConfig<FrutInsumo, FrutInsumoReturnDto>.NewConfig();

        //FrutTipoPodaReturnDto

        TypeAdapterConfig<FrutTipoPoda, FrutTipoPodaReturnDto>.NewConfig();

        //FrutFinalidadePodaReturnDto

        TypeAdapterConfig<FrutFinalidadePoda, FrutFinalidadePodaReturnDto>.NewConfig();

        //FrutPragaReturnDto

        TypeAdapterConfig<FrutPraga, FrutPragaReturnDto>.NewConfig();

        //FrutFinalidadePodaDto
        TypeAdapterConfig<FrutFinalidadePodaDto, FrutFinalidadePoda>.NewConfig()
            .Map(
                dest => dest.CodFrutFinalidadePoda,
                src => src.COD_FRUT_FINALIDADE_PODA
            )
            .Map(
                dest => dest.DscFinalidade,
                src => src.DSC_FINALIDADE
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutTipoPodaDto
        TypeAdapterConfig<FrutTipoPodaDto, FrutTipoPoda>.NewConfig()
            .Map(
                dest => dest.CodFrutTipoPoda,
                src => src.COD_FRUT_TIPO_PODA
            )
            .Map(
                dest => dest.NmPoda,
                src => src.NM_PODA
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutInsumoDto
        TypeAdapterConfig<FrutInsumoDto, FrutInsumo>.NewConfig()
            .Map(
                dest => dest.CodFrutInsumo,
                src => src.COD_FRUT_INSUMO
            )
            .Map(
                dest => dest.DscInsumo,
                src => src.DSC_INSUMO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutProcessoDto
        TypeAdapterConfig<FrutProcessoDto, FrutProcesso>.NewConfig()
            .Map(
                dest => dest.CodFrutProcesso,
                src => src.COD_FRUT_PROCESSO
            )
            .Map(
                dest => dest.DscProcesso,
                src => src.DSC_PROCESSO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        // Reverse map from FrutInsumo back to FrutInsumoDto, so the description and code reach the
        // upper-snake-case DTO fields that name matching would miss. Only these two members are
        // mapped explicitly; any other DTO member, RowId included, is left to Mapster's default
        // name matching. Unlike the inbound direction, this map neither sets Ativo nor generates a
        // RowId.
        TypeAdapterConfig<FrutInsumo, FrutInsumoDto>.NewConfig()
            .Map(dest => dest.COD_FRUT_INSUMO, src => src.CodFrutInsumo)
            .Map(dest => dest.DSC_INSUMO, src => src.DscInsumo);

        // Reverse map from FrutProcesso to FrutProcessoDto, built the same way as the FrutInsumo
        // one above it. Only the code and description are mapped explicitly, and any remaining DTO
        // members rely on matching names. RowId is copied as it is on the entity; no new Guid is
        // produced in this direction.
        TypeAdapterConfig<FrutProcesso, FrutProcessoDto>.NewConfig()
            .Map(dest => dest.COD_FRUT_PROCESSO, src => src.CodFrutProcesso)
            .Map(dest => dest.DSC_PROCESSO, src => src.DscProcesso);

        //FrutMetodoDto
        TypeAdapterConfig<FrutMetodoDto, FrutMetodo>.NewConfig()
            .Map(
                dest => dest.CodFrutMetodo,
                src => src.COD_FRUT_METODO
            )
            .Map(
                dest => dest.DscMetodo,
                src => src.DSC_METODO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutOperacaoAdubacaoDto
        TypeAdapterConfig<FrutOperacaoAdubacaoDto, FrutOperacaoAdubacao>.NewConfig()
            .Map(
                dest => dest.CodFrutOperacaoAdubacao,
                src => src.COD_FRUT_OPERACAO_ADUBACAO
            )
            .Map(
                dest => dest.NmOperacaoAdubacao,
                src => src.NM_OPERACAO_ADUBACAO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutAdubacaoCorrecaoSoloDto
        TypeAdapterConfig<FrutAdubacaoCorrecaoSoloDto, FrutAdubacaoCorrecaoSolo>.NewConfig()
            .Map(
                dest => dest.CodFrutAdubacaoCorrecaoSolo,
                src => src.COD_FRUT_ADUBACAO_CORRECAO_SOLO
            )
            .Map(
                dest => dest.CodFrutOperacaoAdubacaoInt,
                src => src.COD_FRUT_OPERACAO_ADUBACAO
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.NuQuantidade,
                src => src.NU_QUANTIDADE
            )
            .Map(
                dest => dest.NuHoras,
                src => src.NU_HORAS
            )
            .Map(
                dest => dest.DscFormulacao,
                src => src.DSC_FORMULACAO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutColheitaProducaoDto
        TypeAdapterConfig<FrutColheitaProducaoDto, FrutColheitaProducao>.NewConfig()
            .Map(
                dest => dest.CodFrutColheitaProducao,
                src => src.COD_FRUT_COLHEITA_PRODUCAO
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.NuAreaColhida,
                src => src.NU_AREA_COLHIDA
            )
            .Map(
                dest => dest.TipoHora,
                src => src.TIPO_HORA
            )
            .Map(
                dest => dest.NuQtdMdof,
                src => src.NU_QTD_MDOF
            )
            .Map(
                dest => dest.NuQtdMdoc,
                src => src.NU_QTD_MDOC
            )
            .Map(
                dest => dest.NuQtdColhida,
                src => src.NU_QTD_COLHIDA
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutControlePragaDto
        TypeAdapterConfig<FrutControlePragaDto, FrutControlePraga>.NewConfig()
            .Map(
                dest => dest.CodFrutControlePraga,
                src => src.COD_FRUT_CONTROLE_PRAGA
            )
            .Map(
                dest => dest.CodProdutoInt,
                src => src.COD_PRODUTO
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.CodFrutPragaInt,
                src => src.COD_FRUT_PRAGA
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.NuHoras,
                src => src.NU_HORAS
            )
            .Map(
                dest => dest.FrutTipoControle,
                src => src.FRUT_TIPO_CONTROLE
            )
            .Map(
                dest => dest.NuDosagem,
                src => src.NU_DOSAGEM
            )
            .Map(
                dest => dest.DscObservacao,
                src => src.DSC_OBSERVACAO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutPragaDto
        TypeAdapterConfig<FrutPragaDto, FrutPraga>.NewConfig()
            .Map(
                dest => dest.CodFrutPraga,
                src => src.COD_FRUT_PRAGA
            )
            .Map(
                dest => dest.NmPraga,
                src => src.NM_PRAGA
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutErvaDaninhaDto
        TypeAdapterConfig<FrutErvaDaninhaDto, FrutErvaDaninha>.NewConfig()
            .Map(
                dest => dest.CodFrutErvaDaninha,
                src => src.COD_FRUT_ERVA_DANINHA
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.CodProdutoInt,
                src => src.COD_PRODUTO
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.FrutTipoControle,
                src => src.FRUT_TIPO_CONTROLE
            )
            .Map(
                dest => dest.TipoHora,
                src => src.TIPO_HORA
            )
            .Map(
                dest => dest.DscInvasora,
                src => src.DSC_INVASORA
            )
            .Map(
                dest => dest.NuDosagem,
                src => src.NU_DOSAGEM
            )
            .Map(
                dest => dest.NuQtdMdof,
                src => src.NU_QTD_MDOF
            )
            .Map(
                dest => dest.NuQtdMdoc,
                src => src.NU_QTD_MDOC
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutPodaDto
        TypeAdapterConfig<FrutPodaDto, FrutPoda>.NewConfig()
            .Map(
                dest => dest.CodFrutPoda,
                src => src.COD_FRUT_PODA
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.CodFrutTipoPodaInt,
                src => src.COD_FRUT_TIPO_PODA
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.TipoHora,
                src => src.TIPO_HORA
            )
            .Map(
                dest => dest.NuQtdMdof,
                src => src.NU_QTD_MDOF
            )
            .Map(
                dest => dest.NuQtdMdoc,
                src => src.NU_QTD_MDOC
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutPosColheitaDto
        TypeAdapterConfig<FrutPosColheitaDto, FrutPosColheita>.NewConfig()
            .Map(
                dest => dest.CodFrutPosColheita,
                src => src.COD_FRUT_POS_COLHEITA
            )
            .Map(
                dest => dest.CodFrutColheitaProducaoInt,
                src => src.COD_FRUT_COLHEITA_PRODUCAO
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.TipoHora,
                src => src.TIPO_HORA
            )
            .Map(
                dest => dest.NuQtdMdof,
                src => src.NU_QTD_MDOF
            )
            .Map(
                dest => dest.NuQtdMdoc,
                src => src.NU_QTD_MDOC
            )
            .Map(
                dest => dest.FrutInsumoPosColheita,
                src => src.DSC_INSUMOS
            )
            .Map(
                dest => dest.FrutProcessoPosColheita,
                src => src.DSC_PROCESSOS
            )
            .Map(
                dest => dest.NuQtdPosColheita,
                src => src.NU_QTD_POS_COLHEITA
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutIrrigacaoDto
        TypeAdapterConfig<FrutIrrigacaoDto, FrutIrrigacao>.NewConfig()
            .Map(
                dest => dest.CodFrutIrrigacao,
                src => src.COD_FRUT_IRRIGACAO
            )
            .Map(
                dest => dest.CodTalhaoInt,
                src => src.COD_TALHAO
            )
            .Map(
                dest => dest.CodTipoIrrigacaoInt,
                src => src.COD_TIPO_IRRIGACAO
            )
            .Map(
                dest => dest.DatInicio,
                src => src.DAT_INICIO
            )
            .Map(
                dest => dest.DatTermino,
                src => src.DAT_TERMINO
            )
            .Map(
                dest => dest.FlgFertirrigacao,
                src => src.FLG_FERTIRRIGACAO
            )
            .Map(
                dest => dest.QtdTurnos,
                src => src.QTD_TURNOS
            )
            .Map(
                dest => dest.QtdTurnoRega,
                src => src.QTD_TURNO_REGA
            )
            .Map(
                dest => dest.NuVolume,
                src => src.NU_VOLUME
            )
            .Map(
                dest => dest.NuVolumeTurno,
                src => src.NU_VOLUME_TURNO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutInsumoPosColheitaDto
        TypeAdapterConfig<FrutInsumoPosColheitaDto, FrutInsumoPosColheita>.NewConfig()
            .Map(
                dest => dest.CodFrutInsumoPosColheita,
                src => src.COD_FRUT_INSUMO_POS_COLHEITA
            )
            .Map(
                dest => dest.CodFrutPosColheitaInt,
                src => src.COD_FRUT_POS_COLHEITA
            )
            .Map(
                dest => dest.CodFrutInsumoInt,
                src => src.COD_FRUT_INSUMO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutProcessoPosColheitaDto
        TypeAdapterConfig<FrutProcessoPosColheitaDto, FrutProcessoPosColheita>.NewConfig()
            .Map(
                dest => dest.CodFrutProcessoPosColheita,
                src => src.COD_FRUT_PROCESSO_POS_COLHEITA
            )
            .Map(
                dest => dest.CodFrutPosColheitaInt,
                src => src.COD_FRUT_POS_COLHEITA
            )
            .Map(
                dest => dest.CodFrutProcessoInt,
                src => src.COD_FRUT_PROCESSO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutMetodoControlePragaDto
        TypeAdapterConfig<FrutMetodoControlePragaDto, FrutMetodoControlePraga>.NewConfig()
            .Map(
                dest => dest.CodFrutMetodoControlePraga,
                src => src.COD_FRUT_METODO_CONTROLE_PRAGA
            )
            .Map(
                dest => dest.CodFrutControlePragaInt,
                src => src.COD_FRUT_CONTROLE_PRAGA
            )
            .Map(
                dest => dest.CodFrutMetodoInt,
                src => src.COD_FRUT_METODO
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutFinalidadeFrutPodaDto
        TypeAdapterConfig<FrutFinalidadeFrutPodaDto, FrutFinalidadeFrutPoda>.NewConfig()
            .Map(
                dest => dest.CodFrutFinalidadeFrutPoda,
                src => src.COD_FRUT_FINALIDADE_FRUT_PODA
            )
            .Map(
                dest => dest.CodFrutPodaInt,
                src => src.COD_FRUT_PODA
            )
            .Map(
                dest => dest.CodFrutFinalidadePodaInt,
                src => src.COD_FRUT_FINALIDADE_PODA
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );

        //FrutControlePluviometricoDto
        TypeAdapterConfig<FrutControlePluviometricoDto, FrutControlePluviometrico>.NewConfig()
            .Map(
                dest => dest.CodFrutControlePluviometrico,
                src => src.COD_CONTROLE_PLUVIOMETRICO
            )
            .Map(
                dest => dest.CodPropriedadeInt,
                src => src.COD_PROPRIEDADE
            )
            .Map(
                dest => dest.Volume,
                src => src.VOLUME
            )
            .Map(
                dest => dest.DatControle,
                src => src.DAT_CONTROLE
            )
            .Map(
                dest => dest.Ativo,
                src => true
            )
            .Map(
                dest => dest.RowId, //Coluna chave
                src => (System.Guid.Empty == src.RowId) ? System.Guid.NewGuid() : src.RowId
            );
    }
}
