/*
 * Carries the input for creating a task transactionally: person ids, one main task and its
 * subtasks.
 */
using GalbeLor.Task.Model.Entities;

namespace GalbeLor.Task.Api.DTOs.Requests
{
    public class TaskMasterTransactionalCreateRequest
    {
        public List<long> HrKisiIds { get; set; }

        public TaskMaster MainTask { get; set; }

        public List<TaskMaster> SubTasks { get; set; }
    }
}
