// Example of the death-register client (014): asks about a person the register holds and one it
// doesn't. Run: ./start UmrtiaExample
using System;
using ConsoleApplication1.ServiceReference;

static class Program
{
    static void Main()
    {
        using (var client = new UmrtiaManagementClient())
        {
            foreach (var person in new[] { new[] { "Ján", "Novák", "7001021234" }, new[] { "Peter", "Horváth", "8506301234" } })
            {
                umrtia[] records = client.getUmrtieBy(person[0], person[1], person[2]);
                Console.WriteLine(person[0] + " " + person[1] + " (" + person[2] + "): "
                    + (records == null || records.Length == 0 ? "not in the register" : "died " + records[0].DatumUmrtia.ToString("d.M.yyyy")));
            }
        }
    }
}
