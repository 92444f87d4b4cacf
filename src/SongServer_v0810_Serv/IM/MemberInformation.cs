/*
 * Two plain data records: a full member entry with endpoint, texts and numeric status fields, and
 * a reduced one holding only endpoint and ID.
 */
using System;
using System.Net;

public class MemberInfo
{
    public IPEndPoint IP_EP;
    public string     NAME;
    public string     COMMENT;
    public UInt16     ID;
    public uint       TYPE;
    public uint       STATE;
    public uint       NUM_VS;
    public uint       RESPONSE;
}

public class MemberInfoBackUp
{
    public IPEndPoint IP_EP;
    public UInt16     ID;
}
