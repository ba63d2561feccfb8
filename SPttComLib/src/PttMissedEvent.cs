namespace SPttComLib
{
	/// <summary>
	/// One missed event as OnGetMissedEvents delivers it. Only MissedEventsList.cs, which is out of
	/// the client build, reads its members, so none are declared here.
	/// </summary>
	public interface PttMissedEvent
	{
	}
}
