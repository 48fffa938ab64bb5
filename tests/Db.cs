/*
 * Shared database and program access for the tests. Open, Exec and Scalar each open a new
 * connection for one statement with positional @p0, @p1… parameters and close it again, so nothing
 * stays open between calls; Setting builds on Exec. WriteIni puts an ini file into
 * OutBin/<program> and returns its name, which tests hand to Run as /INI=name.
 */
using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenmeTec.Tests
{
    /// <summary>
    /// The case database made by .ci/setup, and the programs built into out/bin.
    /// </summary>
    static class Db
    {
        /// <summary>
        /// FENMETEC_DB overrides this Firebird host:path string.
        /// </summary>
        public static readonly string Path = Environment.GetEnvironmentVariable("FENMETEC_DB") ?? "localhost:/var/lib/firebird/3.0/data/fenmetec.fdb";
        /// <summary>
        /// One level above the test assembly's directory: the folder that holds each program's
        /// folder for Run and WriteIni.
        /// </summary>
        public static readonly string OutBin = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Db).Assembly.Location), ".."));

        public static readonly string Root = System.IO.Path.GetFullPath(System.IO.Path.Combine(OutBin, "..", ".."));

        /// <summary>
        /// Starts a program's stand-ins (stubs/NAME.sh) unless they are up already.
        /// </summary>
        public static void Stub(string name)
        {
            using (var p = Process.Start(new ProcessStartInfo("bash", System.IO.Path.Combine(Root, "stubs", name + ".sh")) { UseShellExecute = false }))
                p.WaitForExit();
        }

        public static FbConnection Open()
        {
            // Pooling is off, so disposing a connection really detaches it.
            var c = new FbConnection(new FbConnectionStringBuilder { Database = Path, UserID = "SYSDBA", Password = "masterkey", Charset = "UTF8", Pooling = false }.ToString());
            c.Open();
            return c;
        }

        public static int Exec(string sql, params object[] args)
        {
            using (var c = Open())
            using (var cmd = new FbCommand(sql, c))
            {
                // Null arguments become DBNull.Value, which is sent as SQL NULL.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var c = Open())
            using (var cmd = new FbCommand(sql, c))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        public static void Setting(string name, string column, object value)
        {
            // UPDATE OR INSERT … MATCHING (PREMENNA) updates the row of that name or adds it,
            // writing only the given column; column is spliced into the SQL text and must name a
            // real column.
            Exec("UPDATE OR INSERT INTO NASTAVENIA (PREMENNA, " + column + ") VALUES (@p0, @p1) MATCHING (PREMENNA)", name, value);
        }

        /// <summary>
        /// Runs a built program under mono in its own folder; returns its exit code.
        /// </summary>
        public static int Run(string program, string args, out string output)
        {
            string dir = System.IO.Path.Combine(OutBin, program);
            var psi = new ProcessStartInfo("mono", program + ".exe " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // Makes Mono match file paths regardless of case and backslashes.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // Standard output comes first, then standard error, each read to its end before
                // waiting for exit.
                output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        public static string WriteIni(string program, string name, string database)
        {
            File.WriteAllText(System.IO.Path.Combine(OutBin, program, name), "[Settings]\r\nDatabase=" + database + "\r\nUser_Name=SYSDBA\r\nPassword=masterkey\r\n");
            return name;
        }
    }
}
