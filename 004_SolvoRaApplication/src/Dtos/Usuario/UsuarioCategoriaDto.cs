/*
 * Pairs a user code with a category code; both are non-nullable ints, so a missing value binds as
 * zero.
 */
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Usuario
{
    public class UsuarioCategoriaDto : BaseDto
    {
        public int COD_USUARIO { get; set; }
        public int COD_CATEGORIA { get; set; }
    }
}
