namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of the engine's test object that TestMethod and OnTestMethod pass. The
	/// client calls none of its members, so none are declared here.
	/// </summary>
	public interface PttTestClass : _IPttTestClassEvents_Event
	{
	}
}
