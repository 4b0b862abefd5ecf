// Stand-in for the customer module's route plan row, written from TaskMasterService, its caller.
namespace GalbeLor.Customer.Model
{
    /// <summary>
    /// One row of a person's route visit plan.
    /// </summary>
    public class VwRutFrekansKisiMobil
    {
        public long RutId { get; set; }

        public long CariId { get; set; }

        public long KisiId { get; set; }

        public long TaskTipId { get; set; }

        public string Aciklama { get; set; }
    }
}
