/*
 * Registers a Mapster mapping from the transfer entity to its DTO, pairing each DTO column with
 * its entity property, so Configure must run before this pair is adapted.
 */
using SolvoRa.Application.Dtos.CorteTransferencia;
using Mapster;
using CorteTransferenciaEntity = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteTransferencia;

namespace SolvoRa.Application.Configurations.CorteTransferencia;

internal static class CorteTransferenciaConfigurator
{
    public static void Configure()
    {
        // NewConfig replaces any earlier settings for this type pair, so calling Configure again
        // resets the mapping instead of stacking rules.
        TypeAdapterConfig<CorteTransferenciaEntity, CorteTransferenciaDto>.NewConfig()
            .Map(dest => dest.RowId, src => src.RowId)
            .Map(dest => dest.NU_QTD_TRANSFERIDA, src => src.NuQtdTransferida)
            .Map(dest => dest.DAT_TRANSFERENCIA, src => src.DatTransferencia)
            .Map(dest => dest.ORIGEM_EXCLUIDO, src => src.ORIGEM_EXCLUIDO)
            .Map(dest => dest.DESTINO_EXCLUIDO, src => src.DESTINO_EXCLUIDO)
            .Map(dest => dest.COD_LOTE_ORIGEM, src => src.CodLoteOrigem)
            .Map(dest => dest.COD_LOTE_DESTINO, src => src.CodLoteDestino)
            .Map(dest => dest.COD_CAT_LOTE_ORIGEM, src => src.CodCatLoteOrigem)
            .Map(dest => dest.COD_CAT_LOTE_DESTINO, src => src.CodCatLoteDestino);
    }
}
