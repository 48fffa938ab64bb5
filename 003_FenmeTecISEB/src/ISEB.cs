using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using FenmeTec.ISEB.WebService;
using FenmeTec.Log;

namespace FenmeTec.ISEB
{
	/// <summary>
	/// Wraps the SOAP client so that the supplier account and password are added to every call, and
	/// each raw result is wrapped in its Response/Body pair.
	/// </summary>
	class ISEB : IDisposable
	{
		private string WSUsername;
		private string WSPassword;

		private SpracovanieExekuciiSoapClient Client;

		/// <summary>
		/// Accepts a server certificate only if the chain has no policy errors and the subject
		/// contains the wildcard name.
		/// </summary>
		private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
		{
			bool result = false;
			
			if (policyErrors == SslPolicyErrors.None && cert.Subject.Contains("CN=*.iris.sk"))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Creates the client once, on first use. The credentials are copied at that moment, so
		/// later changes to the fields are not seen.
		/// </summary>
		private bool CheckClient()
		{
			if (Client == null)
			{
				Client = new SpracovanieExekuciiSoapClient();
				Client.ClientCredentials.UserName.UserName = WSUsername;
				Client.ClientCredentials.UserName.Password = WSPassword;
			}
			return true;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && Client != null)
			{
				Client.Close();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private string KontoDodavatel;
		private string IRISPassword;

		public ISEB()
		{
			// The callback is process-wide, so it applies to every HTTPS request. Each
			// construction resets it before adding the handler below, so handlers do not pile up
			// across instances.
			ServicePointManager.ServerCertificateValidationCallback =
				(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors) => errors == SslPolicyErrors.None && cert.Subject.Contains("IRIS IDENT S.R.O.");

			ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

			WSUsername = "WSExekucieUser";
			WSPassword = "WS_PASSWORD_PLACEHOLDER";
			KontoDodavatel = "SUPPLIER_ACCOUNT_PLACEHOLDER";
			IRISPassword = "SUPPLIER_PASSWORD_PLACEHOLDER";
		}

		public OdblokovanieVozidielResponse OdblokovanieVozidiel(ArrayOfInt idVozidla, int idExekucie, String CER, String ICE, String IU)
		{
			CheckClient();
			return new OdblokovanieVozidielResponse(new OdblokovanieVozidielResponseBody(Client.OdblokovanieVozidiel(idVozidla, idExekucie, CER, ICE, KontoDodavatel, IRISPassword, IU)));
		}

		public PotvrdenieBlokacieResponse PotvrdenieBlokacie(int idRozhodnutia, int idExekucie, int idSubjektEvo, int idVozidla, String ICE, String idPovinny, String IU)
		{
			CheckClient();
			return new PotvrdenieBlokacieResponse(new PotvrdenieBlokacieResponseBody(Client.PotvrdenieBlokacie(idRozhodnutia, idExekucie, idSubjektEvo, idVozidla, KontoDodavatel, ICE, idPovinny, IRISPassword, IU)));
		}

		public VlozExekuciuResponse VlozExekuciu(String ICE, int? idExekucie, String idPovinny, String CER, String CEX, String ROZ, DateTime DVP, int OKR, String MNO, String PRZ,
			DateTime DNR, String RDC, String NZF, String ICO, String ULC, String MST, DateTime? UEX, String IU)
		{
			// A default DateTime means "not given" and is sent as an empty string. Dates are sent
			// as text, e.g. 5 March 2021 becomes "05.03.2021".
			string DNRStr = "";
			if (DNR != default(DateTime))
			{
				DNRStr = DNR.ToString("dd.MM.yyyy");
			}

			DateTime? UEXVar = default(DateTime?);
			// Both null and DateTime.MinValue are sent as null.
			if (UEX != default(DateTime) && UEX != null)
			{
				UEXVar = UEX;
			}

			// A missing case id is sent as 0.
			int it = 0;
			if (!idExekucie.HasValue)
			{
				it = 0;
			}
			else
			{
				it = idExekucie.Value;
			}

			CheckClient();
			return new VlozExekuciuResponse(new VlozExekuciuResponseBody(Client.VlozExekuciu(ICE, it, idPovinny, CER, CEX, ROZ, DVP.ToString("dd.MM.yyyy"), OKR, MNO, PRZ, DNRStr, RDC, NZF, ICO, ULC, MST, UEXVar, KontoDodavatel, IRISPassword, IU)));
		}

		public VratZoznamVozidielResponse VratZoznamVozidiel(int idExekucie, int idSubjektEvo, int posledneVozidloVI, String ICE, String IU, Boolean flag)
		{
			CheckClient();
			return new VratZoznamVozidielResponse(new VratZoznamVozidielResponseBody(Client.VratZoznamVozidiel(idExekucie, idSubjektEvo, posledneVozidloVI, KontoDodavatel, ICE, IRISPassword, IU, flag)));
		}

		public VratZoznamVozidielV1Response VratZoznamVozidielV1(int idExekucie, int idSubjektEvo, int posledneVozidloVI, String ICE, String IU, Boolean flag)
		{
			CheckClient();
			return new VratZoznamVozidielV1Response(new VratZoznamVozidielV1ResponseBody(Client.VratZoznamVozidielV1(idExekucie, idSubjektEvo, posledneVozidloVI, KontoDodavatel, ICE, IRISPassword, IU, flag)));
		}

		public VyhladanieSubjektuResponse VyhladanieSubjektu(CommunicationLogger iLog, int idSubjektEvo, int idExekucie, String priezvisko, DateTime datumNarodenia, String rodneCislo,
			String nazovFirmy, String ICO, String ICE, String IU, Boolean flag)
		{
			string DatNarodeniaStr = "";
			if (datumNarodenia != default(DateTime))
			{
				DatNarodeniaStr = datumNarodenia.ToString("dd.MM.yyyy");
			}

			// The log entry is written before the call, so it exists even if the call fails. iLog
			// must not be null.
			iLog.LogIt("VyhladanieSubjektu.Execution", 
				"ID_Exekucie = " + idExekucie.ToString() + 
				"\nSubjektEVO = " + idSubjektEvo.ToString() +
				"\nPriezvisko = " + priezvisko + "" +
				"\nDatum narodenia = " + DatNarodeniaStr +
				"\nRodne Cislo = " + rodneCislo +
				"\nNazov firmy = " + nazovFirmy +
				"\nICO = " + ICO +
				"\nICE = " + ICE +
				"\nUI = " + IU);

			CheckClient();
			// ICE must not be null here, or ToString throws before the call.
			return new VyhladanieSubjektuResponse(new VyhladanieSubjektuResponseBody(Client.VyhladanieSubjektu(idSubjektEvo, idExekucie, priezvisko, DatNarodeniaStr, rodneCislo, nazovFirmy, ICO, ICE.ToString(), KontoDodavatel, IRISPassword, IU, flag)));
		}

		public ZablokovanieVozidielResponse ZablokovanieVozidiel(ArrayOfInt idVozidla, int idExekucie, int idSubjektEvo, String povinnyId, String blokovatVsetky, String ICE, String IU)
		{
			CheckClient();
			return new ZablokovanieVozidielResponse(new ZablokovanieVozidielResponseBody(Client.ZablokovanieVozidiel(idVozidla, idExekucie, idSubjektEvo, povinnyId, blokovatVsetky, KontoDodavatel, ICE, IRISPassword, IU)));
		}
		public ManualneOdblokovanieResponse ManualneOdblokovanie(String ICE, DateTime? DatumOd, DateTime? DatumDo)
		{
			CheckClient();
			return new ManualneOdblokovanieResponse(new ManualneOdblokovanieResponseBody(Client.ManualneOdblokovanie(ICE, DatumOd, DatumDo, KontoDodavatel, IRISPassword)));
		}
	}
}
