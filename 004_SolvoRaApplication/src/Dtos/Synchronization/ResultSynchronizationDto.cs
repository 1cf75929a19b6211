/*
 * Carries the outcome of one synchronization run as a flat bag of data: a nullable timestamp, one
 * non-serialized property, and one collection per record type, each a separate list with no link
 * to the others in this class. It has no logic and no initializers, so each collection stays null
 * until a caller assigns it, and a reader must tell null apart from empty. Through the
 * data-contract attributes only members tagged [DataMember] are serialized, and each one's element
 * name is exactly its property name. Relations between entries in different lists can only come
 * from fields inside the item types.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Apicultura;
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.CentralMensagens;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.DataQuality;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Dtos.Fruticultura;
using SolvoRa.Application.Dtos.Grupo;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Isa;
using SolvoRa.Application.Dtos.Item;
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoCafeicultura;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Dtos.Produtos;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.TabelasRateio;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolvoRa.Application.Dtos.Synchronization
{
	/// <summary>
	/// [DataContract] makes serialization opt-in: with the data-contract serializer only
	/// [DataMember] members are written or read. No member sets Name, Order, IsRequired or
	/// EmitDefaultValue, so each element takes the property name verbatim. Elements are emitted in
	/// ordinal name order, not declaration order, and a null member is still written as a nil
	/// element. Renaming a property therefore renames its wire element and breaks any peer that
	/// still reads the old name.
	/// </summary>
	[DataContract]
	public class ResultSynchronizationDto
	{
		/// <summary>
		/// This is the only property without [DataMember], so the data-contract serializer leaves
		/// it out and it comes back null after a round trip. Code that needs it on the receiving
		/// side cannot count on this object to carry it. It is also the only member that is neither
		/// virtual nor a collection.
		/// </summary>
		public UltimaSincronizacaoDto UltimaSincronizacao { get; set; }

		/// <summary>
		/// Being nullable, the value can be absent, and absent stays distinct from zero, which is a
		/// valid long. Nothing here fixes the unit or reference point of the number, so the reader
		/// must follow the same convention as the writer. Under ordinal ordering this element comes
		/// out between CULTURA and DQ_PARAM_REGRA, not first, even though it is declared first.
		/// </summary>
		[DataMember] public long? DATE_SYNC { get; set; }

			/// <summary>
			/// Like every collection below, this one has no initializer, so a new instance holds
			/// null rather than an empty list. A reader must check for null before enumerating. A
			/// sender that means "no rows" has to assign an empty collection explicitly, because
			/// null is written as a nil element and an empty list as an empty element.
			/// </summary>
			[DataMember] 
			public virtual ICollection<GardatixResultadoAnoSafraDto> GARDATIX_RESULTADO_ANO_SAFRA { get; set; }

			/// <summary>
			/// The six PISCI_ lists are independent properties. This class keeps no reference
			/// between an entry here and the matching entry in PISCI_LOTE or PISCI_ESPECIE, so any
			/// such link has to be resolved by the reader from fields inside the item types.
			/// </summary>
			[DataMember] 
			public virtual ICollection<PisciDespescaDto> PISCI_DESPESCA { get; set; }

			[DataMember] 
			public virtual ICollection<PisciBiometriaDto> PISCI_BIOMETRIA { get; set; }

			[DataMember] 
			public virtual ICollection<PisciLoteDto> PISCI_LOTE { get; set; }

			[DataMember] 
			public virtual ICollection<PisciEspecieDto> PISCI_ESPECIE { get; set; }

			[DataMember] 
			public virtual ICollection<PisciSistemaProdDto> PISCI_SISTEMA_PROD { get; set; }

			[DataMember] 
			public virtual ICollection<PisciProdutoComercializacaoDto> PISCI_PRODUTO_COMERCIALIZACAO { get; set; }

			/// <summary>
			/// These five DQ_ lists are written in name order, not declaration order.
			/// DQ_PARAM_REGRA, as a prefix of DQ_PARAM_REGRA_VINC, is written before it. DQ_REGRA
			/// is written before DQ_REGRA_ATIVIDADE and DQ_REGRA_REGIONAL even though it is
			/// declared after them.
			/// </summary>
			[DataMember] 
			public virtual ICollection<DqParamRegraVincDto> DQ_PARAM_REGRA_VINC { get; set; }

			[DataMember] 
			public virtual ICollection<DqParamRegraDto> DQ_PARAM_REGRA { get; set; }

			[DataMember] 
			public virtual ICollection<DqRegraAtividadeDto> DQ_REGRA_ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<DqRegraRegionalDto> DQ_REGRA_REGIONAL { get; set; }

			[DataMember] 
			public virtual ICollection<DqRegraDto> DQ_REGRA { get; set; }

			[DataMember] 
			public virtual ICollection<OleVndVisColDto> OLE_VND_VIS_COL { get; set; }

			[DataMember] 
			public virtual ICollection<OleVendaDto> OLE_VENDA { get; set; }

			[DataMember] 
			public virtual ICollection<OleHorUndMedidaDto> OLE_HOR_UND_MEDIDA { get; set; }

			[DataMember] 
			public virtual ICollection<OleHortalicaDto> OLE_HORTALICA { get; set; }

			[DataMember] 
			public virtual ICollection<OleTipoHortalicaDto> OLE_TIPO_HORTALICA { get; set; }

			/// <summary>
			/// ISA and its seven ISA_-prefixed siblings are separate lists with separate item
			/// types. Because ISA is a prefix of every sibling's name, ordinal ordering writes it
			/// first among them, although it is declared second.
			/// </summary>
			[DataMember] 
			public virtual ICollection<IsaItemDto> ISA_ITEM { get; set; }

			[DataMember] 
			public virtual ICollection<IsaDto> ISA { get; set; }

			[DataMember] 
			public virtual ICollection<IsaQuestionarioItemDto> ISA_QUESTIONARIO_ITEM { get; set; }

			[DataMember] 
			public virtual ICollection<IsaPerguntaDto> ISA_PERGUNTA { get; set; }

			[DataMember] 
			public virtual ICollection<IsaQuestionarioGuiaDto> ISA_QUESTIONARIO_GUIA { get; set; }

			[DataMember] 
			public virtual ICollection<IsaQuestionarioDto> ISA_QUESTIONARIO { get; set; }

			[DataMember] 
			public virtual ICollection<IsaGrupoPerguntaDto> ISA_GRUPO_PERGUNTA { get; set; }

			[DataMember] 
			public virtual ICollection<IsaGuiaDto> ISA_GUIA { get; set; }

			[DataMember] 
			public virtual ICollection<CmsTipoMensagemDto> CMS_TIPO_MENSAGEM { get; set; }

			/// <summary>
			/// The visit indicator lists are scattered: this one and VISITA_INDICADOR_OV_LEITE sit
			/// here, VISITA_INDICADOR_OV_CORTE and VISITA_INDICADOR_CORTE sit with their herd
			/// groups, and VISITA_INDICADOR_LEITE and VISITA_INDICADOR_PRODUCAO_RENDA sit near
			/// VISITA. Where a property is declared has no effect on the wire, so code that gathers
			/// every visit indicator must name each property.
			/// </summary>
			[DataMember] 
			public virtual ICollection<VisitaIndicadorApiculturaDto> VISITA_INDICADOR_APICULTURA { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaIndicadorOvLeiteDto> VISITA_INDICADOR_OV_LEITE { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteMovimentacaoAnimalMotivoDto> OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO { get; set; }

			/// <summary>
			/// OV_LEITE_MOTIVOS_ABORTO and the next property, OV_LEITE_MOTIVO_ABORTO, differ by a
			/// single letter but are distinct properties with distinct item types. Picking the
			/// wrong one returns a different list, or null. The same near-identical pair appears
			/// again unprefixed as MOTIVOS_ABORTO and MOTIVO_ABORTO.
			/// </summary>
			[DataMember] 
			public virtual ICollection<OvLeiteMotivosAbortoDto> OV_LEITE_MOTIVOS_ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteMotivoAbortoDto> OV_LEITE_MOTIVO_ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteAbortoDto> OV_LEITE_ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteMovimentacaoAnimalDto> OV_LEITE_MOVIMENTACAO_ANIMAL { get; set; }

			/// <summary>
			/// OV_LEITE_MOTIVO_MOVIMENTACAO and OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO use the same
			/// words in a different order and hold different item types. Each is filled and read on
			/// its own.
			/// </summary>
			[DataMember] 
			public virtual ICollection<OvLeiteMotivoMovimentacaoDto> OV_LEITE_MOTIVO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeitePesagemDto> OV_LEITE_PESAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteEventoSanitarioDto> OV_LEITE_EVENTO_SANITARIO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteSecagemDto> OV_LEITE_SECAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteCmtDto> OV_LEITE_CMT { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteAnaliseLeiteDto> OV_LEITE_ANALISE_LEITE { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteControleLeiteiroDto> OV_LEITE_CONTROLE_LEITEIRO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteHisValoresAnimaisDto> OV_LEITE_HIS_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteValoresAnimaisDto> OV_LEITE_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeitePartoDto> OV_LEITE_PARTO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteCoberturaDto> OV_LEITE_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteSemenDto> OV_LEITE_SEMEN { get; set; }

			/// <summary>
			/// The OV_LEITE_ lists mirror unprefixed lists further down, such as ANIMAL, PARTO,
			/// COBERTURA and SEMEN, but use their own item types. Filling one family leaves the
			/// other untouched, and changing an item type on one side does not change its
			/// counterpart.
			/// </summary>
			[DataMember] 
			public virtual ICollection<OvLeiteAnimalDto> OV_LEITE_ANIMAL { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteCategoriaAnimalDto> OV_LEITE_CATEGORIA_ANIMAL { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteRacaDto> OV_LEITE_RACA { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteEspecieDto> OV_LEITE_ESPECIE { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteLoteProducaoDto> OV_LEITE_LOTE_PRODUCAO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteSituacaoCoberturaDto> OV_LEITE_SITUACAO_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteTipoEventoSanitarioDto> OV_LEITE_TIPO_EVENTO_SANITARIO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteTipoMovimentacaoDto> OV_LEITE_TIPO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteTipoOperacaoMovimentacaoDto> OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<OvLeiteTipoUsoDto> OV_LEITE_TIPO_USO { get; set; }

			/// <summary>
			/// Each herd family pairs a HIS_VALORES_ANIMAIS list with a VALORES_ANIMAIS list:
			/// OV_CORTE_ here, CORTE_ and OV_LEITE_ elsewhere, plus an unprefixed pair. Each is its
			/// own property, so assigning one does not populate its partner.
			/// </summary>
			[DataMember] 
			public virtual ICollection<OvCorteHisValoresAnimaisDto> OV_CORTE_HIS_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteValoresAnimaisDto> OV_CORTE_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaIndicadorOvCorteDto> VISITA_INDICADOR_OV_CORTE { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteTransferenciaDto> OV_CORTE_TRANSFERENCIA { get; set; }

			[DataMember] 
			public virtual ICollection<OvCortePesagemDto> OV_CORTE_PESAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteManejoDto> OV_CORTE_MANEJO { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteDesmameDto> OV_CORTE_DESMAME { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteCoberturaDto> OV_CORTE_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteEstacaoMontaDto> OV_CORTE_ESTACAO_MONTA { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteAnimalMovimentacaoDto> OV_CORTE_ANIMAL_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteLoteDto> OV_CORTE_LOTE { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteAnimalServicoDto> OV_CORTE_ANIMAL_SERVICO { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteTipoMovimentoDto> OV_CORTE_TIPO_MOVIMENTO { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteFaseDto> OV_CORTE_FASE { get; set; }

			/// <summary>
			/// OV_CORTE_TIPO_COBERTURA has no CORTE_ counterpart. CORTE_MOTIVO_MOVIMENTACAO,
			/// CORTE_TIPO_MOVIMENTACAO and the two CORTE_MOV_ANIMAL_SERVICO lists have no OV_CORTE_
			/// counterparts. The two families are not one-to-one, so code that walks them side by
			/// side cannot assume matching members.
			/// </summary>
			[DataMember] 
			public virtual ICollection<OvCorteTipoCoberturaDto> OV_CORTE_TIPO_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteTipoManejoDto> OV_CORTE_TIPO_MANEJO { get; set; }

			[DataMember] 
			public virtual ICollection<OvCorteAnimalCategoriaDto> OV_CORTE_ANIMAL_CATEGORIA { get; set; }

			[DataMember] 
			public virtual ICollection<CorteHisValoresAnimaisDto> CORTE_HIS_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<CorteValoresAnimaisDto> CORTE_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaIndicadorCorteDto> VISITA_INDICADOR_CORTE { get; set; }

			[DataMember] 
			public virtual ICollection<CorteMovAnimalServicoMotivoDto> CORTE_MOV_ANIMAL_SERVICO_MOTIVO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteMovAnimalServicoDto> CORTE_MOV_ANIMAL_SERVICO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteMotivoMovimentacaoDto> CORTE_MOTIVO_MOVIMENTACAO { get; set; }

			/// <summary>
			/// CORTE_TIPO_MOVIMENTACAO and CORTE_TIPO_MOVIMENTO, declared a few members apart, are
			/// separate lists with separate item types despite the near-identical names.
			/// </summary>
			[DataMember] 
			public virtual ICollection<CorteTipoMovimentacaoDto> CORTE_TIPO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteTransferenciaDto> CORTE_TRANSFERENCIA { get; set; }

			[DataMember] 
			public virtual ICollection<CortePesagemDto> CORTE_PESAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<CorteManejoDto> CORTE_MANEJO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteDesmameDto> CORTE_DESMAME { get; set; }

			[DataMember] 
			public virtual ICollection<CorteCoberturaDto> CORTE_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<CorteEstacaoMontaDto> CORTE_ESTACAO_MONTA { get; set; }

			[DataMember] 
			public virtual ICollection<CorteAnimalMovimentacaoDto> CORTE_ANIMAL_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteLoteDto> CORTE_LOTE { get; set; }

			[DataMember] 
			public virtual ICollection<CorteAnimalServicoDto> CORTE_ANIMAL_SERVICO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteTipoMovimentoDto> CORTE_TIPO_MOVIMENTO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteFaseDto> CORTE_FASE { get; set; }

			[DataMember] 
			public virtual ICollection<CorteTipoManejoDto> CORTE_TIPO_MANEJO { get; set; }

			[DataMember] 
			public virtual ICollection<CorteAnimalCategoriaDto> CORTE_ANIMAL_CATEGORIA { get; set; }

			/// <summary>
			/// The FRUT_ lists run parallel to unprefixed crop lists declared after them, such as
			/// CONTROLE_PLUVIOMETRICO, PODA, IRRIGACAO, POS_COLHEITA, ERVA_DANINHA and
			/// ADUBACAO_CORRECAO_SOLO, but hold their own item types. The two sets are assigned and
			/// read independently.
			/// </summary>
			[DataMember] 
			public virtual ICollection<FrutControlePluviometricoDto> FRUT_CONTROLE_PLUVIOMETRICO { get; set; }

			/// <summary>
			/// FRUT_FINALIDADE_FRUT_PODA and FRUT_FINALIDADE_PODA both exist, with distinct item
			/// types. Code that handles one does not cover the other.
			/// </summary>
			[DataMember] 
			public virtual ICollection<FrutFinalidadeFrutPodaDto> FRUT_FINALIDADE_FRUT_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutMetodoControlePragaDto> FRUT_METODO_CONTROLE_PRAGA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutProcessoPosColheitaDto> FRUT_PROCESSO_POS_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutInsumoPosColheitaDto> FRUT_INSUMO_POS_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutIrrigacaoDto> FRUT_IRRIGACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutPosColheitaDto> FRUT_POS_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutPodaDto> FRUT_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutErvaDaninhaDto> FRUT_ERVA_DANINHA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutControlePragaDto> FRUT_CONTROLE_PRAGA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutColheitaProducaoDto> FRUT_COLHEITA_PRODUCAO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutAdubacaoCorrecaoSoloDto> FRUT_ADUBACAO_CORRECAO_SOLO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutOperacaoAdubacaoDto> FRUT_OPERACAO_ADUBACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutMetodoDto> FRUT_METODO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutProcessoDto> FRUT_PROCESSO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutInsumoDto> FRUT_INSUMO { get; set; }

			[DataMember] 
			public virtual ICollection<FrutTipoPodaDto> FRUT_TIPO_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutFinalidadePodaDto> FRUT_FINALIDADE_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<FrutPragaDto> FRUT_PRAGA { get; set; }

			[DataMember] 
			public virtual ICollection<ComercializacaoDto> COMERCIALIZACAO { get; set; }

			[DataMember] 
			public virtual ICollection<ControlePluviometricoDto> CONTROLE_PLUVIOMETRICO { get; set; }

			[DataMember] 
			public virtual ICollection<RendimentoDto> RENDIMENTO { get; set; }

			[DataMember] 
			public virtual ICollection<ProducaoDto> PRODUCAO { get; set; }

			[DataMember] 
			public virtual ICollection<PosColheitaDto> POS_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<ColheitaDto> COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<PodaDto> PODA { get; set; }

			[DataMember] 
			public virtual ICollection<IrrigacaoDto> IRRIGACAO { get; set; }

			[DataMember] 
			public virtual ICollection<PragaDoencaDto> PRAGA_DOENCA { get; set; }

			[DataMember] 
			public virtual ICollection<ErvaDaninhaDto> ERVA_DANINHA { get; set; }

			[DataMember] 
			public virtual ICollection<AdubacaoCorrecaoSoloDto> ADUBACAO_CORRECAO_SOLO { get; set; }

			[DataMember] 
			public virtual ICollection<FinalidadePodaDto> FINALIDADE_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<OperacaoAdubacaoDto> OPERACAO_ADUBACAO { get; set; }

			/// <summary>
			/// CAFE_SECAGEM and the later SECAGEM share a name stem but not an item type, and
			/// neither list is derived from the other.
			/// </summary>
			[DataMember] 
			public virtual ICollection<CafeSecagemDto> CAFE_SECAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<CafeProcessamentoDto> CAFE_PROCESSAMENTO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoPosColheitaDto> TIPO_POS_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<TipoPodaDto> TIPO_PODA { get; set; }

			[DataMember] 
			public virtual ICollection<TipoCafeDto> TIPO_CAFE { get; set; }

			[DataMember] 
			public virtual ICollection<TipoColheitaDto> TIPO_COLHEITA { get; set; }

			[DataMember] 
			public virtual ICollection<MotivosAbortoDto> MOTIVOS_ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<AbortoDto> ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<MotivoAbortoDto> MOTIVO_ABORTO { get; set; }

			[DataMember] 
			public virtual ICollection<MovimentacaoAnimalMotivoDto> MOVIMENTACAO_ANIMAL_MOTIVO { get; set; }

			[DataMember] 
			public virtual ICollection<MovimentacaoAnimalDto> MOVIMENTACAO_ANIMAL { get; set; }

			[DataMember] 
			public virtual ICollection<MotivoMovimentacaoDto> MOTIVO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<PesagemDto> PESAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<EventoSanitarioDto> EVENTO_SANITARIO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoEventoSanitarioDto> TIPO_EVENTO_SANITARIO { get; set; }

			[DataMember] 
			public virtual ICollection<SecagemDto> SECAGEM { get; set; }

			[DataMember] 
			public virtual ICollection<CmtDto> CMT { get; set; }

			[DataMember] 
			public virtual ICollection<AnaliseLeiteDto> ANALISE_LEITE { get; set; }

			[DataMember] 
			public virtual ICollection<ControleLeiteiroDto> CONTROLE_LEITEIRO { get; set; }

			/// <summary>
			/// TANQUE has no OV_LEITE_ counterpart, so the unprefixed dairy block and the OV_LEITE_
			/// block do not match member for member.
			/// </summary>
			[DataMember] 
			public virtual ICollection<TanqueDto> TANQUE { get; set; }

			[DataMember] 
			public virtual ICollection<PartoDto> PARTO { get; set; }

			[DataMember] 
			public virtual ICollection<CoberturaDto> COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<SituacaoCoberturaDto> SITUACAO_COBERTURA { get; set; }

			[DataMember] 
			public virtual ICollection<SemenDto> SEMEN { get; set; }

			[DataMember] 
			public virtual ICollection<AnimalDto> ANIMAL { get; set; }

			[DataMember] 
			public virtual ICollection<HisValoresAnimaisDto> HIS_VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<ValoresAnimaisDto> VALORES_ANIMAIS { get; set; }

			[DataMember] 
			public virtual ICollection<CategoriaAnimalDto> CATEGORIA_ANIMAL { get; set; }

			[DataMember] 
			public virtual ICollection<EspecieDto> ESPECIE { get; set; }

			[DataMember] 
			public virtual ICollection<LoteProducaoDto> LOTE_PRODUCAO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoMovimentacaoDto> TIPO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoOperacaoMovimentacaoDto> TIPO_OPERACAO_MOVIMENTACAO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoUsoDto> TIPO_USO { get; set; }

			[DataMember] 
			public virtual ICollection<RateioItemObservacaoDto> RATEIO_ITEM_OBSERVACAO { get; set; }

			/// <summary>
			/// RATEIO_ITEM_ONLINE and RATEIO_ITEMS share the item type RateioItemDto but are
			/// separate lists. The same kind of item can appear in either or both, and nothing here
			/// reconciles duplicates; which list a row lands in depends only on the code that
			/// assigns it. In ordinal order RATEIO_ITEMS is written first, because S sorts before
			/// the underscore.
			/// </summary>
			[DataMember] 
			public virtual ICollection<RateioItemDto> RATEIO_ITEM_ONLINE { get; set; }

			[DataMember] 
			public virtual ICollection<RateioItemDto> RATEIO_ITEMS { get; set; }

			[DataMember] 
			public virtual ICollection<RateioDto> RATEIO { get; set; }

			/// <summary>
			/// There are twelve FIP_ lists, including both FIP_HIS_POLIGONO and FIP_POLIGONO.
			/// FIP_GRUPO_RECOMENDACAO and FIP_SUBGRUPO_RECOMENDACAO are distinct from the
			/// unprefixed GRUPO_RECOMENDACAO declared later.
			/// </summary>
			[DataMember] 
			public virtual ICollection<FipAtividadeRealizadaDto> FIP_ATIVIDADE_REALIZADA { get; set; }

			[DataMember] 
			public virtual ICollection<FipTipoAtividadeDto> FIP_TIPO_ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<FipHisPoligonoDto> FIP_HIS_POLIGONO { get; set; }

			[DataMember] 
			public virtual ICollection<FipPoligonoDto> FIP_POLIGONO { get; set; }

			[DataMember] 
			public virtual ICollection<FipRecomendacaoDto> FIP_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FipStatusRecomendacaoDto> FIP_STATUS_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FipAreaEstrategiaDto> FIP_AREA_ESTRATEGIA { get; set; }

			[DataMember] 
			public virtual ICollection<FipAreaDto> FIP_AREA { get; set; }

			[DataMember] 
			public virtual ICollection<FipEstrategiaDto> FIP_ESTRATEGIA { get; set; }

			[DataMember] 
			public virtual ICollection<FipClassificacaoDto> FIP_CLASSIFICACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FipSubGrupoRecomendacaoDto> FIP_SUBGRUPO_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<FipGrupoRecomendacaoDto> FIP_GRUPO_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<EscolaridadeDto> ESCOLARIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<FormacaoAcademicaDto> FORMACAO_ACADEMICA { get; set; }

			[DataMember] 
			public virtual ICollection<PlanoAcaoDto> PLANO_ACAO { get; set; }

			[DataMember] 
			public virtual ICollection<PlanoAcaoStatusDto> PLANO_ACAO_STATUS { get; set; }

			/// <summary>
			/// Names carrying HIS use it as a suffix here (ANALISE_SWOT_HIS, ACAO_HIS, META_HIS,
			/// PLANEJAMENTO_HIS) but as a prefix elsewhere (HIS_TALHAO, HIS_PROPRIEDADE_AREA,
			/// HIS_VALORES_ANIMAIS) or in the middle (FIP_HIS_POLIGONO,
			/// OV_CORTE_HIS_VALORES_ANIMAIS). A search for one pattern misses the others.
			/// </summary>
			[DataMember] 
			public virtual ICollection<AnaliseSwotHisDto> ANALISE_SWOT_HIS { get; set; }

			[DataMember] 
			public virtual ICollection<AcaoHisDto> ACAO_HIS { get; set; }

			[DataMember] 
			public virtual ICollection<AcaoDto> ACAO { get; set; }

			[DataMember] 
			public virtual ICollection<MetaHisDto> META_HIS { get; set; }

			[DataMember] 
			public virtual ICollection<MetaDto> META { get; set; }

			[DataMember] 
			public virtual ICollection<PlanejamentoHisDto> PLANEJAMENTO_HIS { get; set; }

			[DataMember] 
			public virtual ICollection<AnaliseSwotDto> ANALISE_SWOT { get; set; }

			[DataMember] 
			public virtual ICollection<TipoAcaoDto> TIPO_ACAO { get; set; }

			[DataMember] 
			public virtual ICollection<AtividadeIndicadorDto> ATIVIDADE_INDICADOR { get; set; }

			[DataMember] 
			public virtual ICollection<TipoFatorSwotDto> TIPO_FATOR_SWOT { get; set; }

			[DataMember] 
			public virtual ICollection<PlanejamentoJustificativaDto> PLANEJAMENTO_JUSTIFICATIVA { get; set; }

			[DataMember] 
			public virtual ICollection<PlanejamentoDto> PLANEJAMENTO { get; set; }

			[DataMember] 
			public virtual ICollection<SituacaoPlanejamentoDto> SITUACAO_PLANEJAMENTO { get; set; }

			/// <summary>
			/// MOTIVO_DESATIVACAO_TALHAO and the next MOTIVO_DESATIVACAO are distinct lists of
			/// distinct types. Since the shorter name is a prefix of the longer, ordinal ordering
			/// writes MOTIVO_DESATIVACAO first.
			/// </summary>
			[DataMember] 
			public virtual ICollection<MotivoDesativacaoTalhaoDto> MOTIVO_DESATIVACAO_TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<MotivoDesativacaoDto> MOTIVO_DESATIVACAO { get; set; }

			[DataMember] 
			public virtual ICollection<TalhaoCulturaDto> TALHAO_CULTURA { get; set; }

			[DataMember] 
			public virtual ICollection<MovimentacaoTalhaoItemDto> MOVIMENTACAO_TALHAO_ITEM { get; set; }

			[DataMember] 
			public virtual ICollection<MovimentacaoTalhaoStatusDto> MOVIMENTACAO_TALHAO_STATUS { get; set; }

			[DataMember] 
			public virtual ICollection<MovimentacaoTalhaoDto> MOVIMENTACAO_TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoMovimentacaoTalhaoDto> TIPO_MOVIMENTACAO_TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<HisTalhaoDto> HIS_TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<TalhaoDto> TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<HisPropriedadeAreaDto> HIS_PROPRIEDADE_AREA { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeAreaDto> PROPRIEDADE_AREA { get; set; }

			[DataMember] 
			public virtual ICollection<IrObservacaoDto> IR_OBSERVACAO { get; set; }

			[DataMember] 
			public virtual ICollection<IrColunaDto> IR_COLUNA { get; set; }

			[DataMember] 
			public virtual ICollection<IrDto> IR { get; set; }

			[DataMember] 
			public virtual ICollection<TipoForrageiraDto> TIPO_FORRAGEIRA { get; set; }

			/// <summary>
			/// The REL_VIS_ name on REL_VIS_SITUACAO_RECOMENDACAO is shorter than REL_VISITA_ on
			/// its neighbours. Because the wire name is the property name as written, any lookup
			/// must use that exact form.
			/// </summary>
			[DataMember] 
			public virtual ICollection<RelVisitaIndicadorDto> REL_VISITA_INDICADOR { get; set; }

			[DataMember] 
			public virtual ICollection<RelVisitaRecomendacaoDto> REL_VISITA_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<RelVisSituacaoRecomendacaoDto> REL_VIS_SITUACAO_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<GrupoRecomendacaoAtividadeDto> GRUPO_RECOMENDACAO_ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<GrupoRecomendacaoDto> GRUPO_RECOMENDACAO { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaObservacaoDto> VISITA_OBSERVACAO { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaIndicadorLeiteDto> VISITA_INDICADOR_LEITE { get; set; }

			/// <summary>
			/// The wire element is named after the property, not the item type. This list travels
			/// as VISITA_INDICADOR_PRODUCAO_RENDA even though its items are
			/// VisitaIndicadoresProducaoRendaSincronizacaoDto. Renaming the type leaves the
			/// contract unchanged; renaming the property does not.
			/// </summary>
			[DataMember] 
			public virtual ICollection<VisitaIndicadoresProducaoRendaSincronizacaoDto> VISITA_INDICADOR_PRODUCAO_RENDA { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaColunaDto> VISITA_COLUNA { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaDto> VISITA { get; set; }

			[DataMember] 
			public virtual ICollection<SituacaoVisitaDto> SITUACAO_VISITA { get; set; }

			[DataMember] 
			public virtual ICollection<SituacaoRelVisitaDto> SITUACAO_REL_VISITA { get; set; }

			[DataMember] 
			public virtual ICollection<VisitaCalendarioDto> VISITA_CALENDARIO { get; set; }

			[DataMember] 
			public virtual ICollection<AnaliseConsistenciaDto> ANALISE_CONSISTENCIA { get; set; }

			[DataMember] 
			public virtual ICollection<AtividadeItemDto> ATIVIDADE_ITEM { get; set; }

			[DataMember] 
			public virtual ICollection<AtividadeSubGrupoDto> ATIVIDADE_SUBGRUPO { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeCulturaSecundariaDto> PROPRIEDADE_CULTURA_SECUNDARIA { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeTecnicoDto> PROPRIEDADE_TECNICO { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeProjetoDto> PROPRIEDADE_PROJETO { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeAtividadeDto> PROPRIEDADE_ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeUsuarioDto> PROPRIEDADE_USUARIO { get; set; }

			[DataMember] 
			public virtual ICollection<ProjetoAtividadeDto> PROJETO_ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<ProjetoDto> PROJETO { get; set; }

			[DataMember] 
			public virtual ICollection<PropriedadeDto> PROPRIEDADE { get; set; }

			[DataMember] 
			public virtual ICollection<IndicadorConfigDto> INDICADOR_CONFIG { get; set; }

			[DataMember] 
			public virtual ICollection<ItemDetalheDto> ITEM_DETALHE { get; set; }

			[DataMember] 
			public virtual ICollection<ItemDto> ITEM { get; set; }

			/// <summary>
			/// The item type is qualified with its namespace, so this list is bound to the Common
			/// ColunaDto no matter which other namespaces the usings bring in. VISITA_COLUNA and
			/// IR_COLUNA hold their own item types, not this one.
			/// </summary>
			[DataMember] 
			public virtual ICollection<Dtos.Common.ColunaDto> COLUNA { get; set; }

			[DataMember] 
			public virtual ICollection<SubGrupoDto> SUBGRUPO { get; set; }

			[DataMember] 
			public virtual ICollection<GrupoDto> GRUPO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoColunaDto> TIPO_COLUNA { get; set; }

			[DataMember] 
			public virtual ICollection<TipoCampoDto> TIPO_CAMPO { get; set; }

			[DataMember] 
			public virtual ICollection<ConversaoDto> CONVERSAO { get; set; }

			[DataMember] 
			public virtual ICollection<IndicadorDto> INDICADOR { get; set; }

			[DataMember] 
			public virtual ICollection<UnidadeMedidaDto> UNIDADE_MEDIDA { get; set; }

			[DataMember] 
			public virtual ICollection<UsuarioCategoriaDto> USUARIO_CATEGORIA { get; set; }

			[DataMember] 
			public virtual ICollection<TelefoneDto> TELEFONE { get; set; }

			[DataMember] 
			public virtual ICollection<EnderecoDto> ENDERECO { get; set; }

			[DataMember] 
			public virtual ICollection<EmpresaDto> EMPRESA { get; set; }

			[DataMember] 
			public virtual ICollection<TipoFuncaoDto> TIPO_FUNCAO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoEnderecoDto> TIPO_ENDERECO { get; set; }

			[DataMember] 
			public virtual ICollection<TipoTelefoneDto> TIPO_TELEFONE { get; set; }

			/// <summary>
			/// CATEGORIA, RACA and the later ESPECIE-style unprefixed lists sit beside prefixed
			/// ones such as OV_LEITE_RACA and OV_LEITE_CATEGORIA_ANIMAL. Each has its own item
			/// type, so the unprefixed list is not a union of the prefixed ones.
			/// </summary>
			[DataMember] 
			public virtual ICollection<CategoriaDto> CATEGORIA { get; set; }

			[DataMember] 
			public virtual ICollection<RacaDto> RACA { get; set; }

			[DataMember] 
			public virtual ICollection<ProdutoDto> PRODUTO { get; set; }

			[DataMember] 
			public virtual ICollection<PrincipioAtivoDto> PRINCIPIO_ATIVO { get; set; }

			[DataMember] 
			public virtual ICollection<GrupoProdutosDto> GRUPO_PRODUTOS { get; set; }

			[DataMember] 
			public virtual ICollection<TipoIrrigacaoDto> TIPO_IRRIGACAO { get; set; }

			[DataMember] 
			public virtual ICollection<EstagioTalhaoDto> ESTAGIO_TALHAO { get; set; }

			[DataMember] 
			public virtual ICollection<AtividadeCulturaDto> ATIVIDADE_CULTURA { get; set; }

			[DataMember] 
			public virtual ICollection<SafraDto> SAFRA { get; set; }

			[DataMember] 
			public virtual ICollection<CulturaDto> CULTURA { get; set; }

			[DataMember] 
			public virtual ICollection<AtividadeDto> ATIVIDADE { get; set; }

			[DataMember] 
			public virtual ICollection<VersaoConfigDto> VERSAO_CONFIG { get; set; }

			[DataMember] 
			public virtual ICollection<UsuarioDto> USUARIO { get; set; }

			[DataMember] 
			public virtual ICollection<EstadoCivilDto> ESTADO_CIVIL { get; set; }

			[DataMember] 
			public virtual ICollection<MunicipioDto> MUNICIPIO { get; set; }

			/// <summary>
			/// A member added after this one is not written last on the wire, because its place
			/// follows its name. With the data-contract serializer, no member here sets IsRequired,
			/// so an element missing from the input leaves its property null, and an input element
			/// this class does not declare is ignored on read. Peers with different member sets
			/// therefore exchange data without failing, but the missing lists arrive as null.
			/// </summary>
			[DataMember] 
			public virtual ICollection<UnidadeFederacaoDto> UNIDADE_FEDERACAO { get; set; }
		
	}
}
