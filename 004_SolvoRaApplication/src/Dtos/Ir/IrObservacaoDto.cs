/*
 * Holds a stored observation with int keys for user and column, while the create request sends the
 * column as a Guid.
 */
using System;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;

namespace SolvoRa.Application.Dtos.Ir;

public class IrObservacaoDto : BaseDto
{
    public int COD_IR_OBSERVACAO { get; set; }
    public int COD_USUARIO { get; set; }
    public int COD_IR_COLUNA { get; set; }
    public string DSC_OBSERVACAO { get; set; }
    public DateTime DAT_OBSERVACAO { get; set; }

}
