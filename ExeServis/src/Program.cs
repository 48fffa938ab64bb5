/*
 * Entry point that runs maintenance modules one after another against shared arguments and one
 * logger. Nothing runs if Servis reports that an instance is already running. Otherwise every
 * module runs and their results are combined with AND. The exit code is 0 on success or when
 * skipped, and 1 on failure or on any uncaught exception, which is logged first.
 */
using System;
using System.Diagnostics;
using FenmeTec.Log;

namespace FenmeTec.ExeServis
{
	internal class Program
	{
		private static void Main(string[] args)
		{
			try
			{
				bool result = true;
				CommunicationLogger Log = new CommunicationLogger(String.Empty);

				// Je už zapnutý exe servis?
				Servis servis = new Servis(args, Log);
				// Here result holds IsAlreadyRunning, so true means another instance is active.
				// The modules are skipped and the process exits with 0.
				result &= servis.IsAlreadyRunning();

				if (!result)
				{
					// Resets result so that it now collects the modules' outcomes.
					result = true;
					UPVSKontrolaDatumuDorucenia upvsKontrola = new UPVSKontrolaDatumuDorucenia(args, Log);
					// On bools, &= evaluates both sides, so each module's Execute runs even after
					// an earlier one fails.
					result &= upvsKontrola.Execute();

					DocasnaOchrana92_2020 docasnaOchrana = new DocasnaOchrana92_2020(args, Log);
					result &= docasnaOchrana.Execute();

					SpisyNaZastavenie_233_2019 spisyNaZastavenie = new SpisyNaZastavenie_233_2019(args, Log);
					result &= spisyNaZastavenie.Execute();

					DatabaseService databaseService = new DatabaseService(args, Log);
					result &= databaseService.Execute();

					KontrolaPlatbaPovinny kontrolaPlatbaPovinny = new KontrolaPlatbaPovinny(args, Log);
					result &= kontrolaPlatbaPovinny.Execute();

					SpisyNaZastavenie_233_1995_61n_1cd spisyNaZastavenie61n = new SpisyNaZastavenie_233_1995_61n_1cd(args, Log);
					result &= spisyNaZastavenie61n.Execute();

					LORVIREX lorvirex = new LORVIREX(args, Log);
					result &= lorvirex.Execute();

					KontrolaPnZBanky kontrolaPnZBanky = new KontrolaPnZBanky(args, Log);
					result &= kontrolaPnZBanky.Execute();

					UkonyPrehladArchiv ukonyPrehladArchiv = new UkonyPrehladArchiv(args, Log);
					result &= ukonyPrehladArchiv.Execute();
				}

				if (result)
					System.Environment.Exit(0);
				else
					System.Environment.Exit(1);
			}
			catch (Exception ex)
			{
				CommunicationLogger Log = new CommunicationLogger("Exception");
				Log.LogIt("General exception - Message", ex.Message);
				// The inner exception's message is logged too, when present.
				if (ex.InnerException != null)
					Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
				Log.LogIt("General exception - StackTrace", ex.StackTrace);
				System.Environment.Exit(1);
			}
		}

		}
}
