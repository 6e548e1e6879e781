/*
 * Field encodings that Package.GetPropertyString switches on; Date, File and Binary have no branch
 * there.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;
using System.IO;

namespace Seldalio.Campus.Protocol
{
    public enum eType
    {
        String,
        LString,
        Integer,
        Datetime,
        Date,
        File,
        Binary,
        Gather_I,
        Gather_S
    }
   
   
}
