namespace FenmeTec.ePodatelna
{
    /// <summary>Classes of message objects the connector looks for (ARDACO_MESSAGES_OBJ.CLASS).</summary>
    internal enum ardaco_messages_class { ARD_OUT_EXT_PARAMS }

    /// <summary>Message types the connector writes itself (ARDACO_MESSAGES.MESSAGE_TYPE).</summary>
    internal enum ardaco_messages_messagetype { MULTI_PART_DOCUMENT }

    /// <summary>Sectors of the eGovernment identifiers (the UPVS one is stored).</summary>
    internal enum upvs_sector_identifier { SECTOR_UPVS }
}
