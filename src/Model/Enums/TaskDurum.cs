/*
 * Lists the task states. With no explicit values, they are numbered 0 to 3 in declared order.
 */
namespace GalbeLor.Task.Model.Enums
{
    public enum TaskDurum
    {
        Bekliyor,
        DevamEdiyor,
        Tamamlandi,
        IptalEdildi
    }
}
