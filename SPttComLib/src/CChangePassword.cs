namespace SPttComLib
{
	/// <summary>
	/// Parameter object that ChangePasswordX takes, the password counterpart of CAppExChangePin.
	/// The client uses ChangePassword instead, so no members are declared here.
	/// </summary>
	public interface CChangePassword
	{
	}
}
