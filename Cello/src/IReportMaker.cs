namespace Cello
{
	/// <summary>
	/// Something that makes a report's content; a report may carry one.
	/// </summary>
	public interface IReportMaker
	{
	}
}
