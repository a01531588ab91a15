/*
 * Form model for a contact message; its annotations reject a missing topic, a missing or malformed
 * email, and a missing or over-500-character message.
 */
using System.ComponentModel.DataAnnotations;

namespace GarlaTix.Shared.Models
{
    public class ContactMessage
    {
        [Required(ErrorMessage ="Please select a topic")]
        public string subject { get; set; }

        [Required(ErrorMessage = "Please Enter a valid Email")]
        [EmailAddress(ErrorMessage = "Please Enter a valid Email")]
        public string emailAddress { get; set; }

        [Required(ErrorMessage = "Please enter your message")]
        [MaxLength(500)]
        public string message { get; set; }

        /// <summary>
        /// Carries no annotations, so these rules never check it.
        /// </summary>
        public string captchaResponse { get; set; }

    }
}
