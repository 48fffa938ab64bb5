// Stand-in for Exekutor.exe, the suite's desktop host program: it only carries the file version
// (build part 100, set in Exekutor.csproj) that the programs check against DATABASE_UPDATES.VERSION.
static class Program
{
    static void Main()
    {
        System.Console.WriteLine("Exekutor host stand-in");
    }
}
