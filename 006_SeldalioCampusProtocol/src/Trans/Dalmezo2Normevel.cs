/*
 * Declares a class with no members, holding no state and no behavior.
 */
using Seldalio.Campus.Protocol;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Re;
using Seldalio.Campus.Protocol.UDP.Dalmezo;

namespace Seldalio.Campus.Protocol.Trans
{
    public class Dalmezo2Normevel
    {

     
    }
}
