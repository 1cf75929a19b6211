using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Relatorios;

/// <summary>
/// Representa uma coluna de um componente DxDataGrid.
/// </summary>
public class DxDataGridColumnDto
{
    /// <summary>
    /// Obtém ou define um alinhamento de itens em uma coluna ou banda de coluna.
    /// </summary>
    public string alignment { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem editar os valores das células.
    /// </summary>
    public string allowEditing { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem exportar os valores das células.
    /// </summary>
    public string allowExporting { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem insira valores de filtro no editor da célula de filtro.
    /// </summary>
    public string allowFiltering { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem fixar colunas.
    /// </summary>
    public string allowFixing { get; set; }
    
    /// <summary>
    /// Obtém ou define a capacidade dos usuários de arrastar uma coluna na área de agrupamento.
    /// </summary>
    public string allowGrouping { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem defina os valores de filtro em um editor de lista.
    /// </summary>
    public string allowHeaderFiltering { get; set; }
    
    /// <summary>
    /// Obtém ou define a capacidade dos usuários de ocultar ou exibir uma coluna em um menu no cabeçalho ou no seletor de coluna.
    /// </summary>
    public string allowHiding { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem soltar uma coluna na área de agrupamento.
    /// </summary>
    public string allowReordering { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem redimensionar uma coluna.
    /// </summary>
    public string allowResizing { get; set; }
    
    /// <summary>
    /// Obtém ou define se cada usuário pode pesquisar pelo texto em uma coluna ou não.
    /// </summary>
    public string allowSearch { get; set; }
    
    /// <summary>
    /// Obtém ou define se os usuários podem classificar valores em uma coluna.
    /// </summary>
    public string allowSorting { get; set; }

    /// <summary>
    /// Obtém ou define se os grupos são expandidos.
    /// </summary>
    public string autoExpandGroup { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que gera os valores mostrados em células de dados.
    /// </summary>
    public string calculateCellValue { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que gera valores de células de dados mostrados.
    /// </summary>
    public string calculateDisplayValue { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que retorna uma expressão de filtro para um valor de pesquisa.
    /// </summary>
    public string calculateFilterExpression { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que calcula os valores agrupados.
    /// </summary>
    public string calculateGroupValue { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que calcula os valores usados para a classificação.
    /// </summary>
    public string calculateSortValue { get; set; }
    
    /// <summary>
    /// Obtém ou define o texto mostrado em uma coluna ou cabeçalho de banda.
    /// </summary>
    [DataMember]
    public string caption { get; set; }
    
    /// <summary>
    /// Obtém ou define o modelo da célula em uma linha de cabeçalho.
    /// </summary>
    public string cellTemplate { get; set; }
    
    /// <summary>
    /// Obtém ou define uma matriz de colunas (ou bandas).
    /// </summary>
    /// <remarks>Cada elemento pode conter propriedades como caption, alignment, cellTemplate, columns etc.</remarks>
    public IEnumerable<DxDataGridColumnDto> columns { get; set; }
    
    /// <summary>
    /// Obtém ou Define um nome de classe CSS de todas as células em uma coluna.
    /// </summary>
    public string cssClass { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que personaliza o texto em uma coluna.
    /// </summary>
    public string customizeText { get; set; }
    
    /// <summary>
    /// Obtém ou define o nome do campo no armazenamento de dados.
    /// </summary>
    [DataMember]
    public string dataField { get; set; }
    
    /// <summary>
    /// Obtém ou define o tipo de dados da coluna.
    /// </summary>
    [DataMember]
    public string dataType { get; set; }
    
    /// <summary>
    /// Obtém ou define o modelo para o editor na célula de edição.
    /// </summary>
    public string editCellTemplate { get; set; }
    
    /// <summary>
    /// Obtém ou define opções para o editor na célula de edição.
    /// </summary>
    public string editorOptions { get; set; }
    
    /// <summary>
    /// Obtém ou define se as tags HTML no conteúdo das células devem ser codificadas antes da exibição ou não.
    /// </summary>
    public string encodeHtml { get; set; }
    
    /// <summary>
    /// Obtém ou define o texto mostrado na coluna se o valor for false e o dataType for boolean.
    /// </summary>
    public string falseText { get; set; }
    
    /// <summary>
    /// Obtém ou define as operações de filtragem disponíveis.
    /// </summary>
    public string filterOperations { get; set; }
    
    /// <summary>
    /// Obtém ou define um componente que pode ser pesquisado.
    /// </summary>
    public string filterType { get; set; }
    
    /// <summary>
    /// Obtém ou define os valores de filtro padrão em widgets de filtro.
    /// </summary>

    public string filterValue { get; set; }
    /// <summary>
    /// Obtém ou define um valor de filtro augmentado.
    /// </summary>
    public IEnumerable<DxDataGridColumnDto> filterValues { get; set; }
    
    /// <summary>
    /// Obtém ou define se as colunas tem seu posicionamento travado
    /// </summary>
    [JsonPropertyName("fixed")]
    public string fixed1 { get; set; }
        
    /// <summary>
    /// Obtém ou define se uma coluna deve ser fixada e em que lado da borda da tabela é fixada
    /// </summary>
    public string fixedPosition { get; set; }
    
    /// <summary>
    /// Obtém ou define o formato que pode ser aplicado a todos os valores mostrados em uma coluna ou cabeçalho de banda.
    /// </summary>
    public string format { get; set; }
    
    /// <summary>
    /// Obtém ou define opções para o widget predefinido no painel de edição usado no modo de edição do formulário ou do painel.
    /// </summary>
    public string formItem { get; set; }
    
    /// <summary>
    /// Obtém ou define o modelo da célula que contém informações agrupadas.
    /// </summary>
    public string groupCellTemplate { get; set; }
    
    /// <summary>
    /// Obtém ou define o índice do nível de agrupamento que contém a coluna.
    /// </summary>
    public string groupIndex { get; set; }
    
    /// <summary>
    /// Obtém ou define o modelo da célula em uma linha de cabeçalho ou linha de cabeçalho automática.
    /// </summary>
    public string headerCellTemplate { get; set; }
    
    /// <summary>
    /// Obtém ou define o filtro de cabeçalho.
    /// </summary>
    public string headerFilter { get; set; }
    
    /// <summary>
    /// Obtém ou define como uma coluna é ocultada em uma tela estreita.
    /// </summary>
    public string hidingPriority { get; set; }
    
    /// <summary>
    /// Obtém ou define se a coluna é uma banda ou não.
    /// </summary>
    public string isBand { get; set; }
    
    /// <summary>
    /// Obtém ou define a fonte externa que usa um forma chave: valor.
    /// </summary>
    public string lookup { get; set; }
    
    /// <summary>
    /// Obtém ou define a largura mínima em pixels
    /// </summary>
    /// <remarks>Ignorado se a largura total das colunas for menor que a largura do widget.</remarks>
    public string minWidth { get; set; }
    
    /// <summary>
    /// Obtém ou define um nome.
    /// </summary>
    public string name { get; set; }
    
    /// <summary>
    /// Obtém ou define o nome da banda que contém uma coluna.
    /// </summary>
    public string ownerBand { get; set; }
    
    /// <summary>
    /// Obtém ou define a precisão dos valores de coluna ou cabeçalho de banda.
    /// </summary>
    /// <remarks>Aplica-se quando o format não é definido.</remarks>
    public string precision { get; set; }
    
    /// <summary>
    /// Obtém ou define a operação de filtro que é selecionada no widget de filtro.
    /// </summary>
    public string selectedFilterOperation { get; set; }
    
    /// <summary>
    /// Obtém ou define uma função que substitui o comportamento de célula padrão na edição de confirmação e modo de edição em lote.
    /// </summary>
    public string setCellValue { get; set; }
    
    /// <summary>
    /// Obtém ou define a exibição do editor de dados na linha sempre visível no modo de edição da célula.
    /// </summary>
    public string showEditorAlways { get; set; }
    
    /// <summary>
    /// Obtém ou define a visibilidade da coluna no widget de seleção de coluna.
    /// </summary>
    public string showInColumnChooser { get; set; }
    
    /// <summary>
    /// Obtém ou define se a coluna é mostrada ou oculta quando os dados na grade são agrupados ou desagrupados.
    /// </summary>
    public string showWhenGrouped { get; set; }
    
    /// <summary>
    /// Obtém ou define o número que deve ser usado para classificar colunas de várias.
    /// </summary>
    /// <remarks>Propriedades Name ou DataField.</remarks>
    public string sortIndex { get; set; }
    
    /// <summary>
    /// Obtém ou define a ordem de classificação de uma coluna.
    /// </summary>
    public string sortOrder { get; set; }
    
    /// <summary>
    /// Obtém ou define o texto exibido na coluna se o valor for True e o dataType for boolean.
    /// </summary>
    public string trueText { get; set; }
    
    /// <summary>
    /// Obtém ou define uma matriz de objetos representados por regras de validação aplicadas ao valor de entrada do editor de dados.
    /// </summary>
    /// <remarks>Usado quando a grade funciona em modos de edição de formulário e painel.</remarks>
    public IEnumerable<DxDataGridColumnDto> validationRules { get; set; }
    
    /// <summary>
    /// Obtém ou define a visibilidade da coluna.
    /// </summary>
    /// <remarks>Left out of the JSON while unset, so the grid keeps its default (visible).</remarks>
    [JsonPropertyName("visible")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string visible1 { get; set; }
    
    /// <summary>
    /// Obtém ou define um índice de coluna ou índice de banda (quando colunas estão vazias e a coluna é uma banda).
    /// </summary>
    public string visibleIndex { get; set; }
    
    /// <summary>
    /// Obtém ou define a largura em pixels.
    /// </summary>
    [DataMember]
    public string width { get; set; }
}
