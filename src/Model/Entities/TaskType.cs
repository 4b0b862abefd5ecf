/*
 * Maps a task type row of TblTaskType, holding a code and a description.
 */
using Telvenor.Model.General;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.Task.Model.Entities
{
    [Table("TblTaskType")]
    public class TaskType : ModelBase
    {
        /// <summary>
        /// MinimumLength 1 together with Required rejects empty text. Kod must hold 1 to 50
        /// characters, and Aciklama below must hold 1 to 500.
        /// </summary>
        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        [StringLength(50, ErrorMessage = "{0} Alanı en az bir, en fazla {1} karakterden oluşmalıdır!", MinimumLength = 1)]
        public string Kod { get; set; }

        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        [StringLength(500, ErrorMessage = "{0} Alanı en az bir, en fazla {1} karakterden oluşmalıdır!", MinimumLength = 1)]
        public string Aciklama { get; set; }
    }
}
