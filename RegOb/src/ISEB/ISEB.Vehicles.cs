/*
 * Forwards vehicle-related requests (blocking, unblocking, vehicle lists, subject search, manual
 * unblocking) to the ClientWSE web-service client. Each public service method calls CheckClient
 * first, then forwards the caller's arguments with KontoDodavatel and IRISPassword added. The raw
 * result is then wrapped in the matching ResponseBody and Response objects. Dispose closes the
 * shared client.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using FenmeTec.WSE;
using FenmeTec.Log;

namespace FenmeTec.ISEB
{
	partial class ISEB : IDisposable
	{
		/// <summary>
		/// ClientWSE is closed only when called with disposing true and a client exists; a call
		/// with false does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && ClientWSE != null)
			{
				ClientWSE.Close();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public OdblokovanieVozidielResponse OdblokovanieVozidiel(ArrayOfInt idVozidla, int idExekucie, String CER, String ICE, String IU)
		{
			CheckClient();
			// KontoDodavatel and IRISPassword go between ICE and IU, matching the positions
			// expected by ClientWSE.OdblokovanieVozidiel.
			return new OdblokovanieVozidielResponse(new OdblokovanieVozidielResponseBody(ClientWSE.OdblokovanieVozidiel(idVozidla, idExekucie, CER, ICE, KontoDodavatel, IRISPassword, IU)));
		}

		public PotvrdenieBlokacieResponse PotvrdenieBlokacie(int idRozhodnutia, int idExekucie, int idSubjektEvo, int idVozidla, String ICE, String idPovinny, String IU)
		{
			CheckClient();
			// Argument order differs from the public signature: KontoDodavatel comes right after
			// idVozidla, ahead of ICE.
			return new PotvrdenieBlokacieResponse(new PotvrdenieBlokacieResponseBody(ClientWSE.PotvrdenieBlokacie(idRozhodnutia, idExekucie, idSubjektEvo, idVozidla, KontoDodavatel, ICE, idPovinny, IRISPassword, IU)));
		}

		public VratZoznamVozidielResponse VratZoznamVozidiel(int idExekucie, int idSubjektEvo, int posledneVozidloVI, String ICE, String IU, Boolean flag)
		{
			CheckClient();
			return new VratZoznamVozidielResponse(new VratZoznamVozidielResponseBody(ClientWSE.VratZoznamVozidiel(idExekucie, idSubjektEvo, posledneVozidloVI, KontoDodavatel, ICE, IRISPassword, IU, flag)));
		}

		/// <summary>
		/// Same arguments and order as VratZoznamVozidiel, sent to the V1 operation with its own
		/// response types.
		/// </summary>
		public VratZoznamVozidielV1Response VratZoznamVozidielV1(int idExekucie, int idSubjektEvo, int posledneVozidloVI, String ICE, String IU, Boolean flag)
		{
			CheckClient();
			return new VratZoznamVozidielV1Response(new VratZoznamVozidielV1ResponseBody(ClientWSE.VratZoznamVozidielV1(idExekucie, idSubjektEvo, posledneVozidloVI, KontoDodavatel, ICE, IRISPassword, IU, flag)));
		}

		public VyhladanieSubjektuResponse VyhladanieSubjektu(CommunicationLogger iLog, int idSubjektEvo, int idExekucie, String priezvisko, DateTime datumNarodenia, String rodneCislo,
			String nazovFirmy, String ICO, String ICE, String IU, Boolean flag)
		{
			// An unset date (default DateTime) is sent as an empty string; otherwise 5 March 1980
			// becomes "05.03.1980".
			string DatNarodeniaStr = "";
			if (datumNarodenia != default(DateTime))
			{
				DatNarodeniaStr = datumNarodenia.ToString("dd.MM.yyyy");
			}

			// The log entry is written before CheckClient and before the service call, so the
			// search parameters are recorded first.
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
			return new VyhladanieSubjektuResponse(new VyhladanieSubjektuResponseBody(ClientWSE.VyhladanieSubjektu(idSubjektEvo, idExekucie, priezvisko, DatNarodeniaStr, rodneCislo, nazovFirmy, ICO, ICE.ToString(), KontoDodavatel, IRISPassword, IU, flag)));
		}

		public ZablokovanieVozidielResponse ZablokovanieVozidiel(ArrayOfInt idVozidla, int idExekucie, int idSubjektEvo, String povinnyId, String blokovatVsetky, String ICE, String IU)
		{
			CheckClient();
			// blokovatVsetky is passed through unchanged as a string.
			return new ZablokovanieVozidielResponse(new ZablokovanieVozidielResponseBody(ClientWSE.ZablokovanieVozidiel(idVozidla, idExekucie, idSubjektEvo, povinnyId, blokovatVsetky, KontoDodavatel, ICE, IRISPassword, IU)));
		}
		public ManualneOdblokovanieResponse ManualneOdblokovanie(String ICE, DateTime? DatumOd, DateTime? DatumDo)
		{
			CheckClient();
			// The nullable dates are forwarded as given, and this call takes no IU argument.
			return new ManualneOdblokovanieResponse(new ManualneOdblokovanieResponseBody(ClientWSE.ManualneOdblokovanie(ICE, DatumOd, DatumDo, KontoDodavatel, IRISPassword)));
		}
	}
}
