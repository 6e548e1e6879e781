/*
 * Forwards Certificate and TokenVerify by name to the inherited RunMethod and returns its raw
 * result.
 */
namespace Seldalio.Campus.Protocol.Wes.Normevel
{
    public class sign:wbase
    {
        public object Certificate(object[] i_args)
        {
            return RunMethod("Certificate",i_args);
        } 

        public object TokenVerify(object[] i_args)
        {
            return RunMethod("TokenVerify", i_args);
        } 

    }
}
