namespace FenmeTec.SocPoistModule
{
  /// <summary>
  /// Stav žiadosti v SOC_POIST.STAV (0 = nová, ešte neodoslaná).
  /// </summary>
  enum StavZiadosti
  {
    Nevybavena = 1,
    Spracovana = 2,
    Evidovana = 3,
    Overena = 4,
    Negativna = 5
  }

  /// <summary>
  /// Údaje jednej žiadosti (riadok SOC_POIST so spisom a poverením).
  /// </summary>
  class SpisInfo
  {
    public long SocPoistJedin;
    public long SpisJedin;
    public long AdresarJedin;
    public bool FyzickaOsoba;
    public string CisloZiadosti;
    public string SpisCislo;
    public string PoverenieEr;
    public string PoverenieVydal;
    public StavZiadosti StavZiadosti;
  }
}
