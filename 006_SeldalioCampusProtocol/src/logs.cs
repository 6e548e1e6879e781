/*
 * Static queue of log strings; the field starts null until assigned.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Seldalio.Campus.Protocol
{
    public class Logs
    {
        public static Queue<string> qLog;
    }
}
