using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace FenmeTec.SocPoistModule
{
  /// <summary>
  /// Validácia XML voči XSD schémam; chyby a varovania zostávajú v Errors a Warnings.
  /// </summary>
  class XsdValidator
  {
    XmlSchemaSet Schemas = new XmlSchemaSet();
    public List<string> Errors = new List<string>();
    public List<string> Warnings = new List<string>();

    public void AddSchema(string iFileName)
    {
      Schemas.Add(null, iFileName);
    }

    /// <summary>
    /// Prečíta celý prúd (bez zatvorenia) a vráti true, ak nenastala žiadna chyba.
    /// </summary>
    public bool IsValid(Stream iXml)
    {
      Errors.Clear();
      Warnings.Clear();
      XmlReaderSettings _Settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = Schemas, CloseInput = false };
      _Settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
      _Settings.ValidationEventHandler += (s, e) => (e.Severity == XmlSeverityType.Error ? Errors : Warnings).Add(e.Message);
      try
      {
        using (XmlReader _Reader = XmlReader.Create(iXml, _Settings))
          while (_Reader.Read()) ;
      }
      catch (XmlException e)
      {
        Errors.Add(e.Message);
      }
      return Errors.Count == 0;
    }
  }
}
