/*
 * Message body with one Integer field, DeleteAll, which Package writes as zero-padded digits.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BCardDelAll : IBase
    {
        private Property _DeleteAll;
        public string DeleteAll
        {
            get { return _DeleteAll.Value; }
            set { _DeleteAll.Value = value; }
        }

        public BCardDelAll()
        {
            _DeleteAll = new Property(1, eType.Integer, 1);
           
        }


    }
}
