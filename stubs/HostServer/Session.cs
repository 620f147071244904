// Part of the host stand-in (see Host.cs): a logged-on session and its user.
namespace HostServer
{
	/// <summary>
	/// A live session of the host stand-in and the user it belongs to.
	/// </summary>
	internal class Session
	{
		internal Session(string sID, string sAuthorization, string sInstitutionCode, int nInstitutionNumber)
		{
			ID = sID;
			Authorization = sAuthorization;
			InstitutionCode = sInstitutionCode;
			InstitutionNumber = nInstitutionNumber;
		}

		internal string ID { get; private set; }
		internal string Authorization { get; private set; }
		internal string InstitutionCode { get; private set; }
		internal int InstitutionNumber { get; private set; }
	}
}
