/*
 * Holds Firebird connection settings as public fields: server, port, database path, user name and
 * password, each with a default.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;

namespace FenmeTec.ExeServis
{
#pragma warning disable CS0169, CS1591

	internal class DatabaseConnection
	{
		public string ServerName = "localhost";
		public int Port = 3050;
		public string DatabasePath = String.Empty;
		public string UserName = "SYSDBA";
		public string Password = "masterkey";
	}
}
