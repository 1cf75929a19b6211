/*
 * Registers Mapster mappings from the sheep and bovine cut-herd movement entities to their DTOs,
 * pairing each PascalCase entity member with its upper-snake-case DTO member. Configure must run
 * before these pairs are adapted with Mapster for the explicit pairings to take effect.
 */
using Mapster;

using SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;
using SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Application.Configurations.AnimalMovimentacaoCorte
{
    internal static class AnimalMovimentacaoCorteConfigurator
    {
        /// <summary>
        /// Each NewConfig call discards any earlier settings for its type pair, so calling
        /// Configure again resets the two mappings rather than stacking duplicate rules. DTO
        /// members not listed fall back to Mapster's default name matching.
        /// </summary>
        public static void Configure()
        {

            // The sheep entity's lot and phase keys carry an extra "Ov" in their names
            // (CodOvCorteLote, CodOvCorteFase), and they land in the generic COD_CORTE_LOTE and
            // COD_CORTE_FASE members.
            TypeAdapterConfig<OvCorteAnimalMovimentacao, AnimalMovimentacaoOvinoCorteDto>.NewConfig()
                    .Map(dest => dest.COD_CORTE_LOTE, src => src.CodOvCorteLote)
                    .Map(dest => dest.DAT_REFERENCIA, src => src.DatReferencia)
                    .Map(dest => dest.NU_QTD_ANIMAIS_ATUAL, src => src.NuQtdAnimaisAtual)
                    .Map(dest => dest.OPERACAO, src => src.Operacao)
                    .Map(dest => dest.NU_QTD_NASCIMENTO, src => src.NuQtdNascimento)
                    .Map(dest => dest.NU_QTD_AQUISICAO, src => src.NuQtdAquisicao)
                    .Map(dest => dest.NU_QTD_INICIAL, src => src.NuQtdInicial)
                    .Map(dest => dest.NU_PESO_MEDIO, src => src.NuPesoMedio)
                    .Map(dest => dest.NU_QTD_MORTE, src => src.NuQtdMorte)
                    .Map(dest => dest.NU_QTD_VENDA, src => src.NuQtdVenda)
                    .Map(dest => dest.NU_QTD_CONSUMO_DOACAO, src => src.NuQtdConsumoDoacao)
                    .Map(dest => dest.NU_IDADE_MEDIA, src => src.NuIdadeMedia)
                    .Map(dest => dest.COD_CORTE_FASE, src => src.CodOvCorteFase)
                    .Map(dest => dest.NU_QTD_TRANSFERENCIA, src => src.NuQtdTransferencia)
                    .Map(dest => dest.FLG_MIGRACAO_DADOS, src => src.FlgMigracaoDados);

            // Unlike the sheep mapping, this one carries category, lot name, totals, the nested
            // animal values and RowId, but no average weight, average age, operation, phase or
            // migration flag.
            TypeAdapterConfig<CorteAnimalMovimentacao, AnimalMovimentacaoCorteDto>.NewConfig()
                .Map(dest => dest.COD_CORTE_LOTE, src => src.CodCorteLote)
                .Map(dest => dest.DAT_REFERENCIA, src => src.DatReferencia)
                .Map(dest => dest.NU_QTD_ANIMAIS_ATUAL, src => src.NuQtdAnimaisAtual)
                .Map(dest => dest.COD_CORTE_ANIMAL_CATEGORIA, src => src.COD_CORTE_ANIMAL_CATEGORIA)
                .Map(dest => dest.NM_CORTE_ANIMAL_CATEGORIA, src => src.NM_CORTE_ANIMAL_CATEGORIA)
                .Map(dest => dest.NM_CORTE_LOTE, src => src.NM_CORTE_LOTE)
                .Map(dest => dest.NU_QTD_MORTE, src => src.NuQtdMorte)
                .Map(dest => dest.NU_QTD_VENDA, src => src.NuQtdVenda)
                .Map(dest => dest.NU_QTD_CONSUMO_DOACAO, src => src.NuQtdConsumoDoacao)
                .Map(dest => dest.NU_QTD_NASCIMENTO, src => src.NuQtdNascimento)
                .Map(dest => dest.NU_QTD_AQUISICAO, src => src.NuQtdAquisicao)
                .Map(dest => dest.NU_QTD_INICIAL, src => src.NuQtdInicial)
                .Map(dest => dest.NU_QTD_TRANSFERENCIA, src => src.NuQtdTransferencia)
                .Map(dest => dest.NU_QTD_TOTAL, src => src.NU_QTD_TOTAL)
                .Map(dest => dest.CORTE_VALORES_ANIMAIS, src => src.CORTE_VALORES_ANIMAIS)
                .Map(dest => dest.RowId, src => src.RowId);

        }
    }
}
