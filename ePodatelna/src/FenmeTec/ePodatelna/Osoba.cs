namespace FenmeTec.ePodatelna
{
    /// <summary>
    /// An address-book entry looked up on the eDesk register; names not known stay empty.
    /// </summary>
    internal class Osoba
    {
        public int Jedin;
        public int PravnaForma;
        public string Meno = string.Empty;
        public string Priezvisko = string.Empty;
        public string NazovDlhy = string.Empty;
        public string ICO = string.Empty;
        public string Mesto = string.Empty;
    }
}
