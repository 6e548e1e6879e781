/*
 * Holds one question's result from a parsed card record: TransData sets Ask to the 1-based
 * question number and Ans to the chosen option letters.
 */
namespace Seldalio.Campus.Protocol.Com.Obrino
{
    public class Data
    {
        private string _Ask;
        public string Ask
        {
            get { return _Ask; }
            set { _Ask = value; }
        }


        private string _Ans;
        public string Ans
        {
            get { return _Ans; }
            set { _Ans = value; }
        }
    }
}
