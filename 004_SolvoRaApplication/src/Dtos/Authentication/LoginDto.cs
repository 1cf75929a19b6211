/*
 * Credentials input whose members both carry Required, so DataAnnotations validation rejects
 * values that are null, empty or only whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.Authentication
{
    public class LoginDto
    {
        [Required]
        public string Username { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
