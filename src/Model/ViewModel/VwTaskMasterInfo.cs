/*
 * Read model over the VwTaskMasterInfo view. It carries the TaskMaster fields plus the text fields
 * CariKod, CariKodUnvan, PlasiyerKodAdSoyad and Filtre.
 */
using Telvenor.Model.General;
using GalbeLor.Task.Model.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.Task.Model.ViewModel
{
    [Table("VwTaskMasterInfo")]
    public class VwTaskMasterInfo : ModelBase
    {
        public long TaskTipId { get; set; }

        /// <summary>
        /// Declared nullable here, unlike the required Aciklama on TaskMaster.
        /// </summary>
        public string? Aciklama { get; set; }

        public DateTime? BaslangicTarihi { get; set; }

        public DateTime? BitisTarihi { get; set; }

        public long? KisiId { get; set; }

        /// <summary>
        /// Typed as the TaskDurum enum where TaskMaster uses a plain int.
        /// </summary>
        public TaskDurum Durum { get; set; }

        public bool Bildirim { get; set; }

        public long? BazIslemTipId { get; set; }

        public long? BazIslemId { get; set; }

        public long? HedefIslemTipId { get; set; }

        public long? HedefIslemId { get; set; }

        public long? MasterId { get; set; }

        public long? CariId { get; set; }

        public string? CariKod { get; set; }

        public long? RutId { get; set; }

        public long? BagliTaskId { get; set; }

        public string? CariKodUnvan { get; set; }

        public string? PlasiyerKodAdSoyad { get; set; }

        public string? Filtre { get; set; }
    }
}
