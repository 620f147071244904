// Part of the host stand-in (see Host.cs): answers Help > Contact Support.
using System;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// The support desk: the messages of Help > Contact Support.
	/// </summary>
	internal partial class Host
	{
		private void CreateToolsTables()
		{
			m_Store.Execute("CREATE TABLE IF NOT EXISTS support_messages (id INTEGER PRIMARY KEY AUTOINCREMENT, "
				+ "authorization TEXT NOT NULL, inst_code TEXT NOT NULL, received INTEGER NOT NULL, type TEXT, recipient TEXT, "
				+ "name TEXT, email TEXT, phone TEXT, copy_me INTEGER NOT NULL, any_email INTEGER NOT NULL, "
				+ "phone_me INTEGER NOT NULL, message TEXT NOT NULL)");
		}

		/// <summary>
		/// Keeps the message for the support staff. A message needs its text, and an e-mail
		/// address when the answer may come by e-mail or a copy is asked for.
		/// </summary>
		private object Answer(contactRequest request, Session session)
		{
			contactResponse response = new contactResponse();
			string sError = null;
			if (String.IsNullOrEmpty(request.message) || request.message.Trim().Length == 0)
			{
				sError = "The message is empty.";
			}
			else if ((request.anyEmail || request.copyMe) && (String.IsNullOrEmpty(request.contactEmail) || request.contactEmail.IndexOf('@') <= 0))
			{
				sError = "An e-mail address is needed to answer by e-mail or send a copy.";
			}
			if (sError != null)
			{
				response.statusCode = statusCode.identifiedError;
				response.ErrorsList = new string[] { sError };
				return response;
			}
			m_Store.Insert("INSERT INTO support_messages (authorization, inst_code, received, type, recipient, name, email, phone, "
				+ "copy_me, any_email, phone_me, message) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
				session.Authorization, session.InstitutionCode, DateTime.UtcNow.Ticks, request.typeOfMessage, request.recipient,
				request.contactName, request.contactEmail, request.contactPhone, request.copyMe ? 1 : 0, request.anyEmail ? 1 : 0,
				request.phoneMe ? 1 : 0, request.message);
			response.statusCode = statusCode.ok;
			return response;
		}
	}
}
