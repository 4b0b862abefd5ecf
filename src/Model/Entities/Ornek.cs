/*
 * Entity stored in table TblOrnek, extending ModelBase with one required code string.
 */
using Telvenor.Model.General;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.Task.Model.Entities
{
    [Table("TblOrnek")]
    public class Ornek : ModelBase
    {
        /// <summary>
        /// Validation rejects a null, empty or longer-than-50-character code.
        /// </summary>
        [Required, StringLength(50)]
        public string Kodu { get; set; }
    }
}
