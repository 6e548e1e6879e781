/*
 * Each method passes its own method name and the caller's argument array to the inherited
 * RunMethod and returns that call's result unchanged.
 */
using Seldalio.Common.Tool;


namespace Seldalio.Campus.Protocol.Wes.Normevel
{
    public class upload:wbase
    {
        public object AttendanceUp(object[] i_args)
        {       
               return RunMethod("AttendanceUp",i_args);
        }

        public object DeviceStatusUp(object[] i_args)
        {
            
               return RunMethod("DeviceStatusUp",i_args);
        }

        public object DeviceWarningUp(object[] i_args)
        {         
               return RunMethod("DeviceWarningUp", i_args);
        }
    }
}
