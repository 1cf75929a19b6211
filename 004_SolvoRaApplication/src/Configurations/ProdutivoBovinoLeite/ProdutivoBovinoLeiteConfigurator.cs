/*
 * Registers Mapster rules in the global settings for the dairy-herd module, in two directions.
 * Entity-to-ReturnDto rules copy each CodXNavigation reference into a nested DTO property.
 * Request-to-entity rules pair the DTOs' mostly upper-snake-case members with the entities'
 * Pascal-case members. Nested and collection members are built with whatever rule is registered
 * for their own type pair, so the return rules form one graph reached from the top-level Adapt
 * call. Configure must run before any mapping between these types. Most request rules force Ativo
 * to true and keep an incoming RowId unless it is Guid.Empty.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;

namespace SolvoRa.Application.Configurations.ProdutivoBovinoLeite
{
    /// <summary>
    /// Holds no state; its only effect is the set of registrations Configure makes in Mapster's
    /// global settings.
    /// </summary>
    internal static class ProdutivoBovinoLeiteConfigurator
    {
        /// <summary>
        /// The statements are independent of one another, and NewConfig discards any earlier rules
        /// for the same source and destination pair, so the last registration for a pair is the one
        /// in effect. Calling Configure a second time re-registers every pair rather than adding to
        /// it. Members that no Map rule names are left to Mapster's default member matching.
        /// </summary>
        public static void Configure()
        {
            // Both navigations become nested DTOs built by the Aborto and MotivoAborto rules
            // registered in this method; a null navigation yields a null nested DTO rather than an
            // error.
            TypeAdapterConfig<MotivosAborto, MotivosAbortoReturnDto>.NewConfig()
                .Map(dest => dest.Aborto, src => src.CodAbortoNavigation)
                .Map(dest => dest.MotivoAborto, src => src.CodMotivoNavigation);

            // The nested Cobertura goes through the Cobertura rule, which also maps the female,
            // the male, the donor female, the Parto and the situation, so one Aborto can carry a
            // sizeable object graph.
            TypeAdapterConfig<Aborto, AbortoReturnDto>.NewConfig()
                .Map(dest => dest.Cobertura, src => src.CodCoberturaNavigation);

            TypeAdapterConfig<MotivoAborto, MotivoAbortoReturnDto>.NewConfig(); // Mapping direto, sem necessidade de Include

            // The movement and reason navigations are mapped with the MovimentacaoAnimal and
            // MotivoMovimentacao rules below, so the result also holds that movement's animal and
            // type.
            TypeAdapterConfig<MovimentacaoAnimalMotivo, MovimentacaoAnimalMotivoReturnDto>.NewConfig()
                .Map(dest => dest.MovimentacaoAnimal, src => src.CodMovimentacaoAnimalNavigation)
                .Map(dest => dest.MotivoMovimentacao, src => src.CodMotivoMovimentacaoNavigation);

            // Animal goes through the Animal-to-AnimalReturnDto rule, which also copies the
            // animal's weighing, semen and milk-control collections.
            TypeAdapterConfig<MovimentacaoAnimal, MovimentacaoAnimalReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation)
                .Map(dest => dest.TipoMovimentacao, src => src.CodTipoMovimentacaoNavigation);

            // A reason carries its movement type as a nested DTO, mapped by the plain
            // TipoMovimentacao rule further down.
            TypeAdapterConfig<MotivoMovimentacao, MotivoMovimentacaoReturnDto>.NewConfig()
                .Map(dest => dest.TipoMovimentacao, src => src.CodTipoMovimentacaoNavigation);

            // Only the animal navigation needs a rule; the weighing's own fields are matched by
            // name.
            TypeAdapterConfig<Pesagem, PesagemReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation);

            // The event type is nested through its own rule, which in turn nests the property that
            // owns that type.
            TypeAdapterConfig<EventoSanitario, EventoSanitarioReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation)
                .Map(dest => dest.TipoEventoSanitario, src => src.CodTipoEventoSanitarioNavigation);

            // Event types belong to a property, exposed here as the Propriedade DTO.
            TypeAdapterConfig<TipoEventoSanitario, TipoEventoSanitarioReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            // Same pattern as Pesagem: the dried-off animal is the only nested member.
            TypeAdapterConfig<Secagem, SecagemReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation);

            // A CMT record nests both the animal and the milk analysis it refers to; the analysis
            // itself nests tank, animal and property.
            TypeAdapterConfig<Cmt, CMTReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation)
                .Map(dest => dest.AnaliseLeite, src => src.CodAnaliseLeiteNavigation);

            // An analysis can point at a tank, an animal and a property at once; each is nested
            // independently, and any of them may be null.
            TypeAdapterConfig<AnaliseLeite, AnaliseLeiteReturnDto>.NewConfig()
                .Map(dest => dest.Tanque, src => src.CodTanqueNavigation)
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            // Each milk-control row nests its animal through the Animal rule.
            TypeAdapterConfig<ControleLeiteiro, ControleLeiteiroReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation);

            // The tank's owning property is the only navigation exposed.
            TypeAdapterConfig<Tanque, TanqueReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            // Mae is read from CodMaeNavigation, so the mother is mapped through the Animal rule.
            TypeAdapterConfig<Parto, PartoReturnDto>.NewConfig()
                .Map(dest => dest.Mae, src => src.CodMaeNavigation);

            // Parto is read from the entity's own Parto member rather than a CodXNavigation;
            // Femea, Macho and FemeaDoadora each pass through the Animal rule, so a single
            // coverage can expand into three animal DTOs.
            TypeAdapterConfig<Cobertura, CoberturaReturnDto>.NewConfig()
                .Map(dest => dest.Femea, src => src.CodFemeaNavigation)
                .Map(dest => dest.Macho, src => src.CodMachoNavigation)
                .Map(dest => dest.Parto, src => src.Parto)
                .Map(dest => dest.SituacaoCobertura, src => src.CodSituacaoCoberturaNavigation)
                .Map(dest => dest.FemeaDoadora, src => src.CodFemeaDoadoraNavigation);

            TypeAdapterConfig<SituacaoCobertura, SituacaoCoberturaReturnDto>.NewConfig(); // Mapping direto, sem necessidade de Include

            // Flattens the nested COBERTURA object into the entity's columns. No key is mapped,
            // and RowId is always a fresh Guid.NewGuid(), evaluated on each mapping: sending the
            // same payload twice gives two rows with different RowIds.
            TypeAdapterConfig<CreateCoberturaDto, Cobertura>.NewConfig()
                .Map(dest => dest.DatCobertura, src => src.COBERTURA.DAT_COBERTURA)
                .Map(dest => dest.DatDiagnosticoCobertura, src => src.COBERTURA.DAT_DIAGNOSTICO_COBERTURA)
                .Map(dest => dest.CodFemea, src => src.COBERTURA.COD_FEMEA)
                .Map(dest => dest.CodMacho, src => src.COBERTURA.COD_MACHO)
                .Map(dest => dest.CodSituacaoCobertura, src => src.COBERTURA.COD_SITUACAO_COBERTURA)
                .Map(dest => dest.CodFemeaDoadora, src => src.COBERTURA.COD_FEMEA_DOADORA)
                .Map(dest => dest.FlgInseminacaoArtificial, src => src.COBERTURA.FLG_INSEMINACAO_ARTIFICIAL)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.NewGuid())
            ;

            TypeAdapterConfig<UpdatePartoDto, Parto>.NewConfig()
                .Map(dest => dest.DatParto, src => src.DAT_PARTO)
                .Map(dest => dest.CodMae, src => src.COD_MAE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.NewGuid())
            ;

            // The semen's animal is nested through the Animal rule.
            TypeAdapterConfig<Semen, SemenReturnDto>.NewConfig()
                .Map(dest => dest.Animal, src => src.CodAnimalNavigation);

            // PESAGEM, SEMEN and CONTROLE_LEITEIRO are filled element by element from the entity
            // collections using the Pesagem, Semen and ControleLeiteiro rules. Each of those rules
            // maps its element's CodAnimalNavigation with this same rule.
            TypeAdapterConfig<Animal, AnimalReturnDto>.NewConfig()
                .Map(dest => dest.TipoUso, src => src.CodTipoUsoNavigation)
                .Map(dest => dest.CodAnimal, src => src.CodAnimal)
                .Map(dest => dest.DatNascimento, src => src.DatNascimento)
                .Map(dest => dest.SituacaoCobertura, src => src.CodSituacaoCoberturaNavigation)
                .Map(dest => dest.Raca, src => src.CodRacaNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.LoteProducao, src => src.CodLoteProducaoNavigation)
                .Map(dest => dest.Especie, src => src.CodEspecieNavigation)
                .Map(dest => dest.CategoriaAnimal, src => src.CodCategoriaAnimalNavigation)
                .Map(dest => dest.PESAGEM, src => src.Pesagems)
                .Map(dest => dest.SEMEN, src => src.Semen)
                .Map(dest => dest.CONTROLE_LEITEIRO, src => src.ControleLeiteiros);

            // The nested ANIMAL is not attached as the navigation: the service saves a new bull
            // itself, and an existing one is named by COD_ANIMAL.
            TypeAdapterConfig<CreateSemenDto, Semen>.NewConfig()
                .Map(dest => dest.CodSemen, src => src.COD_SEMEN)
                .Map(dest => dest.CodAnimal, src => src.COD_ANIMAL)
                .Map(dest => dest.FlgSexado, src => src.FLG_SEXADO)
                .Ignore(dest => dest.CodAnimalNavigation);

            // Builds the animal row for the nested ANIMAL of a semen request. Unlike
            // CreateAnimalDto, it sets neither Ativo nor RowId, so those come from default
            // matching or from whoever completes the entity.
            TypeAdapterConfig<AnimalSemenDto, Animal>.NewConfig()
                .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
                .Map(dest => dest.CodRaca, src => src.COD_RACA)
                .Map(dest => dest.CodCategoriaAnimal, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.CodTipoUso, src => src.COD_TIPO_USO)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
                .Map(dest => dest.CodEspecie, src => src.COD_ESPECIE);

            // Used for new animals: no CodAnimal rule is given, Ativo is forced to true, and RowId
            // is always newly generated, whatever the request carries. The foreign keys go to the
            // plain Cod members, not the Int members used by the AnimalDto rule.
            TypeAdapterConfig<CreateAnimalDto, Animal>.NewConfig()
                .Map(dest => dest.CodEspecie, src => src.COD_ESPECIE)
                .Map(dest => dest.CodTipoUso, src => src.COD_TIPO_USO)
                .Map(dest => dest.CodCategoriaAnimal, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.CodLoteProducao, src => src.COD_LOTE_PRODUCAO)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
                .Map(dest => dest.DscIdentificacao, src => src.DSC_IDENTIFICACAO)
                .Map(dest => dest.DatNascimento, src => src.DAT_NASCIMENTO)
                .Map(dest => dest.DatUltimoParto, src => src.DAT_ULTIMO_PARTO)
                .Map(dest => dest.DatAquisicao, src => src.DAT_AQUISICAO)
                .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
                .Map(dest => dest.CodRaca, src => src.COD_RACA)
                .Map(dest => dest.VlrAnimal, src => src.VLR_ANIMAL)
                .Map(dest => dest.FlgAnimalValorGenetico, src => src.FLG_ANIMAL_VALOR_GENETICO)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.NewGuid())
                .Map(dest => dest.CodParto, src => src.COD_PARTO)
                .Map(dest => dest.VlrPesoNascimento, src => src.VLR_PESO_NASCIMENTO)
            ;

            // A history row nests both its property and the current ValoresAnimais row it derives
            // from.
            TypeAdapterConfig<HisValoresAnimais, HisValoresAnimaisReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.ValoresAnimais, src => src.CodValoresAnimaisNavigation);

            // Propriedade is read from PropriedadeRow, not from a CodXNavigation, unlike every
            // other property navigation here.
            TypeAdapterConfig<ValoresAnimais, ValoresAnimaisReturnDto>.NewConfig()
                .Map(dest => dest.CategoriaAnimal, src => src.CodCategoriaAnimalNavigation)
                .Map(dest => dest.Propriedade, src => src.PropriedadeRow);

            TypeAdapterConfig<CategoriaAnimal, CategoriaAnimalReturnDto>.NewConfig(); // Mapping direto, sem necessidade de Include
            TypeAdapterConfig<Especie, EspecieReturnDto>.NewConfig(); // Mapping direto, sem necessidade de Include

            // ANIMAL is filled element by element from the lot's Animals collection through the
            // Animal rule, so each animal also brings its own collections.
            TypeAdapterConfig<LoteProducao, LoteProducaoReturnDto>.NewConfig()
                .Map(dest => dest.ANIMAL, src => src.Animals)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            // No custom members; every field is matched by name.
            TypeAdapterConfig<TipoMovimentacao, TipoMovimentacaoReturnDto>.NewConfig();

            // No custom members; every field is matched by name.
            TypeAdapterConfig<TipoOperacaoMovimentacao, TipoOperacaoMovimentacaoReturnDto>.NewConfig();

            TypeAdapterConfig<TipoUso, TipoUsoReturnDto>.NewConfig(); // Mapping direto, sem necessidade de Include
            // RowId rule shared by most request mappings below. Take a DTO whose RowId was never
            // set, so it equals Guid.Empty: it gets Guid.NewGuid(), computed per mapping. A DTO
            // carrying an existing RowId keeps it, so mapping an edited record back onto its
            // entity leaves RowId unchanged. Ativo is set to true on every mapping, whatever the
            // request holds.
            TypeAdapterConfig<TipoUsoDto, TipoUso>.NewConfig()
                .Map(dest => dest.CodTipoUso, src => src.COD_TIPO_USO)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The source key is COD_TIPO_OPERACAO, while the entity member is
            // CodTipoOperacaoMovimentacao. The names differ, so this explicit rule is what links
            // them.
            TypeAdapterConfig<TipoOperacaoMovimentacaoDto, TipoOperacaoMovimentacao>.NewConfig()
                .Map(dest => dest.CodTipoOperacaoMovimentacao, src => src.COD_TIPO_OPERACAO)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Same Ativo and RowId handling as TipoUsoDto; the name goes to NmTipoMovimentacao.
            TypeAdapterConfig<TipoMovimentacaoDto, TipoMovimentacao>.NewConfig()
                .Map(dest => dest.CodTipoMovimentacao, src => src.COD_TIPO_MOVIMENTACAO)
                .Map(dest => dest.NmTipoMovimentacao, src => src.NM_TIPO_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The property key goes to CodPropriedadeInt rather than CodPropriedade.
            TypeAdapterConfig<LoteProducaoDto, LoteProducao>.NewConfig()
                .Map(dest => dest.CodLoteProducao, src => src.COD_LOTE_PRODUCAO)
                .Map(dest => dest.NmLoteProducao, src => src.NM_LOTE_PRODUCAO)
                .Map(dest => dest.DatRecomendacao, src => src.DAT_RECOMENDACAO)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Key and description are copied; Ativo and RowId follow the TipoUsoDto pattern.
            TypeAdapterConfig<EspecieDto, Especie>.NewConfig()
                .Map(dest => dest.CodEspecie, src => src.COD_ESPECIE)
                .Map(dest => dest.DscEspecie, src => src.DSC_ESPECIE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The category carries its own FLG_SEXO, copied into FlgSexo unchanged.
            TypeAdapterConfig<CategoriaAnimalDto, CategoriaAnimal>.NewConfig()
                .Map(dest => dest.CodCategoriaAnimal, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Copies the unit value and the useful life for one category on one property; RowId is
            // kept unless it is empty.
            TypeAdapterConfig<ValoresAnimaisDto, ValoresAnimais>.NewConfig()
                .Map(dest => dest.CodValoresAnimais, src => src.COD_VALORES_ANIMAIS)
                .Map(dest => dest.CodCategoriaAnimal, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Repeats the ValoresAnimais fields and adds the history row's own key and
            // COD_VALORES_ANIMAIS, which links it to the current-values row.
            TypeAdapterConfig<HisValoresAnimaisDto, HisValoresAnimais>.NewConfig()
                .Map(dest => dest.CodHisValoresAnimais, src => src.COD_HIS_VALORES_ANIMAIS)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodValoresAnimais, src => src.COD_VALORES_ANIMAIS)
                .Map(dest => dest.CodCategoriaAnimal, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The full animal copy, including the death, sale and slaughter dates and flags. Every
            // foreign key except COD_SITUACAO_COBERTURA goes to an Int member;
            // COD_SITUACAO_COBERTURA goes to the plain CodSituacaoCobertura.
            TypeAdapterConfig<AnimalDto, Animal>.NewConfig()
                .Map(dest => dest.CodAnimal, src => src.COD_ANIMAL)
                .Map(dest => dest.CodCategoriaAnimalInt, src => src.COD_CATEGORIA_ANIMAL)
                .Map(dest => dest.CodEspecieInt, src => src.COD_ESPECIE)
                .Map(dest => dest.CodLoteProducaoInt, src => src.COD_LOTE_PRODUCAO)
                .Map(dest => dest.CodPartoInt, src => src.COD_PARTO)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodRacaInt, src => src.COD_RACA)
                .Map(dest => dest.CodSituacaoCobertura, src => src.COD_SITUACAO_COBERTURA)
                .Map(dest => dest.CodTipoUsoInt, src => src.COD_TIPO_USO)
                .Map(dest => dest.DatAquisicao, src => src.DAT_AQUISICAO)
                .Map(dest => dest.DatMorte, src => src.DAT_MORTE)
                .Map(dest => dest.DatNascimento, src => src.DAT_NASCIMENTO)
                .Map(dest => dest.DatUltimoParto, src => src.DAT_ULTIMO_PARTO)
                .Map(dest => dest.DatVenda, src => src.DAT_VENDA)
                .Map(dest => dest.DscIdentificacao, src => src.DSC_IDENTIFICACAO)
                .Map(dest => dest.FlgAnimalAbate, src => src.FLG_ANIMAL_ABATE)
                .Map(dest => dest.FlgAnimalMorto, src => src.FLG_ANIMAL_MORTO)
                .Map(dest => dest.FlgAnimalValorGenetico, src => src.FLG_ANIMAL_VALOR_GENETICO)
                .Map(dest => dest.FlgAnimalVendido, src => src.FLG_ANIMAL_VENDIDO)
                .Map(dest => dest.FlgNatimorto, src => src.FLG_NATIMORTO)
                .Map(dest => dest.FlgSexo, src => src.FLG_SEXO)
                .Map(dest => dest.NmAnimal, src => src.NM_ANIMAL)
                .Map(dest => dest.NuVidaUtil, src => src.NU_VIDA_UTIL)
                .Map(dest => dest.VlrAnimal, src => src.VLR_ANIMAL)
                .Map(dest => dest.VlrPesoNascimento, src => src.VLR_PESO_NASCIMENTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Writes the animal link to CodAnimalInt, whereas the CreateSemenDto rule writes
            // CodAnimal.
            TypeAdapterConfig<SemenDto, Semen>.NewConfig()
                .Map(dest => dest.CodSemen, src => src.COD_SEMEN)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.FlgSexado, src => src.FLG_SEXADO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Key and name are copied; Ativo and RowId follow the shared pattern.
            TypeAdapterConfig<SituacaoCoberturaDto, SituacaoCobertura>.NewConfig()
                .Map(dest => dest.CodSituacaoCobertura, src => src.COD_SITUACAO_COBERTURA)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The female, donor and male keys and the situation key all go to Int members.
            // MOTIVO_ABORTO is copied into MotivoAborto as it stands.
            TypeAdapterConfig<CoberturaDto, Cobertura>.NewConfig()
                .Map(dest => dest.CodCobertura, src => src.COD_COBERTURA)
                .Map(dest => dest.CodFemeaInt, src => src.COD_FEMEA)
                .Map(dest => dest.CodFemeaDoadoraInt, src => src.COD_FEMEA_DOADORA)
                .Map(dest => dest.CodMachoInt, src => src.COD_MACHO)
                .Map(dest => dest.CodSituacaoCoberturaInt, src => src.COD_SITUACAO_COBERTURA)
                .Map(dest => dest.DatCobertura, src => src.DAT_COBERTURA)
                .Map(dest => dest.DatDiagnosticoCobertura, src => src.DAT_DIAGNOSTICO_COBERTURA)
                .Map(dest => dest.FlgInseminacaoArtificial, src => src.FLG_INSEMINACAO_ARTIFICIAL)
                .Map(dest => dest.MotivoAborto, src => src.MOTIVO_ABORTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The mother key goes to CodMaeInt, unlike the UpdatePartoDto rules, which use CodMae.
            TypeAdapterConfig<PartoDto, Parto>.NewConfig()
                .Map(dest => dest.CodParto, src => src.COD_PARTO)
                .Map(dest => dest.CodMaeInt, src => src.COD_MAE)
                .Map(dest => dest.DatParto, src => src.DAT_PARTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Copies COD_PARTO into CodParto along with the mother and date. This block has no
            // RowId rule.
            TypeAdapterConfig<UpdatePartoDto, Parto>.NewConfig()
                .Map(dest => dest.CodParto, src => src.COD_PARTO)
                .Map(dest => dest.CodMae, src => src.COD_MAE)
                .Map(dest => dest.DatParto, src => src.DAT_PARTO)
                .Map(dest => dest.Ativo, src => true)
            ;

            // The tank capacity is copied unchanged from CAPACIDADE_MAXIMA; the property link goes
            // to CodPropriedadeInt.
            TypeAdapterConfig<TanqueDto, Tanque>.NewConfig()
                .Map(dest => dest.CodTanque, src => src.COD_TANQUE)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.NmTanque, src => src.NM_TANQUE)
                .Map(dest => dest.CapacidadeMaxima, src => src.CAPACIDADE_MAXIMA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The three milking values ORDENHA_1 to ORDENHA_3 are copied one to one, with no
            // totals computed. COD_CMT links the row to a CMT record through CodCmtInt.
            TypeAdapterConfig<ControleLeiteiroDto, ControleLeiteiro>.NewConfig()
                .Map(dest => dest.CodControleLeiteiro, src => src.COD_CONTROLE_LEITEIRO)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.DatOrdenha, src => src.DAT_ORDENHA)
                .Map(dest => dest.Ordenha1, src => src.ORDENHA_1)
                .Map(dest => dest.Ordenha2, src => src.ORDENHA_2)
                .Map(dest => dest.Ordenha3, src => src.ORDENHA_3)
                .Map(dest => dest.CodCmtInt, src => src.COD_CMT)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Property, animal and tank keys all go to Int members. The four lab values VLR_CCS,
            // VLR_CBT, VLR_GORDURA and VLR_PROTEINA are copied unchanged.
            TypeAdapterConfig<AnaliseLeiteDto, AnaliseLeite>.NewConfig()
                .Map(dest => dest.CodAnaliseLeite, src => src.COD_ANALISE_LEITE)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.CodTanqueInt, src => src.COD_TANQUE)
                .Map(dest => dest.DatAmostra, src => src.DAT_AMOSTRA)
                .Map(dest => dest.VlrCcs, src => src.VLR_CCS)
                .Map(dest => dest.VlrCbt, src => src.VLR_CBT)
                .Map(dest => dest.VlrGordura, src => src.VLR_GORDURA)
                .Map(dest => dest.VlrProteina, src => src.VLR_PROTEINA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // AE, AD, PE and PD are copied as they stand into Ae, Ad, Pe and Pd. Animal and
            // analysis links go to Int members.
            TypeAdapterConfig<CmtDto, Cmt>.NewConfig()
                .Map(dest => dest.CodCmt, src => src.COD_CMT)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.CodAnaliseLeiteInt, src => src.COD_ANALISE_LEITE)
                .Map(dest => dest.DatAnalise, src => src.DAT_ANALISE)
                .Map(dest => dest.Ae, src => src.AE)
                .Map(dest => dest.Ad, src => src.AD)
                .Map(dest => dest.Pe, src => src.PE)
                .Map(dest => dest.Pd, src => src.PD)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The animal link goes to CodAnimalInt; the date and note are copied unchanged.
            TypeAdapterConfig<SecagemDto, Secagem>.NewConfig()
                .Map(dest => dest.CodSecagem, src => src.COD_SECAGEM)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.DatSecagem, src => src.DAT_SECAGEM)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Only the description is set by a rule. No property key or type key is mapped here,
            // so those come from default matching or from the caller.
            TypeAdapterConfig<CreateTipoEventoSanitarioDto, TipoEventoSanitario>.NewConfig()
                .Map(dest => dest.DscTipoEventoSanitario, src => src.DSC_TIPO_EVENTO_SANITARIO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Writes CodAnimal, not CodAnimalInt, and maps no tank or property key. An analysis
            // created through this DTO is tied only to an animal by these rules.
            TypeAdapterConfig<CreateAnaliseLeiteDto, AnaliseLeite>.NewConfig()
                .Map(dest => dest.DatAmostra, src => src.DAT_AMOSTRA)
                .Map(dest => dest.CodAnimal, src => src.COD_ANIMAL)
                .Map(dest => dest.VlrCbt, src => src.VLR_CBT)
                .Map(dest => dest.VlrCcs, src => src.VLR_CCS)
                .Map(dest => dest.VlrGordura, src => src.VLR_GORDURA)
                .Map(dest => dest.VlrProteina, src => src.VLR_PROTEINA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Like CreateAnaliseLeiteDto, it uses the plain CodAnimal and CodAnaliseLeite members
            // rather than the Int ones used by the CmtDto rule.
            TypeAdapterConfig<CreateCMTDto, Cmt>.NewConfig()
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.CodAnimal, src => src.COD_ANIMAL)
                .Map(dest => dest.DatAnalise, src => src.DAT_ANALISE)
                .Map(dest => dest.Ae, src => src.AE)
                .Map(dest => dest.Ad, src => src.AD)
                .Map(dest => dest.Pe, src => src.PE)
                .Map(dest => dest.Pd, src => src.PD)
                .Map(dest => dest.CodAnaliseLeite, src => src.COD_ANALISE_LEITE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Unlike the create rule above, this one carries the type key and the owning property,
            // the latter going to CodPropriedadeInt.
            TypeAdapterConfig<TipoEventoSanitarioDto, TipoEventoSanitario>.NewConfig()
                .Map(dest => dest.CodTipoEventoSanitario, src => src.COD_TIPO_EVENTO_SANITARIO)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DscTipoEventoSanitario, src => src.DSC_TIPO_EVENTO_SANITARIO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The animal and event-type keys go to Int members; the date and note are copied
            // unchanged.
            TypeAdapterConfig<EventoSanitarioDto, EventoSanitario>.NewConfig()
                .Map(dest => dest.CodEventoSanitario, src => src.COD_EVENTO_SANITARIO)
                .Map(dest => dest.DatEvento, src => src.DAT_EVENTO)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.CodTipoEventoSanitarioInt, src => src.COD_TIPO_EVENTO_SANITARIO)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The date comes from the DTO's DatPesagem member, whose name is Pascal-case unlike
            // the other source members, and the weight comes from VLR_PESO.
            TypeAdapterConfig<PesagemDto, Pesagem>.NewConfig()
                .Map(dest => dest.CodPesagem, src => src.COD_PESAGEM)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.DatPesagem, src => src.DatPesagem)
                .Map(dest => dest.VlrPeso, src => src.VLR_PESO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The movement-type link goes to CodTipoMovimentacaoInt.
            TypeAdapterConfig<MotivoMovimentacaoDto, MotivoMovimentacao>.NewConfig()
                .Map(dest => dest.CodMotivoMovimentacao, src => src.COD_MOTIVO_MOVIMENTACAO)
                .Map(dest => dest.CodTipoMovimentacaoInt, src => src.COD_TIPO_MOVIMENTACAO)
                .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // VLR_ENVOLVIDO is copied unchanged into VlrEnvolvido; the animal and type links go to
            // Int members.
            TypeAdapterConfig<MovimentacaoAnimalDto, MovimentacaoAnimal>.NewConfig()
                .Map(dest => dest.CodMovimentacaoAnimal, src => src.COD_MOVIMENTACAO_ANIMAL)
                .Map(dest => dest.CodAnimalInt, src => src.COD_ANIMAL)
                .Map(dest => dest.CodTipoMovimentacaoInt, src => src.COD_TIPO_MOVIMENTACAO)
                .Map(dest => dest.DatMovimentacao, src => src.DAT_MOVIMENTACAO)
                .Map(dest => dest.VlrEnvolvido, src => src.VLR_ENVOLVIDO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The join row's own key is copied, and its two links go to CodMovimentacaoAnimalInt
            // and CodMotivoMovimentacaoInt.
            TypeAdapterConfig<MovimentacaoAnimalMotivoDto, MovimentacaoAnimalMotivo>.NewConfig()
                .Map(dest => dest.CodMovimentacaoAnimalMotivo, src => src.COD_MOVIMENTACAO_ANIMAL_MOTIVO)
                .Map(dest => dest.CodMovimentacaoAnimalInt, src => src.COD_MOVIMENTACAO_ANIMAL)
                .Map(dest => dest.CodMotivoMovimentacaoInt, src => src.COD_MOTIVO_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Key and description are copied; Ativo and RowId follow the shared pattern.
            TypeAdapterConfig<MotivoAbortoDto, MotivoAborto>.NewConfig()
                .Map(dest => dest.CodMotivoAborto, src => src.COD_MOTIVO_ABORTO)
                .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The row key is read from COD_ABORTO_ANIMAL, not from a COD_ABORTO member, and the
            // coverage link goes to CodCoberturaInt.
            TypeAdapterConfig<AbortoDto, Aborto>.NewConfig()
                .Map(dest => dest.CodAborto, src => src.COD_ABORTO_ANIMAL)
                .Map(dest => dest.CodCoberturaInt, src => src.COD_COBERTURA)
                .Map(dest => dest.DatAborto, src => src.DAT_ABORTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The names cross over here: COD_MOTIVO_ABORTO fills the join row's own key
            // CodMotivosAborto, while the reason link CodMotivoAbortoInt comes from COD_MOTIVO.
            // Renaming either DTO member means changing these rules, or the values land in the
            // wrong column.
            TypeAdapterConfig<MotivosAbortoDto, MotivosAborto>.NewConfig()
                .Map(dest => dest.CodMotivosAborto, src => src.COD_MOTIVO_ABORTO)
                .Map(dest => dest.CodMotivoAbortoInt, src => src.COD_MOTIVO)
                .Map(dest => dest.CodAbortoInt, src => src.COD_ABORTO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        }
    }
}
