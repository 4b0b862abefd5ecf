/*
 * Maps a task row of TblTaskMaster and checks it with data-annotation rules. Its nullable ids link
 * the task to other records, including a parent task through MasterId and another task through
 * BagliTaskId.
 */
using Telvenor.Model.General;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.Task.Model.Entities
{
    [Table("TblTaskMaster")]
    public class TaskMaster : ModelBase
    {
        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        public long TaskTipId { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only text, and StringLength caps the length
        /// at 500 characters.
        /// </summary>
        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        [StringLength(500, ErrorMessage = "{0} Alanı en az bir, en fazla {1} karakterden oluşmalıdır!")]
        public string Aciklama { get; set; }

        public DateTime? BaslangicTarihi { get; set; }

        public DateTime? BitisTarihi { get; set; }

        public long? KisiId { get; set; }

        /// <summary>
        /// Stored as an int. VwTaskMasterInfo exposes the same field as TaskDurum, so 0 reads as
        /// Bekliyor and 3 as IptalEdildi.
        /// </summary>
        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        public int Durum { get; set; }

        /// <summary>
        /// DefaultValue only records metadata. An unset property is false because that is the bool
        /// default.
        /// </summary>
        [Required(ErrorMessage = "{0} Alanı boş olamaz!")]
        [DefaultValue(0)]
        public bool Bildirim { get; set; }

        public long? BazIslemTipId { get; set; }

        public long? BazIslemId { get; set; }

        public long? HedefIslemTipId { get; set; }

        public long? HedefIslemId { get; set; }

        public long? MasterId { get; set; }

        public long? CariId { get; set; }

        public long? RutId { get; set; }

        public long? BagliTaskId { get; set; }
    }
}
