/*
 * A mutable holder for the header values, form payload and retry count of one outgoing message. It
 * has no logic, so each field keeps its C# default (0, null, false, DateTime.MinValue) until
 * something sets it.
 */
using System;

namespace FenmeTec.ePodatelna
{
    /// <summary>
    /// One ARDACO_OUTBOX row on its way out.
    /// </summary>
    internal class MessageProperties
    {
        public int Jedin;
        public int Formular;
        public int Stav;
        public int RetryCounter;
        public string MessageID;
        public string CorrelationID;
        public string ReferenceID;
        public string FormMsgId;
        public string SenderReference;
        public string RecipientReference;
        public string MessageSubject;
        public byte[] XmlFormular;
        public bool IsXmlFormularSigned;
        public string XmlFormularMimeType;
        public string XmlFormularFileName;
        public string RecipientUri;
        public string Class;
        public string MessageType;
        public string PospId;
        public string PospVersion;
        public DateTime Changed;
    }
}
