/*
 * Registers Mapster's global mapping rules for Talhao-related types, so that later Adapt calls
 * turn entities into return DTOs and turn request DTOs back into entities. Outbound rules mostly
 * expose properties whose names end in Navigation under the DTO's shorter names; any member not
 * named in a Map call is matched by name. The four inbound rules (TalhaoCulturaRequest and
 * TalhaoDivisaoDto to Talhao, CreateTalhaoCulturaDto and TalhaoCulturaDto to TalhaoCultura) each
 * force Ativo to true and replace an empty RowId with a new Guid. Configure must run before any
 * Adapt call between these pairs, or Mapster falls back to plain name matching.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;

namespace SolvoRa.Application.Configurations.Talhao
{
    /// <summary>
    /// Internal, so only code inside this assembly can trigger the registration.
    /// </summary>
    internal static class TalhaoConfigurator
    {
        /// <summary>
        /// Writes to process-wide mapping state and returns nothing. Each NewConfig call discards
        /// whatever rule the pair already had, so calling this twice simply rebuilds the same
        /// rules. A rule added elsewhere for one of these pairs before this runs is lost; one added
        /// after it replaces these.
        /// </summary>
        public static void Configure()
        {
            // The DTO gets the three related objects under short names (MovimentacaoTalhao,
            // MotivoDesativacao, Talhao). The plain foreign-key values still copy across by name,
            // so a DTO can carry both a key and its loaded object.
            TypeAdapterConfig<MotivoDesativacaoTalhao, MotivoDesativacaoTalhaoReturnDto>.NewConfig()
                .Map(dest => dest.MovimentacaoTalhao, src => src.CodMovimentacaoTalhaoNavigation)
                .Map(dest => dest.MotivoDesativacao, src => src.CodMotivoDesativacaoNavigation)
                .Map(dest => dest.Talhao, src => src.CodTalhaoNavigation);

            // No Map calls, so every member is matched by name alone. Registering the pair still
            // resets any earlier rule for it.
            TypeAdapterConfig<MotivoDesativacao, MotivoDesativacaoReturnDto>.NewConfig();

            //TalhaoCultura to TalhaoCulturaReturnDto
            TypeAdapterConfig<TalhaoCultura, TalhaoCulturaReturnDto>.NewConfig()
                .Map(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map(dest => dest.Cultura, src => src.CodCulturaNavigation)
                .Map(dest => dest.Safra, src => src.CodAnoSafraNavigation);

            // The item DTO exposes the Talhao and the parent MovimentacaoTalhao taken from their
            // navigation properties. If the nested target types have their own rules registered
            // here, Mapster uses those rules for them.
            TypeAdapterConfig<MovimentacaoTalhaoItem, MovimentacaoTalhaoItemReturnDto>.NewConfig()
                .Map(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map(dest => dest.MovimentacaoTalhao, src => src.CodMovimentacaoTalhaoNavigation);

            // Only Propriedade is renamed from its navigation property. CodUsuarioExclusao is
            // named explicitly, but it maps to the same name it would get by convention.
            TypeAdapterConfig<MovimentacaoTalhaoStatus, MovimentacaoTalhaoStatusReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao);

            //MovimentacaoTalhao to MovimentacaoTalhaoReturnDto
            TypeAdapterConfig<MovimentacaoTalhao, MovimentacaoTalhaoReturnDto>.NewConfig()
                .Map(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map(dest => dest.TipoMovimentacao, src => src.CodTipoMovimentacaoNavigation)
                .Map(dest => dest.EstagioTalhao, src => src.CodEstagioTalhaoNavigation)
                .Map(dest => dest.Safra, src => src.CodSafraNavigation);

            //TipoMovimentacaoTalhao to TipoMovimentacaoTalhaoReturnDto
            TypeAdapterConfig<TipoMovimentacaoTalhao, TipoMovimentacaoTalhaoReturnDto>.NewConfig();

            //EstagioTalhao to EstagioTalhaoReturnDto
            TypeAdapterConfig<EstagioTalhao, EstagioTalhaoReturnDto>.NewConfig();

            // Copies every property of a Talhao that has a same-named counterpart in HisTalhao.
            // Because there are no Map calls, adding or renaming a property on either side changes
            // what gets copied without any change here.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.Talhao, HisTalhao>.NewConfig();

            // Six related objects are exposed, including the parent Talhao through
            // CodTalhaoPaiNavigation. For example, a HisTalhao whose CodTalhaoPaiNavigation is
            // loaded yields a DTO whose TalhaoPai holds that parent mapped as its own object.
            TypeAdapterConfig<HisTalhao, HisTalhaoReturnDto>.NewConfig()
                .Map(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map(dest => dest.EstagioTalhao, src => src.CodEstagioTalhaoNavigation)
                .Map(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map(dest => dest.TalhaoPai, src => src.CodTalhaoPaiNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation)
                .Map(dest => dest.TipoIrrigacao, src => src.CodTipoIrrigacaoNavigation);

            //Domain to Return DTO
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.Talhao, TalhaoFilterReturnDto>.NewConfig()
                .Map(dest => dest.NM_TIPO_IRRIGACAO, src => src.GetNmTipoIrrigacao())
                .Map(dest => dest.TalhaoCultura, src => src.TalhaoCulturas)
                .Map(dest => dest.CULTURA_ATIVA2, src => src.CULTURA_ATIVA2)
                .Map(dest => dest.FlgConsorciada, src => src.FlgConsorciada)
                .Map(dest => dest.FlgArrendado, src => src.FlgArrendado)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation)
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.RowId, src => src.RowId);

            // The explicit Map is needed because the target name TALHAO_CULTURA does not match the
            // source collection TalhaoCulturas, which ends in an extra s. Without it, the cultures
            // would not reach this DTO.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.Talhao, TalhaoGardatixDto>.NewConfig()
                .Map(dest => dest.TALHAO_CULTURA, src => src.TalhaoCulturas);

            //Domain to Return DTO
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.Talhao, TalhaoReturnDto>.NewConfig()
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.TalhaoCultura, src => src.TalhaoCulturas)
                .Map(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map(dest => dest.EstagioTalhao, src => src.CodEstagioTalhaoNavigation)
                .Map(dest => dest.TalhaoPai, src => src.CodTalhaoPaiNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation)
                .Map(dest => dest.TipoIrrigacao, src => src.CodTipoIrrigacaoNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            //Request to Domain
            TypeAdapterConfig<SolvoRa.Application.Requests.Talhao.TalhaoCulturaRequest, SolvoRa.Domain.Entities.Talhao.Talhao>.NewConfig()
                .Map(dest => dest.CodAtividadeNavigation, src => src.Atividade)
                .Map(dest => dest.CodAtividade, src => src.CodAtividade)
                .Map(dest => dest.CodEstagioTalhao, src => src.CodEstagioTalhao)
                .Map(dest => dest.CodSafra, src => src.CodSafra)
                .Map(dest => dest.CodTalhao, src => src.CodTalhao)
                .Map(dest => dest.CodTalhaoPai, src => src.CodTalhaoPai)
                .Map(dest => dest.CULTURA_ATIVA, src => src.CULTURA_ATIVA)
                .Map(dest => dest.CULTURA_ATIVA2, src => src.CULTURA_ATIVA2)
                .Map(dest => dest.DatAtivacao, src => src.DatAtivacao)
                .Map(dest => dest.DatPlantio, src => src.DatPlantio)
                .Map(dest => dest.DscObservacao, src => src.DscObservacao)
                .Map(dest => dest.FlgAtivo, src => src.FlgAtivo)
                .Map(dest => dest.FlgConsorciada, src => src.FlgConsorciada)
                .Map(dest => dest.FlgPerenidadeAnual, src => src.FlgPerenidadeAnual)
                .Map(dest => dest.NmTalhao, src => src.NmTalhao)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);


            //Request to Domain
            TypeAdapterConfig<TalhaoDivisaoDto, SolvoRa.Domain.Entities.Talhao.Talhao>.NewConfig()
                .Map(dest => dest.CodAtividade, src => src.CodAtividade)
                .Map(dest => dest.FlgArrendado, src => src.FlgArrendado)
                .Map(dest => dest.FlgAtivo, src => src.FlgAtivo)
                .Map(dest => dest.CodEstagioTalhao, src => src.CodEstagioTalhao)
                .Map(dest => dest.CodTalhao, src => src.CodTalhao)
                .Map(dest => dest.CodTalhaoPai, src => src.CodTalhaoPai)
                .Map(dest => dest.CULTURA_ATIVA, src => src.CULTURA_ATIVA)
                .Map(dest => dest.NmTalhao, src => src.NM_TALHAO)
                .Map(dest => dest.DatAtivacao, src => src.DatAtivacao)
                .Map(dest => dest.NuAreaTotal, src => src.NuAreaTotal)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

            // Converts a TalhaoCultura into the upper-case DTO shape field by field. Two values
            // are derived rather than copied. NmCultura comes from calling the entity's
            // NmCultura() method. NmTalhao is read through CodTalhaoNavigation, so the related
            // Talhao has to be populated on the source for the DTO to carry a name. The Guid keys
            // go out as COD_TALHAO_GUID and COD_CULTURA_GUID.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.TalhaoCultura, TalhaoCulturaDto>.NewConfig()
                .Map(dest => dest.Cultura, src => src.CodCulturaNavigation)
                .Map(dest => dest.ANO_PLANTIO, src => src.AnoPlantio)
                .Map(dest => dest.COD_CULTURA_GUID, src => src.CodCultura)
                .Map(dest => dest.COD_TALHAO_CULTURA, src => src.CodTalhaoCultura)
                .Map(dest => dest.COD_TALHAO_GUID, src => src.CodTalhao)
                .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
                .Map(dest => dest.DAT_COLHEITA, src => src.DatColheita)
                .Map(dest => dest.FLG_CULTURA_SECUNDARIA, src => src.FlgCulturaSecundaria)
                .Map(dest => dest.FLG_PRODUCAO_VOLUMOSO, src => src.FlgProducaoVolumoso)
                .Map(dest => dest.IRRIGACAO, src => src.Irrigacao)
                .Map(dest => dest.NmCultura, src => src.NmCultura())
                .Map(dest => dest.NM_SAFRA_CULTURA, src => src.NmSafraCultura)
                .Map(dest => dest.NU_AREA_PLANTADA, src => src.NuAreaPlantada)
                .Map(dest => dest.NU_ESPACAMENTO_COLUNA, src => src.NuEspacamentoColuna)
                .Map(dest => dest.NU_ESPACAMENTO_LINHA, src => src.NuEspacamentoLinha)
                .Map(dest => dest.NU_MATERIA_SECA, src => src.NuMateriaSeca)
                .Map(dest => dest.NU_MATERIA_VERDE_COLHIDA, src => src.NuMateriaVerdeColhida)
                .Map(dest => dest.NU_QTD_PLANTAS, src => src.NuQtdPlantas)
                .Map(dest => dest.OBSERVACAO, src => src.Observacao)
                .Map(dest => dest.ORDEM_CULTURA, src => src.OrdemCultura)
                .Map(dest => dest.STATUS_CULTURA, src => src.StatusCultura)
                .Map(dest => dest.TIPO_CULTURA, src => src.TipoCultura)
                .Map(dest => dest.VARIEDADE_CLONE, src => src.VariedadeClone)
                .Map(dest => dest.VIDA_UTIL, src => src.VidaUtil)
                .Map(dest => dest.NmTalhao, src => src.CodTalhaoNavigation.NmTalhao)
                .Map(dest => dest.VLR_CUSTO_FORMACAO, src => src.VlrCustoFormacao)

                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
                .Map(dest => dest.DAT_INATIVACAO, src => src.DatInativacao)
                .Map(dest => dest.VLR_CUSTO_SUBGRUPO, src => src.VlrCustoSubgrupo);

            // Apart from the two fixed members, everything maps by name. Ativo is always set to
            // true, whatever the request held. RowId is kept when the caller supplied one. When it
            // equals Guid.Empty, Guid.NewGuid() is evaluated per mapping, so two requests that
            // both arrive without an id get different RowIds.
            TypeAdapterConfig<SolvoRa.Application.Dtos.TalhaoCultura.CreateTalhaoCulturaDto, SolvoRa.Domain.Entities.Talhao.TalhaoCultura>.NewConfig()
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

            // This is not the reverse of the rule above. That rule sends the Guid keys CodTalhao
            // and CodCultura out as COD_TALHAO_GUID and COD_CULTURA_GUID. This one reads the
            // integer codes COD_TALHAO, COD_CULTURA and COD_ANO_SAFRA into CodTalhaoInt,
            // CodCulturaInt and CodSafraInt. Any Guid key ends up on the entity only if a
            // same-named DTO member exists. Ativo and RowId follow the same rule as the create
            // mapping.
            TypeAdapterConfig<TalhaoCulturaDto, SolvoRa.Domain.Entities.Talhao.TalhaoCultura>.NewConfig()
                .Map(dest => dest.CodTalhaoCultura, src => src.COD_TALHAO_CULTURA)
                .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map(dest => dest.CodCulturaInt, src => src.COD_CULTURA)
                .Map(dest => dest.NuEspacamentoLinha, src => src.NU_ESPACAMENTO_LINHA)
                .Map(dest => dest.NuEspacamentoColuna, src => src.NU_ESPACAMENTO_COLUNA)
                .Map(dest => dest.NuQtdPlantas, src => src.NU_QTD_PLANTAS)
                .Map(dest => dest.VlrCustoFormacao, src => src.VLR_CUSTO_FORMACAO)
                .Map(dest => dest.VidaUtil, src => src.VIDA_UTIL)
                .Map(dest => dest.VariedadeClone, src => src.VARIEDADE_CLONE)
                .Map(dest => dest.Irrigacao, src => src.IRRIGACAO)
                .Map(dest => dest.AnoPlantio, src => src.ANO_PLANTIO)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.DatInativacao, src => src.DAT_INATIVACAO)
                .Map(dest => dest.OrdemCultura, src => src.ORDEM_CULTURA)
                .Map(dest => dest.NmSafraCultura, src => src.NM_SAFRA_CULTURA)
                .Map(dest => dest.Observacao, src => src.OBSERVACAO)
                .Map(dest => dest.CodSafraInt, src => src.COD_ANO_SAFRA)
                .Map(dest => dest.StatusCultura, src => src.STATUS_CULTURA)
                .Map(dest => dest.TipoCultura, src => src.TIPO_CULTURA)
                .Map(dest => dest.DatColheita, src => src.DAT_COLHEITA)
                .Map(dest => dest.NuMateriaVerdeColhida, src => src.NU_MATERIA_VERDE_COLHIDA)
                .Map(dest => dest.NuMateriaSeca, src => src.NU_MATERIA_SECA)
                .Map(dest => dest.NuAreaPlantada, src => src.NU_AREA_PLANTADA)
                .Map(dest => dest.FlgProducaoVolumoso, src => src.FLG_PRODUCAO_VOLUMOSO)
                .Map(dest => dest.FlgCulturaSecundaria, src => src.FLG_CULTURA_SECUNDARIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

            // Flattens the related objects into display values. NmCultura and _NmCultura both take
            // the culture's NmCultura. NmTalhao and NuAreaTalhao take NmTalhao and NuAreaTotal
            // from the related Talhao. All four reads go through navigation properties, so the
            // source should be loaded with those relations.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Talhao.TalhaoCultura, SolvoRa.Application.Dtos.TalhaoCultura.TalhaoCulturaLancamentoReturnDto>.NewConfig()
                .Map(dest => dest.NmCultura, src => src.CodCulturaNavigation.NmCultura)
                .Map(dest => dest.NmTalhao, src => src.CodTalhaoNavigation.NmTalhao)
                .Map(dest => dest.NuAreaTalhao, src => src.CodTalhaoNavigation.NuAreaTotal)
                .Map(dest => dest._NmCultura, src => src.CodCulturaNavigation.NmCultura);
        }
    }
}
