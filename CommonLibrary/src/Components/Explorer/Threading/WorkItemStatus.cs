/*
 * Names the states a work item can report: completed, queued, executing or aborted.
 */
namespace CommonLibrary.Components.Explorer.Threading
{
	public enum WorkItemStatus
	{
		Completed,
		Queued,
		Executing,
		Aborted
	}
}
