/*
 * Registers Mapster mappings between the activity entities and their upper-case DTOs in the global
 * adapter settings, so later Adapt calls translate names such as FlgSafra to FLG_SAFRA.
 * Entity-to-DTO rules only rename fields, while DTO-to-entity rules also force Ativo to true and
 * supply a RowId. Configure must run before any Adapt call that depends on these pairs.
 */
using SolvoRa.Application.Dtos.Atividade;
using Mapster;

namespace SolvoRa.Application.Configurations.Cms
{
    /// <summary>
    /// Holds no state of its own; its only effect is what Configure writes into the global Mapster
    /// configuration.
    /// </summary>
    internal static class AtividadeConfigurator
    {
        /// <summary>
        /// Each NewConfig call replaces any earlier rule for the same type pair, so running
        /// Configure again resets these mappings rather than stacking them. Members not listed fall
        /// back to Mapster's same-name matching. Example: a DTO whose RowId is Guid.Empty becomes
        /// an entity with a fresh Guid.NewGuid() value, while a non-empty RowId is kept. Ativo is
        /// set to true whatever the DTO holds, and AtividadeCultura takes COD_ATIVIDADE into
        /// CodAtividadeInt.
        /// </summary>
        public static void Configure()
        {
            // Mapeamento Atividade para AtividadeVisitaReturnDto
            TypeAdapterConfig<Domain.Entities.Atividade.Atividade, AtividadeVisitaReturnDto>.NewConfig()
                .Map(dest => dest.FLG_AGROINDUSTRIA, src => src.FlgAgroindustria)
                .Map(dest => dest.FLG_INDICADOR_ISA, src => src.FlgIndicadorIsa)
                .Map(dest => dest.FLG_SAFRA, src => src.FlgSafra)
                .Map(dest => dest.FLG_TIPO_ATIVIDADE, src => src.FlgTipoAtividade);

            // Mapeamento Atividade para AtividadeDto
            TypeAdapterConfig<Domain.Entities.Atividade.Atividade, AtividadeDto>.NewConfig()
                .Map(dest => dest.CD_ATIVIDADE, src => src.CodAtividade)
                .Map(dest => dest.CO_ATIVIDADE_REZOLVE, src => src.CoAtividadeRezolve)
                .Map(dest => dest.FLG_AGROINDUSTRIA, src => src.FlgAgroindustria)
                .Map(dest => dest.FLG_INDICADOR_ISA, src => src.FlgIndicadorIsa)
                .Map(dest => dest.FLG_SAFRA, src => src.FlgSafra)
                .Map(dest => dest.FLG_TIPO_ATIVIDADE, src => src.FlgTipoAtividade)
                .Map(dest => dest.NM_ATIVIDADE, src => src.NmAtividade)
                .Map(dest => dest.ST_ATIVO, src => src.StAtivo);

            // Mapeamento AtividadeDto para Atividade
            TypeAdapterConfig<AtividadeDto, Domain.Entities.Atividade.Atividade>.NewConfig()
                .Map(dest => dest.FlgSafra, src => src.FLG_SAFRA)
                .Map(dest => dest.StAtivo, src => src.ST_ATIVO)
                .Map(dest => dest.CoAtividadeRezolve, src => src.CO_ATIVIDADE_REZOLVE)
                .Map(dest => dest.CodAtividade, src => src.CD_ATIVIDADE)
                .Map(dest => dest.NmAtividade, src => src.NM_ATIVIDADE)
                .Map(dest => dest.FlgTipoAtividade, src => src.FLG_TIPO_ATIVIDADE)
                .Map(dest => dest.FlgIndicadorIsa, src => src.FLG_INDICADOR_ISA)
                .Map(dest => dest.FlgAgroindustria, src => src.FLG_AGROINDUSTRIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

            // Mapeamento AtividadeCulturaDto para AtividadeCultura
            TypeAdapterConfig<AtividadeCulturaDto, Domain.Entities.Atividade.AtividadeCultura>.NewConfig()
                .Map(dest => dest.CodAtividadeCultura, src => src.COD_ATIVIDADE_CULTURA)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodCulturaInt, src => src.COD_CULTURA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        }
    }
}
