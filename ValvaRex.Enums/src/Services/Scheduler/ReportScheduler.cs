/*
 * Holds the scheduler's base task path. The leading "~" is app-relative and has to be mapped to a
 * physical path before any file access.
 */
namespace ValvaRex.Enums.Services.Scheduler
{
    public class ReportScheduler
    {
        public const string PathBase = "~/App_Data/tasks";
    }
}
