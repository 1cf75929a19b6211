/*
 * Groups error entries under one App list.
 */
using System.Collections.Generic;

namespace SolvoRa.Application.Dtos.Synchronization;

public class MessagesDto
{
    /// <summary>
    /// Null until set; the constructor leaves it unset.
    /// </summary>
    public List<ErrorDto> App { get; set; }
    public MessagesDto()
    {
    }
}
