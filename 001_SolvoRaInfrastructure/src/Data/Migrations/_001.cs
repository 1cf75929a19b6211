using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class _001 : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down must undo the schema in reverse dependency order, because SQL Server refuses to
            // drop a table that a foreign key in another table still references. The first six
            // steps drop constraints that would otherwise block the table drops whatever order
            // they came in. The birth tables reference the breeding and animal tables, and those
            // tables are dropped before the birth tables further down. Keep these constraint drops
            // ahead of every DropTable call.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.PARTO_dbo.COBERTURA_ROWID",
                table: "PARTO");

            // The mother-animal key on PARTO points at ANIMAL. ANIMAL is dropped before PARTO near
            // the end of this method, so the constraint has to be gone by then. If it were still
            // in place, the ANIMAL drop would fail and leave the schema half removed.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.PARTO_dbo.ANIMAL_COD_MAE",
                table: "PARTO");

            // The animal and production-lot tables in the OV_LEITE group reference PROPRIEDADE.
            // That table is dropped before them near the end of this method, so both keys are
            // dropped here first. Without that, the drop of PROPRIEDADE would be rejected.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_ANIMAL_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                table: "OV_LEITE_ANIMAL");

            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                table: "OV_LEITE_LOTE_PRODUCAO");

            // OV_LEITE_PARTO references both OV_LEITE_COBERTURA and OV_LEITE_ANIMAL. Both of those
            // are dropped before OV_LEITE_PARTO at the bottom of this method, so their keys have
            // to be released here.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_COBERTURA_ROWID",
                table: "OV_LEITE_PARTO");

            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_ANIMAL_COD_MAE",
                table: "OV_LEITE_PARTO");

            // The table drops below run from dependents to the tables they reference. The leaf and
            // link tables come first, then history and detail tables, then the lookup and root
            // tables such as MUNICIPIO, REGIONAL and UNIDADE_FEDERACAO near the end. Moving a
            // referenced table above a table that points to it makes that drop fail. A new table
            // therefore has to be dropped before anything it references.
            migrationBuilder.DropTable(
                name: "ACAO");

            migrationBuilder.DropTable(
                name: "ACAO_HIS");

            migrationBuilder.DropTable(
                name: "ADUBACAO_CORRECAO_SOLO");

            migrationBuilder.DropTable(
                name: "GARDATIX_RESULTADO_ANO_SAFRA");

            migrationBuilder.DropTable(
                name: "ANALISE_CONSISTENCIA");

            migrationBuilder.DropTable(
                name: "ANALISE_SWOT");

            migrationBuilder.DropTable(
                name: "ANALISE_SWOT_HIS");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_CULTURA");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_INDICADOR");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_ITEM");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_SUBGRUPO");

            migrationBuilder.DropTable(
                name: "CMS_DESTINATARIO");

            migrationBuilder.DropTable(
                name: "CMS_VERIFICACAO_DATAQUALITY");

            migrationBuilder.DropTable(
                name: "CMT");

            migrationBuilder.DropTable(
                name: "COLHEITA");

            migrationBuilder.DropTable(
                name: "COMERCIALIZACAO");

            migrationBuilder.DropTable(
                name: "CONTROLE_LEITEIRO");

            migrationBuilder.DropTable(
                name: "CONTROLE_PLUVIOMETRICO");

            migrationBuilder.DropTable(
                name: "CONVERSAO");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "CORTE_COBERTURA");

            migrationBuilder.DropTable(
                name: "CORTE_DESMAME");

            migrationBuilder.DropTable(
                name: "CORTE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "CORTE_MANEJO");

            migrationBuilder.DropTable(
                name: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO");

            migrationBuilder.DropTable(
                name: "CORTE_PESAGEM");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MOVIMENTO");

            migrationBuilder.DropTable(
                name: "DATA");

            // This name is passed exactly as written, so the table it removes is the one whose
            // name is this literal string. It is a separate table from USUARIO_CATEGORIA, which is
            // dropped further down.
            migrationBuilder.DropTable(
                name: "dbo.USUARIO_CATEGORIA_");

            migrationBuilder.DropTable(
                name: "DEPENDS_ON");

            migrationBuilder.DropTable(
                name: "DQ_PARAM_REGRA_VINC");

            migrationBuilder.DropTable(
                name: "DQ_REGRA_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "DQ_REGRA_REGIONAL");

            migrationBuilder.DropTable(
                name: "EMPRESA");

            migrationBuilder.DropTable(
                name: "ENDERECO");

            migrationBuilder.DropTable(
                name: "ERVA_DANINHA");

            migrationBuilder.DropTable(
                name: "ESCOLARIDADE");

            migrationBuilder.DropTable(
                name: "EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "FIP_AREA_ESTRATEGIA");

            migrationBuilder.DropTable(
                name: "FIP_ATIVIDADE_REALIZADA");

            migrationBuilder.DropTable(
                name: "FIP_HIS_POLIGONO");

            migrationBuilder.DropTable(
                name: "FIP_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_ADUBACAO_CORRECAO_SOLO");

            migrationBuilder.DropTable(
                name: "FRUT_CONTROLE_PLUVIOMETRICO");

            migrationBuilder.DropTable(
                name: "FRUT_ERVA_DANINHA");

            migrationBuilder.DropTable(
                name: "FRUT_FINALIDADE_FRUT_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_INSUMO_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "FRUT_IRRIGACAO");

            migrationBuilder.DropTable(
                name: "FRUT_METODO_CONTROLE_PRAGA");

            migrationBuilder.DropTable(
                name: "FRUT_PROCESSO_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "GRUPO_RECOMENDACAO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "HIS_PROPRIEDADE_AREA");

            migrationBuilder.DropTable(
                name: "HIS_TALHAO_MOTIVO_ALTERACAO");

            migrationBuilder.DropTable(
                name: "HIS_VALORES_ANIMAIS");

            // The IDENTITY_* claim, login, role and token tables come here, ahead of IDENTITY_ROLE
            // and IDENTITY_USER further down. Each of them references one of those two parent
            // tables.
            migrationBuilder.DropTable(
                name: "IDENTITY_ROLE_CLAIM");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_CLAIM");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_LOGIN");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_ROLE");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_TOKEN");

            migrationBuilder.DropTable(
                name: "INDICADOR_CONFIG");

            migrationBuilder.DropTable(
                name: "INFO_SINCRONIZACAO");

            migrationBuilder.DropTable(
                name: "IR_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "IRRIGACAO");

            migrationBuilder.DropTable(
                name: "ISA_ITEM");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO_GUIA");

            migrationBuilder.DropTable(
                name: "ITEM_DETALHE");

            migrationBuilder.DropTable(
                name: "META_HIS");

            migrationBuilder.DropTable(
                name: "MOTIVO_DESATIVACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "MOTIVOS_ABORTO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO_ITEM");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO_STATUS");

            migrationBuilder.DropTable(
                name: "OLE_HOR_UND_MEDIDA");

            migrationBuilder.DropTable(
                name: "OLE_VND_VIS_COL");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_DESMAME");

            migrationBuilder.DropTable(
                name: "OV_CORTE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_CORTE_MANEJO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_PESAGEM");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_MOVIMENTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CMT");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CONTROLE_LEITEIRO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVOS_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_PESAGEM");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SECAGEM");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SEMEN");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "PESAGEM");

            migrationBuilder.DropTable(
                name: "PISCI_BIOMETRIA");

            migrationBuilder.DropTable(
                name: "PISCI_DESPESCA");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO_HIS");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO_JUSTIFICATIVA");

            migrationBuilder.DropTable(
                name: "PLANO_ACAO");

            migrationBuilder.DropTable(
                name: "PODA");

            migrationBuilder.DropTable(
                name: "POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "PRAGA_DOENCA");

            migrationBuilder.DropTable(
                name: "PRODUCAO");

            migrationBuilder.DropTable(
                name: "PROJETO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_CULTURA_SECUNDARIA");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_PROJETO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_TECNICO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_USUARIO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEM_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEM_ONLINE");

            migrationBuilder.DropTable(
                name: "RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "REL_VISITA_INDICADOR");

            migrationBuilder.DropTable(
                name: "REL_VISITA_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "RENDIMENTO");

            migrationBuilder.DropTable(
                name: "SECAGEM");

            migrationBuilder.DropTable(
                name: "SEMEN");

            migrationBuilder.DropTable(
                name: "TELEFONE");

            migrationBuilder.DropTable(
                name: "TIPO_CAMPO");

            migrationBuilder.DropTable(
                name: "TIPO_FORRAGEIRA");

            migrationBuilder.DropTable(
                name: "TIPO_OPERACAO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "TIPO_POS_COLHEITA");

            // The USER_CLAIMS, USER_LOGINS and USER_ROLES tables are dropped before ROLE and
            // USUARIO further down, which they reference.
            migrationBuilder.DropTable(
                name: "USER_CLAIMS");

            migrationBuilder.DropTable(
                name: "USER_LOGINS");

            migrationBuilder.DropTable(
                name: "USER_ROLES");

            migrationBuilder.DropTable(
                name: "USUARIO_CATEGORIA");

            migrationBuilder.DropTable(
                name: "USUARIO1");

            migrationBuilder.DropTable(
                name: "VERSAO_CONFIG");

            migrationBuilder.DropTable(
                name: "VISITA_CALENDARIO");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_APICULTURA");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_CORTE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_LEITE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_OV_CORTE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_OV_LEITE");

            // From this point the drops move on to tables that the earlier drops referenced, such
            // as lookup types, parent groups and headers. Those are only free to go once the rows
            // pointing at them are gone.
            migrationBuilder.DropTable(
                name: "TIPO_ACAO");

            migrationBuilder.DropTable(
                name: "OPERACAO_ADUBACAO");

            migrationBuilder.DropTable(
                name: "TIPO_FATOR_SWOT");

            migrationBuilder.DropTable(
                name: "CMS_MENSAGEM");

            migrationBuilder.DropTable(
                name: "ANALISE_LEITE");

            migrationBuilder.DropTable(
                name: "TIPO_COLHEITA");

            migrationBuilder.DropTable(
                name: "TIPO_CAFE");

            migrationBuilder.DropTable(
                name: "CORTE_FASE");

            migrationBuilder.DropTable(
                name: "CORTE_TRANSFERENCIA");

            migrationBuilder.DropTable(
                name: "CORTE_ESTACAO_MONTA");

            migrationBuilder.DropTable(
                name: "CORTE_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MANEJO");

            migrationBuilder.DropTable(
                name: "CORTE_MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "CORTE_MOV_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "QUESTIONS");

            migrationBuilder.DropTable(
                name: "DQ_PARAM_REGRA");

            migrationBuilder.DropTable(
                name: "FORMACAO_ACADEMICA");

            migrationBuilder.DropTable(
                name: "TIPO_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "FIP_ESTRATEGIA");

            migrationBuilder.DropTable(
                name: "FIP_TIPO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "FIP_POLIGONO");

            migrationBuilder.DropTable(
                name: "FIP_STATUS_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FIP_SUBGRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_OPERACAO_ADUBACAO");

            migrationBuilder.DropTable(
                name: "FRUT_FINALIDADE_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_INSUMO");

            migrationBuilder.DropTable(
                name: "FRUT_CONTROLE_PRAGA");

            migrationBuilder.DropTable(
                name: "FRUT_METODO");

            migrationBuilder.DropTable(
                name: "FRUT_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "FRUT_PROCESSO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_AREA");

            migrationBuilder.DropTable(
                name: "HIS_TALHAO");

            migrationBuilder.DropTable(
                name: "MOTIVO_ALTERACAO");

            migrationBuilder.DropTable(
                name: "VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "IDENTITY_ROLE");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER");

            migrationBuilder.DropTable(
                name: "IR_COLUNA");

            migrationBuilder.DropTable(
                name: "ISA");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO_ITEM");

            migrationBuilder.DropTable(
                name: "MOTIVO_DESATIVACAO");

            // ABORTO comes after OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO and MOTIVOS_ABORTO.
            // MOTIVO_ABORTO follows for the same reason, because those link tables reference both
            // of them.
            migrationBuilder.DropTable(
                name: "ABORTO");

            migrationBuilder.DropTable(
                name: "MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_ANIMAL");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "OLE_VENDA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_FASE");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TRANSFERENCIA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ESTACAO_MONTA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_MANEJO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ANALISE_LEITE");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_VALORES_ANIMAIS");

            // OV_LEITE_ABORTO and OV_LEITE_MOTIVO_ABORTO come after the link and reason tables
            // above that reference them.
            migrationBuilder.DropTable(
                name: "OV_LEITE_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL");

            migrationBuilder.DropTable(
                name: "PISCI_LOTE");

            migrationBuilder.DropTable(
                name: "META");

            migrationBuilder.DropTable(
                name: "PLANO_ACAO_STATUS");

            migrationBuilder.DropTable(
                name: "FINALIDADE_PODA");

            migrationBuilder.DropTable(
                name: "TIPO_PODA");

            migrationBuilder.DropTable(
                name: "CAFE_PROCESSAMENTO");

            migrationBuilder.DropTable(
                name: "CAFE_SECAGEM");

            migrationBuilder.DropTable(
                name: "TIPO_FUNCAO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEMS");

            migrationBuilder.DropTable(
                name: "GRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "REL_VIS_SITUACAO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "TIPO_TELEFONE");

            migrationBuilder.DropTable(
                name: "ROLE");

            migrationBuilder.DropTable(
                name: "CATEGORIA");

            migrationBuilder.DropTable(
                name: "ESTADO_CIVIL");

            migrationBuilder.DropTable(
                name: "CMS_GRUPO_MENSAGEM");

            migrationBuilder.DropTable(
                name: "CMS_TIPO_MENSAGEM");

            migrationBuilder.DropTable(
                name: "VISITA_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "TANQUE");

            migrationBuilder.DropTable(
                name: "CORTE_LOTE");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "FORMS");

            migrationBuilder.DropTable(
                name: "INPUT_PROP");

            migrationBuilder.DropTable(
                name: "OPTIONS");

            migrationBuilder.DropTable(
                name: "DQ_REGRA");

            migrationBuilder.DropTable(
                name: "FIP_GRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_TIPO_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_PRAGA");

            migrationBuilder.DropTable(
                name: "PRODUTO");

            migrationBuilder.DropTable(
                name: "FRUT_COLHEITA_PRODUCAO");

            migrationBuilder.DropTable(
                name: "IR");

            migrationBuilder.DropTable(
                name: "ISA_PERGUNTA");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO");

            migrationBuilder.DropTable(
                name: "TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "TIPO_MOVIMENTACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "OLE_HORTALICA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_LOTE");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "PISCI_ESPECIE");

            migrationBuilder.DropTable(
                name: "INDICADOR");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO");

            migrationBuilder.DropTable(
                name: "FIP_AREA");

            migrationBuilder.DropTable(
                name: "VISITA_COLUNA");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.DropTable(
                name: "FORMULARIO");

            migrationBuilder.DropTable(
                name: "GRUPO_PRODUTOS");

            migrationBuilder.DropTable(
                name: "PRINCIPIO_ATIVO");

            migrationBuilder.DropTable(
                name: "ISA_GRUPO_PERGUNTA");

            migrationBuilder.DropTable(
                name: "OLE_TIPO_HORTALICA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.DropTable(
                name: "SITUACAO_PLANEJAMENTO");

            migrationBuilder.DropTable(
                name: "TALHAO_CULTURA");

            migrationBuilder.DropTable(
                name: "FIP_CLASSIFICACAO");

            migrationBuilder.DropTable(
                name: "COLUNA");

            migrationBuilder.DropTable(
                name: "RATEIO");

            migrationBuilder.DropTable(
                name: "ISA_GUIA");

            // TALHAO comes after every plot-history, movement and crop table dropped above. It has
            // to precede the tables it references in turn, such as ESTAGIO_TALHAO and SAFRA, which
            // follow it.
            migrationBuilder.DropTable(
                name: "TALHAO");

            migrationBuilder.DropTable(
                name: "TIPO_COLUNA");

            migrationBuilder.DropTable(
                name: "ITEM");

            // VISITA comes after the visit indicator, observation, column and recommendation
            // tables above that reference it.
            migrationBuilder.DropTable(
                name: "VISITA");

            migrationBuilder.DropTable(
                name: "ESTAGIO_TALHAO");

            migrationBuilder.DropTable(
                name: "SAFRA");

            migrationBuilder.DropTable(
                name: "TIPO_IRRIGACAO");

            migrationBuilder.DropTable(
                name: "SUBGRUPO");

            migrationBuilder.DropTable(
                name: "UNIDADE_MEDIDA");

            migrationBuilder.DropTable(
                name: "PROJETO");

            migrationBuilder.DropTable(
                name: "SITUACAO_REL_VISITA");

            migrationBuilder.DropTable(
                name: "SITUACAO_VISITA");

            // USUARIO outlives the many planning, visit and assignment tables above that point to
            // it. Only the activity, group, animal and reference tables remain after it.
            migrationBuilder.DropTable(
                name: "USUARIO");

            migrationBuilder.DropTable(
                name: "ATIVIDADE");

            migrationBuilder.DropTable(
                name: "GRUPO");

            // COBERTURA has to be dropped before PARTO is gone, yet it is safe here because the
            // PARTO-to-COBERTURA key was released at the top. Without that, this drop would be
            // rejected.
            migrationBuilder.DropTable(
                name: "COBERTURA");

            // ANIMAL can go before PARTO only because the mother key from PARTO was dropped first.
            // The breed, category and species tables it references follow it.
            migrationBuilder.DropTable(
                name: "ANIMAL");

            migrationBuilder.DropTable(
                name: "CATEGORIA_ANIMAL");

            migrationBuilder.DropTable(
                name: "ESPECIE");

            migrationBuilder.DropTable(
                name: "LOTE_PRODUCAO");

            // PARTO is dropped after ANIMAL and COBERTURA, which is the reverse of normal order.
            // This works only because both of its foreign keys were removed at the start of Down.
            migrationBuilder.DropTable(
                name: "PARTO");

            migrationBuilder.DropTable(
                name: "RACA");

            migrationBuilder.DropTable(
                name: "SITUACAO_COBERTURA");

            migrationBuilder.DropTable(
                name: "TIPO_USO");

            // PROPRIEDADE is dropped while the OV_LEITE animal and lot tables still exist. That is
            // possible because their property keys were dropped first. MUNICIPIO and the regional
            // tables it references follow.
            migrationBuilder.DropTable(
                name: "PROPRIEDADE");

            migrationBuilder.DropTable(
                name: "CULTURA");

            migrationBuilder.DropTable(
                name: "MUNICIPIO");

            migrationBuilder.DropTable(
                name: "PISCI_PRODUTO_COMERCIALIZACAO");

            migrationBuilder.DropTable(
                name: "PISCI_SISTEMA_PROD");

            migrationBuilder.DropTable(
                name: "REGIONAL");

            migrationBuilder.DropTable(
                name: "TIPO_ENDERECO");

            // UNIDADE_FEDERACAO is among the last roots, after MUNICIPIO and the address type that
            // lead back to it.
            migrationBuilder.DropTable(
                name: "UNIDADE_FEDERACAO");

            // The OV_LEITE breeding, animal and birth tables are dropped last, after PROPRIEDADE.
            // Their cross-references were cut at the top of this method, so the order within this
            // tail group only has to respect the keys that remain. The category, breed, status,
            // use and species tables go after the animal and birth tables that reference them.
            migrationBuilder.DropTable(
                name: "OV_LEITE_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ANIMAL");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CATEGORIA_ANIMAL");

            migrationBuilder.DropTable(
                name: "OV_LEITE_LOTE_PRODUCAO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_PARTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_RACA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SITUACAO_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_USO");

            // OV_LEITE_ESPECIE is the final drop, because the OV_LEITE tables above lead back to
            // it.
            migrationBuilder.DropTable(
                name: "OV_LEITE_ESPECIE");
        }
    }
}
