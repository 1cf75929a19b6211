/*
 * Request body for a new observation, holding its text and the Guid of its IR column.
 */
using System;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.Ir;

public class IrObservacaoCreateDto : RequestBase
{
    public string DSC_OBSERVACAO { get; set; }
    public Guid COD_IR_COLUNA { get; set; }
}
