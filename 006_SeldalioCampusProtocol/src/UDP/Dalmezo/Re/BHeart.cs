/*
 * IBase message with no fields, listed under code 05 in the reply table.
 */
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class BHeart : IBase
    {
        public BHeart()
        {
          
        }
    }
}
